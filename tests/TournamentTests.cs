using System.Linq;
using UnityEngine;
using Xunit;

public class TournamentTests : GameTest
{
	[Fact]
	public void KnockoutMenuPlaysTheComputersGamesAndStartsThePlayersForTheFeeByGrade()
	{
		Start("Welcome");
		Click("Knockout");
		foreach (string team in new[] { "USA", "Brazil", "Spain", "Italy", "Ghana", "Japan", "Chile", "Mexico" })
		{
			Click(team);
		}
		Click("arrow-right");
		Assert.Equal("Knockout_Menu", Application.loadedLevelName);

		// The player's game is the first of the four holding USA; the ones before it are the
		// computer's.
		int next = Enumerable.Range(1, 4).First(g => Team("ko_game" + g + "_team1") == "USA" || Team("ko_game" + g + "_team2") == "USA");
		for (int g = 1; g < next; g++)
		{
			int goals1 = PlayerPrefs.GetInt("ko_game" + g + "_team1_goals");
			int goals2 = PlayerPrefs.GetInt("ko_game" + g + "_team2_goals");
			// A knockout game never ends level, and the winner is the side with more goals.
			Assert.NotEqual(goals1, goals2);
			Assert.Equal(Team("ko_game" + g + (goals1 > goals2 ? "_team1" : "_team2")), PlayerPrefs.GetString("ko_game" + g + "_winner"));
		}
		Assert.Equal(-1, PlayerPrefs.GetInt("ko_game" + next + "_team1_goals"));

		PlayerPrefs.SetInt("coins", 24);
		Click("arrow-right");
		// USA's fee here is 25, so 24 coins leave it 1 short.
		string message = "Sorry, you need 1 more coins. Earn or buy coins from the store.";
		Assert.Contains(message, Drawn("Button"));
		Click(message);
		PlayerPrefs.SetInt("coins", 25);
		Click("arrow-right");
		Assert.Equal("Football_match", Application.loadedLevelName);
		Assert.Equal("ko_game" + next, PlayerPrefs.GetString("game_code"));
		Assert.Equal("USA", PlayerPrefs.GetString("Local"));
		Assert.Contains(PlayerPrefs.GetString("Visit"), new[] { Team("ko_game" + next + "_team1"), Team("ko_game" + next + "_team2") });
	}

	[Fact]
	public void AKnockoutResultIsStoredOnThePlayersSideWithTheWinner()
	{
		PlayerPrefs.SetString("ko_team1", "USA");
		PlayerPrefs.SetString("ko_team2", "Brazil");
		PlayerPrefs.SetString("ko_game1_team1", "ko_team1");
		PlayerPrefs.SetString("ko_game1_team2", "ko_team2");
		PlayerPrefs.SetString("game_type", "knockout");
		PlayerPrefs.SetString("game_code", "ko_game1");
		PlayerPrefs.SetInt("isWinnerRequired", 1);
		// Both home orders: goals are stored by slot, not by Local or Visit, and the winner is the
		// local side.
		foreach (var game in new[] { new { local = "USA", visit = "Brazil", team1Goals = 2, team2Goals = 1 }, new { local = "Brazil", visit = "USA", team1Goals = 1, team2Goals = 2 } })
		{
			PlayerPrefs.SetString("Local", game.local);
			PlayerPrefs.SetString("Visit", game.visit);
			PlayerPrefs.SetInt("ScoreLocal", 2);
			PlayerPrefs.SetInt("ScoreVisit", 1);
			Start("Match_Result");
			Assert.Equal(game.team1Goals, PlayerPrefs.GetInt("ko_game1_team1_goals"));
			Assert.Equal(game.team2Goals, PlayerPrefs.GetInt("ko_game1_team2_goals"));
			Assert.Equal(game.local, PlayerPrefs.GetString("ko_game1_winner"));
		}

		// A draw goes to the player on penalties, with the purse: 175 won for the 125 paid.
		PlayerPrefs.SetInt("coins", 1000);
		PlayerPrefs.SetInt("ScoreVisit", 2);
		Start("Match_Result");
		Assert.Equal("Brazil", PlayerPrefs.GetString("ko_game1_winner"));
		// 1000 plus the 175 purse less the 125 fee gives 1050.
		Assert.Equal(1050, CoinScript.getCount());
		Assert.Contains("Net Coins Gained : ", Drawn("Label"));
	}

	// The main menu's World Cup with USA, in group G.
	private static void StartWorldCup()
	{
		Start("Welcome");
		Click("World Cup");
		Click("USA");
		Click("arrow-right");
		Assert.Equal("World_Cup_League_Menu", Application.loadedLevelName);
		// Coins are topped up so match fees never stop the run.
		PlayerPrefs.SetInt("coins", 1000);
	}

	// The player's three group games, drawn 0-0 through the match.
	private static void PlayTheGroupGames()
	{
		for (int game = 0; game < 3; game++)
		{
			Click("arrow-right");
			Click("Full time");
			Click("arrow-right");
		}
	}

	[Fact]
	public void WorldCupGroupGamesArePlayedUpToThePlayersThenTheWinnersMeetTheNextGroupsRunnersUp()
	{
		StartWorldCup();
		// Group games 1-13 run before the player's first; Range(14, 35) covers the unplayed games
		// 14-48.
		Assert.All(Enumerable.Range(1, 13), g => Assert.True(PlayerPrefs.GetInt("wc_game" + g + "_team1_goals") > -1));
		Assert.All(Enumerable.Range(14, 35), g => Assert.Equal(-1, PlayerPrefs.GetInt("wc_game" + g + "_team1_goals")));
		// Game 14 is in group G, and its second slot holds wc_teamG4.
		Assert.Equal("wc_teamG4", PlayerPrefs.GetString("wc_game14_team2"));

		PlayTheGroupGames();
		Assert.All(Enumerable.Range(1, 48), g => Assert.True(PlayerPrefs.GetInt("wc_game" + g + "_team1_goals") > -1));
		string[] groups = { "A", "B", "C", "D", "E", "F", "G", "H" };
		string[] winners = new string[8];
		string[] runnersUp = new string[8];
		for (int i = 0; i < 8; i++)
		{
			Click(groups[i]);
			// Clicking a group letter shows its table, and the player's row carries " - You".
			winners[i] = Table()[0][0].Replace(" - You", string.Empty);
			runnersUp[i] = Table()[1][0].Replace(" - You", string.Empty);
		}
		Click("arrow-right");
		Assert.Equal("World_Cup_Knockout_Menu", Application.loadedLevelName);
		// Games 49-56 pair each winner with the runner-up of the neighbouring group: A1-B2, C1-D2,
		// B1-A2, D1-C2, then the same for E to H.
		int[,] pairs = { { 0, 1 }, { 2, 3 }, { 1, 0 }, { 3, 2 }, { 4, 5 }, { 6, 7 }, { 5, 4 }, { 7, 6 } };
		for (int i = 0; i < 8; i++)
		{
			Assert.Equal(winners[pairs[i, 0]], Team("wc_game" + (49 + i) + "_team1"));
			Assert.Equal(runnersUp[pairs[i, 1]], Team("wc_game" + (49 + i) + "_team2"));
		}
	}

	[Fact]
	public void WorldCupResetSendsTheMainMenusWorldCupToTeamSelection()
	{
		StartWorldCup();
		PlayTheGroupGames();
		Click("arrow-right");
		// Each match is lost 0-1 until the menu offers Reset.
		while (!Drawn("Button").Contains("Reset"))
		{
			Click("arrow-right");
			Click("Goal " + PlayerPrefs.GetString("Visit"));
			Click("Full time");
			Click("arrow-right");
		}
		Click("Reset");
		Start("Main_Menu");
		Click("World Cup");
		// Reset clears the World Cup's prepared flag, so the menu opens team selection again.
		Assert.Equal("Team_Selection_Menu", Application.loadedLevelName);
		Assert.Equal("worldcup", PlayerPrefs.GetString("game_type"));
	}
}
