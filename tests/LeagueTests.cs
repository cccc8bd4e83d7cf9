using System.Linq;
using UnityEngine;
using Xunit;

public class LeagueTests : GameTest
{
	private static int Goals(int game, int side)
	{
		// A game not yet played holds -1 goals.
		return PlayerPrefs.GetInt("lg_game" + game + "_team" + side + "_goals");
	}

	// Each row adds up, the rows are in order, and the table holds every game played.
	private static void AssertTableAddsUp()
	{
		// Column 0 is the team, so here r[0] is played and r[7] is points.
		int[][] rows = Table().Select(r => r.Skip(1).Select(int.Parse).ToArray()).ToArray();
		Assert.Equal(4, rows.Length);
		foreach (int[] r in rows)
		{
			Assert.Equal(r[0], r[1] + r[2] + r[3]);
			Assert.Equal(r[4] - r[5], r[6]);
			// Three points a win and one a draw: 2 won and 1 drawn give 7.
			Assert.Equal(3 * r[1] + r[2], r[7]);
		}
		// Rows are ordered by points, then goal difference, goals for and wins, all descending.
		Assert.Equal(rows.OrderByDescending(r => r[7]).ThenByDescending(r => r[6]).ThenByDescending(r => r[4]).ThenByDescending(r => r[1]), rows);
		int[] played = Enumerable.Range(1, 6).Where(g => Goals(g, 1) > -1).ToArray();
		// Each game played counts once for each of its two teams.
		Assert.Equal(2 * played.Length, rows.Sum(r => r[0]));
		Assert.Equal(played.Sum(g => Goals(g, 1) + Goals(g, 2)), rows.Sum(r => r[4]));
	}

	[Fact]
	public void TheComputersGamesArePlayedUpToThePlayersAndEachResultShowsInTheTable()
	{
		Start("Welcome");
		Click("League");
		foreach (string team in new[] { "Spain", "Ghana", "Japan", "Chile" })
		{
			Click(team);
		}
		Click("arrow-right");
		// 600 is the starting 1000 less the 400 the league takes.
		Assert.Equal(600, CoinScript.getCount());

		for (int won = 0; won < 3; won++)
		{
			Assert.Equal("League_Menu", Application.loadedLevelName);
			int next = Enumerable.Range(1, 6).First(g => Goals(g, 1) == -1);
			Assert.Contains("Spain", new[] { Team("lg_game" + next + "_team1"), Team("lg_game" + next + "_team2") });
			// The computer's games run only up to the player's next one; later ones stay unplayed.
			Assert.All(Enumerable.Range(next + 1, 6 - next), g => Assert.Equal(-1, Goals(g, 1)));
			AssertTableAddsUp();
			Assert.Equal(won.ToString(), Table().Single(r => r[0] == "Spain - You")[2]);

			Click("arrow-right");
			Assert.Equal("Football_match", Application.loadedLevelName);
			Assert.Equal("lg_game" + next, PlayerPrefs.GetString("game_code"));
			Assert.Equal("Spain", PlayerPrefs.GetString("Local"));
			string visit = PlayerPrefs.GetString("Visit");
			Assert.Equal(new[] { "Spain", visit }.OrderBy(t => t), new[] { Team("lg_game" + next + "_team1"), Team("lg_game" + next + "_team2") }.OrderBy(t => t));

			Click("Goal Spain");
			Click("Full time");
			Click("arrow-right");
			int side = Team("lg_game" + next + "_team1") == "Spain" ? 1 : 2;
			Assert.Equal(1, Goals(next, side));
			// 3 - side is the other slot: 1 gives 2, 2 gives 1.
			Assert.Equal(0, Goals(next, 3 - side));
		}

		AssertTableAddsUp();
		Assert.Equal(new[] { "Spain - You", "3", "3", "0", "0" }, Table().Single(r => r[0] == "Spain - You").Take(5));
		Click("Reset");
		Assert.Equal("Team_Selection_Menu", Application.loadedLevelName);
		// Reset clears the prepared flag, so League opens team selection again.
		Assert.Equal(0, PlayerPrefs.GetInt("isLeaguePreferencesPrepared"));
	}
}
