/*
 * Shows the World Cup knockout bracket of fifteen games, numbered 49 to 63, and lets the player
 * start their next match. On Start, getNextGame walks the games in order and simulates each
 * unplayed game without the player's team with runNextGame. It stops at the first unplayed game
 * that has the player's team and keeps its number in _nextGame. All state lives in PlayerPrefs:
 * each game's team slot holds a key whose own value is the team name, and goals of -1 mark an
 * unplayed game. OnGUI redraws the bracket from those keys every frame, and startNextGame writes
 * the match setup and loads the match scene.
 */
using UnityEngine;
using System.Collections;
using Facebook;
using System;

public class WoldCupKnockoutMenuScript : MonoBehaviour
{
	/// <summary>
	/// Text of the modal message. While it is non-empty, checkMessage draws it over the screen and
	/// OnGUI draws nothing else.
	/// </summary>
	private string msg=string.Empty;
	private UnityEngine.Random _rnd;
	private GUIStyle _roundStyle, _teamStyle, _pqteamStyle, _scoreStyle, _pqscoreStyle, _messageStyle;
	/// <summary>
	/// Flag textures keyed by resolved team name. Start fills it from the sixteen round-of-16
	/// slots, and the later rounds look flags up here by name.
	/// </summary>
	private Hashtable _flags;
	
	public Texture2D _homeButtonImage, _nextButtonImage;
	
	/// <summary>
	/// Number of the player's next unplayed game, or -1 when there is none. At -1, OnGUI offers
	/// Reset in place of the next button.
	/// </summary>
	private int _nextGame=-1;
	/// <summary>
	/// Games in drawing order: entries 0 to 7 are the round-of-16 columns from left to right, 8 to
	/// 11 the quarter-finals, 12 and 13 the semi-finals, and 14 the final.
	/// </summary>
	private int[] gameNos = new int[]{49, 50, 53, 54, 56, 55, 52, 51, 57, 58, 60, 59, 61, 62, 63};
	
	// Use this for initialization
	void Start ()
	{
		
		_rnd = new UnityEngine.Random ();
		// Simulating here stores the AI results up to the player's next game before the first
		// OnGUI frame reads them.
		_nextGame=getNextGame();
		
		_messageStyle = new GUIStyle();
        // Background and font come from Resources. The 25-pixel padding keeps wrapped message text
        // off the edges of the square box.
        _messageStyle.normal.background = Resources.Load("Textures/messageBG") as Texture2D;        
		_messageStyle.alignment=TextAnchor.MiddleCenter;
		_messageStyle.fontStyle=FontStyle.Bold;
		_messageStyle.normal.textColor=Color.white;
		_messageStyle.padding.left = 25;
		_messageStyle.padding.top = 25;
		_messageStyle.padding.right = 25;
		_messageStyle.padding.bottom = 25;
		_messageStyle.wordWrap= true;
		_messageStyle.font=Resources.Load("Fonts/gamecuben") as Font;
		
		_roundStyle = new GUIStyle();
		_roundStyle.alignment=TextAnchor.UpperCenter;
		_roundStyle.fontStyle=FontStyle.Bold;
		_roundStyle.normal.textColor=Color.yellow;
		
		_teamStyle = new GUIStyle();
		_teamStyle.alignment=TextAnchor.MiddleLeft;
		_teamStyle.fontStyle=FontStyle.Bold;
		_teamStyle.normal.textColor=Color.white;
		
		_pqteamStyle = new GUIStyle();
		_pqteamStyle.alignment=TextAnchor.MiddleCenter;
		_pqteamStyle.fontStyle=FontStyle.Normal;
		_pqteamStyle.normal.textColor=Color.white;
		
		_scoreStyle = new GUIStyle();
		_scoreStyle.alignment=TextAnchor.MiddleRight;
		_scoreStyle.fontStyle=FontStyle.Bold;
		_scoreStyle.normal.textColor=Color.white;
		_scoreStyle.padding.right=5;
		
		_pqscoreStyle = new GUIStyle();
		_pqscoreStyle.alignment=TextAnchor.MiddleCenter;
		_pqscoreStyle.fontStyle=FontStyle.Bold;
		_pqscoreStyle.normal.textColor=Color.white;
		
		// Logs each round-of-16 pairing twice: first the stored slot keys, then the team names
		// they resolve to.
		for(int i=49;i<=56;i++)			
		{
			print (i+". "+PlayerPrefs.GetString("wc_game"+i+"_team1")+" vs "+PlayerPrefs.GetString("wc_game"+i+"_team2"));
			print (i+". "+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team1"))+" vs "+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team2")));
		}
		
		// Hashtable.Add throws on a duplicate key, so the sixteen resolved names must be distinct.
		// Teams reaching later rounds are drawn by looking their name up here.
		_flags = new Hashtable();
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game49_team1")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game49_team1"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game49_team2")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game49_team2"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game50_team1")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game50_team1"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game50_team2")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game50_team2"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game51_team1")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game51_team1"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game51_team2")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game51_team2"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game52_team1")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game52_team1"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game52_team2")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game52_team2"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game53_team1")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game53_team1"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game53_team2")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game53_team2"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game54_team1")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game54_team1"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game54_team2")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game54_team2"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game55_team1")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game55_team1"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game55_team2")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game55_team2"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game56_team1")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game56_team1"))) as Texture2D);
		_flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game56_team2")), Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game56_team2"))) as Texture2D);
		
		_homeButtonImage = Resources.Load("Textures/arrow-left") as Texture2D;
		_nextButtonImage = Resources.Load("Textures/arrow-right") as Texture2D;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape, which Unity also raises for the Android back button, returns to the league menu.
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("World_Cup_League_Menu");
	}
	
	/// <summary>
	/// Scans games 49 to 63 in order, and a game counts as unplayed if either side's goals is -1.
	/// It returns the first unplayed game with the player's team in either slot, and runNextGame
	/// simulates each unplayed game met before it. If no unplayed game involves the player, all
	/// unplayed games are simulated and -1 is returned. Example: with 49 to 52 unplayed and the
	/// player in 52, games 49, 50 and 51 are simulated and 52 is returned, leaving 53 onward for a
	/// later visit.
	/// </summary>
	private int getNextGame()
	{
		print ("getNextGame");
		for(int i=49;i<=63;i++)			
		{
			if(PlayerPrefs.GetInt("wc_game"+i+"_team1_goals")==-1 || PlayerPrefs.GetInt("wc_game"+i+"_team2_goals")==-1)			
			{
				// Each slot is resolved twice: its value is a key, and that key's value is the
				// team name compared against wc_player_team.
				if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team1")).Equals(PlayerPrefs.GetString("wc_player_team")) || PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team2")).Equals(PlayerPrefs.GetString("wc_player_team")))
				{
					return i;
				}
				runNextGame(i, PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team1")), PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team2")));
			}
			
		}
		return -1;
	}
	
	/// <summary>
	/// Simulates one game between the named teams from their stored _Speed values. It records both
	/// goal counts and the winner under wc_game{i}.
	/// </summary>
	private void runNextGame(int i, string team1Name, string team2Name)
	{
			print ("runNextGame");
			int team1Goals = 0;
			int team2Goals = 0;			
				float team1speed=PlayerPrefs.GetFloat(team1Name+"_Speed");
				float team2speed=PlayerPrefs.GetFloat(team2Name+"_Speed");
				// Starting at 0.2, which is not above 0.7, makes the loop run at least once.
				float temp=0.2f;
				// Each draw lies in [0,1]. A draw at or below the threshold 0.35 + 2*(speed1 -
				// speed2) is a goal for team1, one above it but at most 0.7 is a goal for team2,
				// and one above 0.7 ends the game. Example: speeds 0.5 and 0.45 give a threshold
				// of 0.45, and draws 0.3, 0.6, 0.9 yield 1-1. A threshold of 0.7 or more leaves
				// team2 no way to score, and one below 0 leaves team1 none.
				while(temp<=0.7f)
				{
					temp = UnityEngine.Random.Range(0.0f, 1.0f);
					if(temp<=0.35f+2*(team1speed-team2speed))
					{
						team1Goals=team1Goals+1;
					}
					
					if(temp>0.35f+2*(team1speed-team2speed) && temp<=0.7f)
					{
						team2Goals=team2Goals+1;
					}
				}				
				// A draw is never stored. The faster team gets an extra goal, so the 1-1 above
				// becomes 2-1, and equal speeds fall to a coin toss.
				if(team1Goals==team2Goals)
				{
					if(team1speed>team2speed)team1Goals++;
					else if(team1speed<team2speed)team2Goals++;
					else
					{//toss
						temp=UnityEngine.Random.Range(0.0f, 1.0f);
						if(temp<=0.5f)team1Goals++;
						else team2Goals++;
					}					
				}
				
					PlayerPrefs.SetInt("wc_game"+i+"_team1_goals",team1Goals);
					PlayerPrefs.SetInt("wc_game"+i+"_team2_goals", team2Goals);
					// The winner is saved as the resolved team name, not as the slot key.
					if(team1Goals>team2Goals) PlayerPrefs.SetString("wc_game"+i+"_winner", PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team1")));
					else PlayerPrefs.SetString("wc_game"+i+"_winner", PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team2")));					
	}
	
	/// <summary>
	/// Resolves a slot key such as wc_game49_team1 to its team name and appends " - You" when it is
	/// the player's team. The result is used only for labels, never for flag lookups.
	/// </summary>
	private string checkPlayer(string team)
	{
		string teamname=PlayerPrefs.GetString(PlayerPrefs.GetString(team));
		if(teamname.Equals(PlayerPrefs.GetString("wc_player_team"))) return teamname+" - You";
		return teamname;
	}
	
	/// <summary>
	/// Clears the prepared flag and sets total_teams to 1, then loads the team selection scene.
	/// </summary>
	private void resetWorldCup()
	{
		PlayerPrefs.SetInt("isWorldCupPreferencesPrepared",0);
		PlayerPrefs.SetInt("total_teams",1);
		Application.LoadLevel("Team_Selection_Menu");
	}
	
	private void startNextGame()
	{
		// checkMatchFee gives the coins still lacking for the player's team. Any positive
		// shortfall sets the message and leaves this scene in place.
		if(CoinScript.checkMatchFee(PlayerPrefs.GetString("wc_player_team"))>0)
		{
			msg = "Sorry, you need "+CoinScript.checkMatchFee(PlayerPrefs.GetString("wc_player_team"))+" more coins. Earn or buy coins from the store.";
			return;
		}

		// These keys hand the match scene its setup: a knockout game with isWinnerRequired 1 and
		// isExtraTime 0, and game_code naming the bracket game being played.
		PlayerPrefs.SetString("game_type", "worldcup");	
		PlayerPrefs.SetString("game_code", "wc_game"+_nextGame);
		PlayerPrefs.SetInt ("isExtraTime", 0);
		PlayerPrefs.SetInt("isWinnerRequired", 1);
		// Local is always the player's team, and Visit is whichever slot of _nextGame does not
		// resolve to it.
		PlayerPrefs.SetString("Local", PlayerPrefs.GetString("wc_player_team"));
		if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+_nextGame+"_team1")).Equals(PlayerPrefs.GetString("wc_player_team")))
		{
			PlayerPrefs.SetString("Visit", PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+_nextGame+"_team2")));
		} else
		{
			PlayerPrefs.SetString("Visit", PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+_nextGame+"_team1")));
		}
		Application.LoadLevel ("Football_match");
	}

	/// <summary>
	/// Draws msg as a centred square button whose side is 0.6 of the screen height, and a click
	/// clears msg. Returning true tells OnGUI to skip the rest of the frame, so the bracket is
	/// neither drawn nor clickable while a message shows.
	/// </summary>
	private bool checkMessage()
	{
		if(msg!=null && msg.Trim().Length>0)
		{	
			if(GUI.Button(new Rect((Screen.width-Screen.height*0.6f)/2.0f,Screen.height*0.2f,Screen.height*0.6f,Screen.height*0.6f),msg,_messageStyle)){
				msg=string.Empty;
			}	
			return true;
		}
		return false;
	}
	
	void OnGUI ()
	{
		if(checkMessage())
		{
			return;
		}
		// Home button in the top-left corner, sized from the screen height so it stays square-ish
		// on any aspect ratio.
		if (GUI.Button(new Rect(Screen.width*0.01f,Screen.height*0.01f,Screen.height*0.1f,Screen.height*0.08f),_homeButtonImage))
		{
			Application.LoadLevel("World_Cup_League_Menu");
		}
		
		// The top-right slot is the next button while the player has a game pending, and a Reset
		// button otherwise.
		if(_nextGame>-1)
		{
			if(GUI.Button(new Rect(Screen.width*0.99f-Screen.height*0.1f,Screen.height*0.01f,Screen.height*0.1f,Screen.height*0.08f),_nextButtonImage))
			{
				startNextGame();
			}
		} else if(GUI.Button(new Rect(Screen.width*0.99f-Screen.height*0.1f,Screen.height*0.01f,Screen.height*0.1f,Screen.height*0.08f),"Reset"))
		{
			resetWorldCup();
		}
		
		// Round of 16: eight columns spaced 0.125 of the width apart, so column 3 starts at 0.3775
		// of the width. Only the box of _nextGame is a button, and clicking it starts that game
		// just like the next button.
		for(int i=0;i<8;i++)
		{
			if(_nextGame==gameNos[i])
			{
				if(GUI.Button(new Rect(Screen.width*(0.125f*i+0.0025f),Screen.height*0.14f,Screen.width*0.12f,Screen.height*0.22f),string.Empty))
				{
					startNextGame();
				}
			} 
			else
			{
				GUI.Box(new Rect(Screen.width*(0.125f*i+0.0025f),Screen.height*0.14f,Screen.width*0.12f,Screen.height*0.22f), string.Empty);
			}
			GUI.Label(new Rect(Screen.width*(0.125f*i+0.0025f),Screen.height*0.14f,Screen.width*0.12f,Screen.height*0.04f), "Game "+gameNos[i], _roundStyle);
			
			GUI.Label(new Rect(Screen.width*(0.125f*i+0.0025f),Screen.height*0.2f,Screen.width*0.12f,Screen.height*0.04f), checkPlayer("wc_game"+gameNos[i]+"_team1"), _pqteamStyle);			
			GUI.Label(new Rect(Screen.width*(0.125f*i+0.0025f),Screen.height*0.31f,Screen.width*0.12f,Screen.height*0.04f), checkPlayer("wc_game"+gameNos[i]+"_team2"), _pqteamStyle);
			// Only team1's goals are checked. At -1 the game is unplayed and the score is hidden.
			if(PlayerPrefs.GetInt("wc_game"+gameNos[i]+"_team1_goals")>-1)
			{
				GUI.Label(new Rect(Screen.width*(0.125f*i+0.0025f),Screen.height*0.255f,Screen.width*0.12f,Screen.height*0.04f), 
					PlayerPrefs.GetInt("wc_game"+gameNos[i]+"_team1_goals") + " - " + PlayerPrefs.GetInt("wc_game"+gameNos[i]+"_team2_goals"),
					_pqscoreStyle);
			}	
		}
		
		// Quarter-finals: four boxes spaced 0.25 of the width apart. Each has flags looked up in
		// _flags by resolved name, names beside the flags, and right-aligned scores over the same
		// rows.
		for(int i=0;i<4;i++)
		{
			if(_nextGame==gameNos[8+i])
			{
				if(GUI.Button(new Rect(Screen.width*(0.25f*i+0.025f),Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.16f),string.Empty))
				{
					startNextGame();
				}
			} 
			else
			{
				GUI.Box(new Rect(Screen.width*(0.25f*i+0.025f),Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.16f), string.Empty);
			}						
			GUI.Label(new Rect(Screen.width*(0.25f*i+0.025f),Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.16f), "QF - Game "+gameNos[8+i], _roundStyle);
			GUI.DrawTexture(new Rect(Screen.width*(0.25f*i+0.025f+0.005f),Screen.height*0.46f,Screen.width*0.04f,Screen.height*0.04f), _flags[PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+gameNos[8+i]+"_team1"))] as Texture2D);
			GUI.DrawTexture(new Rect(Screen.width*(0.25f*i+0.025f+0.005f),Screen.height*0.51f,Screen.width*0.04f,Screen.height*0.04f), _flags[PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+gameNos[8+i]+"_team2"))] as Texture2D);
			
			
			GUI.Label(new Rect(Screen.width*(0.25f*i+0.025f+0.005f+0.045f),Screen.height*0.46f,Screen.width*0.12f,Screen.height*0.04f), checkPlayer("wc_game"+gameNos[8+i]+"_team1"), _teamStyle);
			GUI.Label(new Rect(Screen.width*(0.25f*i+0.025f+0.005f+0.045f),Screen.height*0.51f,Screen.width*0.12f,Screen.height*0.04f), checkPlayer("wc_game"+gameNos[8+i]+"_team2"), _teamStyle);
			if(PlayerPrefs.GetInt("wc_game"+gameNos[8+i]+"_team1_goals")>-1)
			{
				GUI.Label(new Rect(Screen.width*(0.25f*i+0.025f),Screen.height*0.46f,Screen.width*0.2f,Screen.height*0.04f), string.Empty+PlayerPrefs.GetInt("wc_game"+gameNos[8+i]+"_team1_goals"), _scoreStyle);
				GUI.Label(new Rect(Screen.width*(0.25f*i+0.025f),Screen.height*0.51f,Screen.width*0.2f,Screen.height*0.04f), string.Empty+PlayerPrefs.GetInt("wc_game"+gameNos[8+i]+"_team2_goals"), _scoreStyle);
			}		
		}
		
		// Semi-finals: two boxes starting at 0.15 and 0.65 of the width, laid out like the
		// quarter-finals.
		for(int i=0;i<2;i++)
		{
			if(_nextGame==gameNos[12+i])
			{
				if(GUI.Button(new Rect(Screen.width*(0.5f*i+0.15f),Screen.height*0.6f,Screen.width*0.2f,Screen.height*0.16f),string.Empty))
				{
					startNextGame();
				}
			} 
			else
			{
				GUI.Box(new Rect(Screen.width*(0.5f*i+0.15f),Screen.height*0.6f,Screen.width*0.2f,Screen.height*0.16f), string.Empty);
			}
			GUI.Label(new Rect(Screen.width*(0.5f*i+0.15f),Screen.height*0.6f,Screen.width*0.2f,Screen.height*0.16f), "SF - Game "+gameNos[12+i], _roundStyle);
			GUI.DrawTexture(new Rect(Screen.width*(0.5f*i+0.15f+0.005f),Screen.height*0.66f,Screen.width*0.04f,Screen.height*0.04f), _flags[PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+gameNos[12+i]+"_team1"))] as Texture2D);
			GUI.DrawTexture(new Rect(Screen.width*(0.5f*i+0.15f+0.005f),Screen.height*0.71f,Screen.width*0.04f,Screen.height*0.04f), _flags[PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+gameNos[12+i]+"_team2"))] as Texture2D);
			
			
			GUI.Label(new Rect(Screen.width*(0.5f*i+0.15f+0.005f+0.045f),Screen.height*0.66f,Screen.width*0.12f,Screen.height*0.04f), checkPlayer("wc_game"+gameNos[12+i]+"_team1"), _teamStyle);
			GUI.Label(new Rect(Screen.width*(0.5f*i+0.15f+0.005f+0.045f),Screen.height*0.71f,Screen.width*0.12f,Screen.height*0.04f), checkPlayer("wc_game"+gameNos[12+i]+"_team2"), _teamStyle);
			if(PlayerPrefs.GetInt("wc_game"+gameNos[12+i]+"_team1_goals")>-1)
			{
				GUI.Label(new Rect(Screen.width*(0.5f*i+0.15f),Screen.height*0.66f,Screen.width*0.2f,Screen.height*0.04f), string.Empty+PlayerPrefs.GetInt("wc_game"+gameNos[12+i]+"_team1_goals"), _scoreStyle);
				GUI.Label(new Rect(Screen.width*(0.5f*i+0.15f),Screen.height*0.71f,Screen.width*0.2f,Screen.height*0.04f), string.Empty+PlayerPrefs.GetInt("wc_game"+gameNos[12+i]+"_team2_goals"), _scoreStyle);
			}		
		}
		
		// The final is a single centred box built the same way as the rounds above.
		if(_nextGame==gameNos[14])
		{
			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.8f,Screen.width*0.2f,Screen.height*0.16f),string.Empty))
			{
				startNextGame();
			}
		} 
		else
		{
			GUI.Box(new Rect(Screen.width*0.4f,Screen.height*0.8f,Screen.width*0.2f,Screen.height*0.16f), string.Empty);
		}
		GUI.Label(new Rect(Screen.width*0.4f,Screen.height*0.8f,Screen.width*0.2f,Screen.height*0.16f), "Final - Game "+gameNos[14], _roundStyle);
		GUI.DrawTexture(new Rect(Screen.width*0.405f,Screen.height*0.86f,Screen.width*0.04f,Screen.height*0.04f), _flags[PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+gameNos[14]+"_team1"))] as Texture2D);
		GUI.DrawTexture(new Rect(Screen.width*0.405f,Screen.height*0.91f,Screen.width*0.04f,Screen.height*0.04f), _flags[PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+gameNos[14]+"_team2"))] as Texture2D);
		GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.86f,Screen.width*0.12f,Screen.height*0.04f), checkPlayer("wc_game"+gameNos[14]+"_team1"), _teamStyle);
		GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.91f,Screen.width*0.12f,Screen.height*0.04f), checkPlayer("wc_game"+gameNos[14]+"_team2"), _teamStyle);
		if(PlayerPrefs.GetInt("wc_game"+gameNos[14]+"_team1_goals")>-1)
		{
			GUI.Label(new Rect(Screen.width*0.4f,Screen.height*0.86f,Screen.width*0.2f,Screen.height*0.04f), string.Empty+PlayerPrefs.GetInt("wc_game"+gameNos[14]+"_team1_goals"), _scoreStyle);
			GUI.Label(new Rect(Screen.width*0.4f,Screen.height*0.91f,Screen.width*0.2f,Screen.height*0.04f), string.Empty+PlayerPrefs.GetInt("wc_game"+gameNos[14]+"_team2_goals"), _scoreStyle);
		}	
	}
}
