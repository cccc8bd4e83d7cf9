// The engine's part of starting World Cup Soccer: the build's levels, the first level loaded, the frames run,
// the player's clicks and keys taken from standard input, and what each screen draws printed.
using System;
using System.Linq;
using UnityEngine;

public static class Game
{
	public static void RegisterLevels()
	{
		Screen.width = 800;
		Screen.height = 480;
		Level<WelcomeScript>("Welcome");
		Level<MainMenuScript>("Main_Menu");
		Level<CoinsSceneScript>("Coins");
		Level<TeamSelectionMenuScript>("Team_Selection_Menu");
		Level<KnockoutMenuScript>("Knockout_Menu");
		Level<LeagueMenuScript>("League_Menu");
		Level<WorldCupLeagueMenuScript>("World_Cup_League_Menu");
		Level<WoldCupKnockoutMenuScript>("World_Cup_Knockout_Menu");
		Level<MatchResult_Script>("Match_Result");
		Level<FootballMatchScript>("Football_match");
		PlayerLoop.levels["Store"] = () =>
		{
			GameObject gui = new GameObject("GUI");
			gui.AddComponent<StoreGUIScript>();
			gui.AddComponent<FBScript>();
		};
		PlayerLoop.levels["Friendly_Menu"] = () =>
		{
			FriendlyMenu("Local");
			FriendlyMenu("Visit");
		};
	}

	private static void Level<T>(string name) where T : Component, new()
	{
		PlayerLoop.levels[name] = () => new GameObject("GUI").AddComponent<T>();
	}

	private static void FriendlyMenu(string localOrVisit)
	{
		FriendlyMenuScript menu = new GameObject(localOrVisit).AddComponent<FriendlyMenuScript>();
		menu.localOrVisit = localOrVisit;
		menu.teams = menu.teamNames.Select(n => new Texture2D { name = n }).ToArray();
	}

	// Runs frames until one ends with no level loaded.
	public static void Run()
	{
		while (PlayerLoop.Frame())
		{
		}
	}

	// A click, in the next frame, at the centre of the element that the last frame drew with that text or texture name.
	public static bool Click(string text)
	{
		GUI.Element[] found = GUI.drawn.Where(e => e.text == text).ToArray();
		if (found.Length > 0)
		{
			GUI.click = found[0].rect.center;
		}
		return found.Length > 0;
	}

	public static void Main(string[] args)
	{
		PlayerPrefs.Load("PlayerPrefs.txt");
		RegisterLevels();
		Application.LoadLevel(args.Length > 0 ? args[0] : "Welcome");
		string line = string.Empty;
		while (line != null && line != "quit")
		{
			string command = line.Split(' ')[0];
			string argument = line.Substring(command.Length).Trim();
			float[] point = argument.Split(' ').Select(w => float.TryParse(w, out float f) ? f : float.NaN).ToArray();
			if (command == "click" && point.Length == 2 && !point.Any(float.IsNaN))
			{
				GUI.click = new Vector2(point[0], point[1]);
			}
			else if (command == "click" && !Click(argument))
			{
				Console.WriteLine("Nothing on the screen reads " + argument);
			}
			else if (command == "key" && !Enum.TryParse(argument, out Input.keyDown))
			{
				Console.WriteLine("No key is named " + argument);
			}
			Run();
			Console.WriteLine("== " + Application.loadedLevelName);
			foreach (GUI.Element element in GUI.drawn)
			{
				Console.WriteLine(element);
			}
			line = Application.isQuitting ? null : Console.ReadLine();
		}
		PlayerPrefs.Save("PlayerPrefs.txt");
	}
}
