using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty PlayerPrefs store, with the start's levels, and plays as the player does.
public abstract class GameTest
{
	protected GameTest()
	{
		// The store outlives each test, so it is cleared here; tests never run in parallel.
		PlayerPrefs.DeleteAll();
		Game.RegisterLevels();
	}

	protected static void Start(string level)
	{
		PlayerLoop.Load(level);
		Game.Run();
	}

	protected static void Click(string text)
	{
		Assert.True(Game.Click(text), "nothing drawn reads " + text);
		Game.Run();
	}

	protected static string[] Drawn(string kind)
	{
		return GUI.drawn.Where(e => e.kind == kind).Select(e => e.text).ToArray();
	}

	// The rows of the points table: team, played, won, draw, lost, GF, GA, GD, points.
	protected static string[][] Table()
	{
		return Drawn("Label").SkipWhile(t => t != "Points").Skip(1).Chunk(9).ToArray();
	}

	protected static string Team(string key)
	{
		// Game slots hold a key such as ko_team1, and that key holds the team.
		return PlayerPrefs.GetString(PlayerPrefs.GetString(key));
	}
}
