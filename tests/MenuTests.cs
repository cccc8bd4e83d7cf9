using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstLaunchPreparesEveryTeamAndAwardsTheCoinsOnce()
	{
		Start("Welcome");
		Assert.Equal("Main_Menu", Application.loadedLevelName);
		Assert.Contains("1000", Drawn("Button"));
		// Each flag file's name is a team that the first launch must give a grade from 1 to 4 and
		// a speed.
		foreach (string flag in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources/Textures/Teams/Flags")))
		{
			string team = Path.GetFileNameWithoutExtension(flag);
			Assert.InRange(PlayerPrefs.GetInt(team + "_Grade"), 1, 4);
			Assert.True(PlayerPrefs.GetFloat(team + "_Speed") > 0, team);
		}

		// A second launch still shows 1000, so the coins are awarded only once.
		Start("Welcome");
		Assert.Equal(1000, CoinScript.getCount());
	}

	[Fact]
	public void EachModeOpensTeamSelectionThenItsOwnMenuOncePrepared()
	{
		var modes = new[] {
			new { button = "Friendly", type = "friendly", teams = 2, prepared = (string)null, menu = (string)null },
			new { button = "Knockout", type = "knockout", teams = 8, prepared = "isKnockoutPreferencesPrepared", menu = "Knockout_Menu" },
			new { button = "League", type = "league", teams = 4, prepared = "isLeaguePreferencesPrepared", menu = "League_Menu" },
			new { button = "World Cup", type = "worldcup", teams = 1, prepared = "isWorldCupPreferencesPrepared", menu = "World_Cup_League_Menu" },
		};
		foreach (var mode in modes)
		{
			Start("Main_Menu");
			Click(mode.button);
			Assert.Equal("Team_Selection_Menu", Application.loadedLevelName);
			Assert.Equal(mode.type, PlayerPrefs.GetString("game_type"));
			Assert.Equal(mode.teams, PlayerPrefs.GetInt("total_teams"));
			if (mode.prepared != null)
			{
				PlayerPrefs.SetInt(mode.prepared, 1);
				Start("Main_Menu");
				// Only one frame runs, so the level checked is the one the button itself loads.
				Game.Click(mode.button);
				PlayerLoop.Frame();
				Assert.Equal(mode.menu, Application.loadedLevelName);
			}
		}
	}

	[Fact]
	public void CoinsScreenShowsTheBalanceAndPlaysAFriendlyBetweenTheTwoTeamsPicked()
	{
		Start("Welcome");
		Click("coins");
		Assert.Equal("Coins", Application.loadedLevelName);
		Assert.Contains("1000", Drawn("Label"));

		Click("Play");
		Assert.Equal("Team_Selection_Menu", Application.loadedLevelName);
		Assert.Equal("friendly", PlayerPrefs.GetString("game_type"));
		Assert.Equal(2, PlayerPrefs.GetInt("total_teams"));
		Click("Spain");
		Click("Ghana");
		Click("arrow-right");
		Assert.Equal("Football_match", Application.loadedLevelName);
		Assert.Equal("Spain", PlayerPrefs.GetString("Local"));
		Assert.Equal("Ghana", PlayerPrefs.GetString("Visit"));

		Start("Coins");
		Click("arrow-left");
		Assert.Equal("Main_Menu", Application.loadedLevelName);
	}

	[Fact]
	public void KnockoutTakesTheFeeAndStoresTheEightTeamsOrSaysWhatIsDue()
	{
		string[] chosen = { "USA", "Brazil", "Spain", "Italy", "Ghana", "Japan", "Chile", "Mexico" };
		PlayerPrefs.SetString("game_type", "knockout");
		PlayerPrefs.SetInt("total_teams", 8);
		PlayerPrefs.SetInt("coins", 50);
		Start("Team_Selection_Menu");
		foreach (string team in chosen)
		{
			Click(team);
		}

		Click("arrow-right");
		// 150 short: the fee of 200 less the 50 held.
		string message = "Sorry, you need 150 more coins. Earn or buy coins from the store.";
		Assert.Contains(message, Drawn("Button"));
		Assert.Equal(50, CoinScript.getCount());
		Assert.Equal("Team_Selection_Menu", Application.loadedLevelName);

		Click(message);
		PlayerPrefs.SetInt("coins", 1000);
		Click("arrow-right");
		Assert.Equal("Knockout_Menu", Application.loadedLevelName);
		Assert.Equal(800, CoinScript.getCount());
		Assert.Equal("USA", PlayerPrefs.GetString("ko_player_team"));
		// Compared sorted, since the eight slots may hold the teams in any order.
		Assert.Equal(chosen.OrderBy(t => t), Enumerable.Range(1, 8).Select(i => PlayerPrefs.GetString("ko_team" + i)).OrderBy(t => t));
	}

	[Fact]
	public void AFriendlyWinPaysThePurseByTheGradesAndALossNothing()
	{
		Start("Welcome");
		PlayerPrefs.SetString("game_type", "friendly");
		PlayerPrefs.SetString("Local", "USA");
		PlayerPrefs.SetString("Visit", "Brazil");
		PlayerPrefs.SetInt("ScoreLocal", 2);
		PlayerPrefs.SetInt("ScoreVisit", 1);
		Start("Match_Result");
		// A 2-1 win adds 80 to the 1000; the 0-1 loss that follows leaves 1080.
		Assert.Equal(1000 + (4 + 5 - 1) * 10, CoinScript.getCount());

		PlayerPrefs.SetInt("ScoreLocal", 0);
		Start("Match_Result");
		Assert.Equal(1080, CoinScript.getCount());
	}

	[Fact]
	public void FriendlyMenuStoresTheClickedTeamUnderLocalOrVisit()
	{
		Start("Friendly_Menu");
		// The click point is set by hand to choose between buttons with the same text: the first
		// Red stores Local, the last Yellow stores Visit.
		GUI.click = GUI.drawn.First(e => e.kind == "Button" && e.text == "Red").rect.center;
		Game.Run();
		GUI.click = GUI.drawn.Last(e => e.kind == "Button" && e.text == "Yellow").rect.center;
		Game.Run();
		Assert.Equal("Red", PlayerPrefs.GetString("Local"));
		Assert.Equal("Yellow", PlayerPrefs.GetString("Visit"));
	}
}
