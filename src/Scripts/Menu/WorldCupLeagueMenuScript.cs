/*
 * Shows the World Cup group stage one group at a time: six game cards and a sorted standings
 * table, with tabs for the eight groups A to H. All tournament state lives in PlayerPrefs. A
 * game's team slot holds a key such as "wc_teamA3", and that key's value is the team name, so
 * names take two lookups. Start first simulates the unplayed computer-only games up to the
 * player's next game, then builds and sorts the standings of all eight groups in _points, which
 * OnGUI draws. When the player has no group game left, the next button writes the knockout bracket
 * from those standings and opens the knockout scene.
 */
using UnityEngine;
using System.Collections;

public class WorldCupLeagueMenuScript: MonoBehaviour
{
	private Random _rnd;
	/// <summary>
	/// Text of the modal message. While it is not blank, checkMessage draws only the message and
	/// OnGUI skips everything else.
	/// </summary>
	private string msg = string.Empty;

	private GUIStyle _roundStyle;	
	private GUIStyle _teamStyle;
	private GUIStyle _scoreStyle;
	private GUIStyle _pointsStyle;
	
	private GUIStyle _messageStyle;
	
	
	/// <summary>
	/// Standings per group. The first index is the group, 0 to 7 (A to H). The second is a table
	/// row, 0 to 3, and the third is one of the column constants below. Before sorting, row r
	/// belongs to slot r+1. After sortPointsTable the rows are in ranking order, and the TEAM
	/// column tells which slot each row holds.
	/// </summary>
	private int[,,] _points = new int[8,4,9];
	/// <summary>
	/// Column indices into the third dimension of _points. TEAM is 0 and POINTS is 8, which is why
	/// that dimension has 9 entries.
	/// </summary>
	private static int PLAYED = 1;
	private static int WON = 2;
	private static int DRAW = 3;
	private static int LOST = 4;
	private static int GOAL_FOR = 5;
	private static int GOAL_AGAINST = 6;
	private static int GOAL_DIFF = 7;
	private static int POINTS = 8;
	private static int TEAM = 0;
	
	/// <summary>
	/// Number of the player's next unplayed group game, 1 to 48, or -1 when none is left. At -1 the
	/// next button switches to the knockout round.
	/// </summary>
	private int _nextGame = -1;
	
	/// <summary>
	/// Flag textures of the shown group, keyed by team name. showGroup rebuilds it whenever the tab
	/// changes, because OnGUI looks flags up by the names of the shown group's teams.
	/// </summary>
	private Hashtable _flags;
	/// <summary>
	/// Team names of the shown group by slot, so index 0 holds slot 1. The TEAM column of _points
	/// minus 1 indexes into it.
	/// </summary>
	private string[] teamNames;
	
	public Texture2D _homeButtonImage;
	public Texture2D _nextButtonImage;

	/// <summary>
	/// Index of the shown group, 0 to 7. It starts as the player's group and changes with the tabs.
	/// </summary>
	private int groupIndex;
	private string[] group = {"A","B","C","D","E","F","G","H"};
	/// <summary>
	/// Numbers of the six games of the shown group, in three pairs 16 apart. Start and showGroup
	/// fill it.
	/// </summary>
	private int[] groupGameNos = new int[6];	
	/// <summary>
	/// Read once in Start. A value below 1 makes loadKnockOutRound write the knockout fixtures.
	/// </summary>
	private int isWorldCupKnockoutPreferencesPrepared;
	
	void Start ()
	{
		isWorldCupKnockoutPreferencesPrepared = PlayerPrefs.GetInt("isWorldCupKnockoutPreferencesPrepared");
		
		teamNames = new string[4];
		// Finds the group whose four slots contain the player's team. If none matches, the loop
		// ends without a break and groupIndex keeps its default of 0.
		for(int i=0;i<group.Length;i++)
		{
			if(PlayerPrefs.GetString("wc_team"+group[i]+"1").Equals(PlayerPrefs.GetString("wc_player_team")) || PlayerPrefs.GetString("wc_team"+group[i]+"2").Equals(PlayerPrefs.GetString("wc_player_team"))
			|| PlayerPrefs.GetString("wc_team"+group[i]+"3").Equals(PlayerPrefs.GetString("wc_player_team")) || PlayerPrefs.GetString("wc_team"+group[i]+"4").Equals(PlayerPrefs.GetString("wc_player_team")))
			{
				groupIndex = i;
				break;
			}
		}
		teamNames[0] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"1");
		teamNames[1] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"2");
		teamNames[2] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"3");
		teamNames[3] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"4");
		
		// Group g plays games 2g+1 and 2g+2 in each of three rounds of 16 games. For group C (g =
		// 2) this gives 5, 6, 21, 22, 37 and 38.
		groupGameNos[0] = ((groupIndex*2)+1);
		groupGameNos[1] = ((groupIndex*2)+2);
		groupGameNos[2] = 16 + ((groupIndex*2)+1);
		groupGameNos[3] = 16 + ((groupIndex*2)+2);
		groupGameNos[4] = 32 + ((groupIndex*2)+1);
		groupGameNos[5] = 32 + ((groupIndex*2)+2);
		for(int i= 0;i <6;i++)
		{  	
			print("groupGameNos:" + groupGameNos[i]);
		}		
		_rnd = new Random();
		
		// Must run before preparePointsTable, because it stores the scores of the computer games
		// it simulates and those scores then count in the standings.
		_nextGame = getNextGame();

		_messageStyle = new GUIStyle();
		_messageStyle.normal.background = Resources.Load("Textures/messageBG") as Texture2D;
		_messageStyle.alignment = TextAnchor.MiddleCenter;
		_messageStyle.fontStyle = FontStyle.Bold;
		_messageStyle.normal.textColor = Color.white;
		_messageStyle.padding.left = 25;
		_messageStyle.padding.top = 25;
		_messageStyle.padding.right = 25;
		_messageStyle.padding.bottom = 25;
		_messageStyle.wordWrap = true;
		_messageStyle.font = Resources.Load("Fonts/gamecuben") as Font;
		
		_roundStyle = new GUIStyle();
		_roundStyle.alignment = TextAnchor.UpperCenter;
		_roundStyle.fontStyle = FontStyle.Bold;
		_roundStyle.normal.textColor = Color.yellow;
		
		_teamStyle = new GUIStyle();
		_teamStyle.alignment = TextAnchor.MiddleLeft;
		_teamStyle.fontStyle = FontStyle.Bold;
		_teamStyle.normal.textColor = Color.white;
		_teamStyle.padding.left = 5;
		
		_scoreStyle = new GUIStyle();
		_scoreStyle.alignment = TextAnchor.MiddleRight;
		_scoreStyle.fontStyle = FontStyle.Bold;
		_scoreStyle.normal.textColor = Color.white;
		_scoreStyle.padding.right = 5;
		
		_pointsStyle = new GUIStyle();
		_pointsStyle.alignment = TextAnchor.MiddleCenter;
		_pointsStyle.fontStyle = FontStyle.Bold;
		_pointsStyle.normal.textColor = Color.white;
		// Scales the standings numbers with screen height, e.g. 54 pixels on a screen 1080 pixels
		// high.
		_pointsStyle.fontSize = Screen.height/20;
			
		// Seeds each row's TEAM column with its slot number 1 to 4, so row r starts as slot r+1.
		// preparePointsTable relies on this, since it adds to rows by slot before sorting.
		for(int j=0;j<8;j++)
		{
		_points[j,0,TEAM] = 1;
		_points[j,1,TEAM] = 2;
		_points[j,2,TEAM] = 3;		
		_points[j,3,TEAM] = 4;
		}
		// Builds and sorts all eight groups, not only the shown one, since loadKnockOutRound reads
		// the top two rows of every group.
		preparePointsTable();
		
		// Hashtable.Add throws if a key is already present, so two slots of this group holding the
		// same team name would throw here.
		_flags = new Hashtable();
		_flags.Add(PlayerPrefs.GetString("wc_team" + group[groupIndex] +"1"),Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString("wc_team" + group[groupIndex] + "1")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team" + group[groupIndex] +"2"),Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString("wc_team" + group[groupIndex] + "2")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team" + group[groupIndex] +"3"),Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString("wc_team" + group[groupIndex] + "3")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team" + group[groupIndex] +"4"),Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString("wc_team" + group[groupIndex] + "4")) as Texture2D);
		
		_homeButtonImage = Resources.Load("Textures/arrow-left") as Texture2D;
		_nextButtonImage = Resources.Load("Textures/arrow-right") as Texture2D;
		
	}
	
	void Update ()
	{		
		// Unity reports the Android back button as Escape, so either one returns to the main menu.
		if (Input.GetKeyDown(KeyCode.Escape)) {
           Application.LoadLevel("Main_Menu");
        }
	}
	
	/// <summary>
	/// Walks games 1 to 48 in order and returns the number of the first unscored game that involves
	/// the player. Every unscored game before it between two computer teams is simulated by
	/// runNextGame and saved, so each call advances the computer schedule up to the player's next
	/// game. If the player has no unscored group game left, it simulates all remaining games and
	/// returns -1.
	/// </summary>
	private int getNextGame()
	{
		print("getNextGame");
		//see if there is any match with score not set.
		for(int i = 1; i <=48;i++)
		{
			// A stored score of -1 marks a side as unplayed. A game counts as open if either side
			// is still -1.
			if(PlayerPrefs.GetInt("wc_game"+i+"_team1_goals") == -1 || PlayerPrefs.GetInt("wc_game"+i+"_team2_goals") == -1)
			{
				//found a group game - check if team is player's-
				//if so return this game else run the game
				if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team1")).Equals(PlayerPrefs.GetString("wc_player_team")) || PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team2")).Equals(PlayerPrefs.GetString("wc_player_team")))
				{
					// The player's own game stops the walk, so later games stay unscored until the
					// player's result is in.
					return i;
				}else
				{
					// Names take two lookups: the game's team slot gives a key such as
					// "wc_teamA3", and that key's value is the team name.
					runNextGame(i,PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team1")),PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team2")));
				}
			}
		}
		return -1;
	}
	
	/// <summary>
	/// Simulates a game by drawing values between 0 and 1 until one exceeds 0.7. A draw at or below
	/// 0.35 + 2 × (team 1 speed − team 2 speed) is a team 1 goal, and a draw above that but not
	/// above 0.7 is a team 2 goal. With equal speeds, draws of 0.2, 0.5 and 0.8 give 1–1. Each draw
	/// ends the game with chance 0.3, so a game averages about 2.3 goals. A team's speed is read
	/// from its name plus "_Speed".
	/// </summary>
	private void runNextGame(int i, string team1Name, string team2Name)
	{
		print("runNextGame");
		float gS1 = PlayerPrefs.GetFloat(team1Name + "_Speed");
		float gS2 = PlayerPrefs.GetFloat(team2Name + "_Speed");
		int team1G = 0;
		int team2G = 0;
		
			// Starts at 0.2 only so the loop runs at least once; the first real draw replaces it.
			float k=0.2f;
			
			while(k <= 0.7f)
			{
				k = Random.Range(0,1f);
				// When team 1 is 0.175 or more faster, the threshold reaches 0.7 and team 2 cannot
				// score. When team 1 is 0.175 or more slower, the threshold is 0 or less and team
				// 1 almost never scores.
				if(k <= (0.35f + (2*(gS1-gS2))))
				{
					team1G++;
				}
				if(k > (0.35f + (2*(gS1-gS2))) && k <=0.7f)
				{
					team2G++;
				}
			}
		
		// Writing both scores marks the game as played for getNextGame, preparePointsTable and
		// OnGUI.
		PlayerPrefs.SetInt("wc_game" + i +"_team1_goals",team1G);
		PlayerPrefs.SetInt("wc_game" + i +"_team2_goals",team2G);
		
	}
	
	/// <summary>
	/// Same goal draw as runNextGame, but with a fixed 0.35 split, so speeds play no part.
	/// </summary>
	private void runNextGame_orig(int i)
	{
		print("runNextGame");
		
		int team1G = 0;
		int team2G = 0;
		
		float k=0.2f;
		
		while(k <= 0.7f)
		{
			k = Random.Range(0,1f);
			if(k <= (0.35f))
			{
				team1G++;
			}
			if(k > (0.35f) && k <=0.7f)
			{
				team2G++;
			}
		}
		PlayerPrefs.SetInt("wc_game" + i +"_team1_goals",team1G);
		PlayerPrefs.SetInt("wc_game" + i +"_team2_goals",team2G);
		
	}

	
	/// <summary>
	/// For each group, adds every scored game of that group to its rows, then sorts the group.
	/// Accumulation must finish before the sort, because rows are addressed by slot number minus 1,
	/// which holds only while rows are still in their seeded order. It adds onto the existing
	/// totals in _points, so each call counts every game again.
	/// </summary>
	private void preparePointsTable()
	{
		int[] tempGroupGameNos = new int[6];		
		for(int i=0;i<8;i++)
		{		
			tempGroupGameNos[0] = ((i*2)+1);
			tempGroupGameNos[1] = ((i*2)+2);
			tempGroupGameNos[2] = 16 + ((i*2)+1);
			tempGroupGameNos[3] = 16 + ((i*2)+2);
			tempGroupGameNos[4] = 32 + ((i*2)+1);
			tempGroupGameNos[5] = 32 + ((i*2)+2);
			
			print("preparePointsTable");
			for(int j=0;j<6;j++)
			{
			// A game counts once team 1's goals are above -1.
			if(PlayerPrefs.GetInt("wc_game"+tempGroupGameNos[j]+"_team1_goals")>-1)
			{
				
			int team1Goals = PlayerPrefs.GetInt("wc_game"+tempGroupGameNos[j]+"_team1_goals");
			int team2Goals = PlayerPrefs.GetInt("wc_game"+tempGroupGameNos[j]+"_team2_goals");
				
				
				string team1 = PlayerPrefs.GetString("wc_game"+tempGroupGameNos[j]+"_team1");
				string team2 = PlayerPrefs.GetString("wc_game"+tempGroupGameNos[j]+"_team2");
				print("team " + team1 + " vs team " + team2);
				// The slot is the last character of the slot key, e.g. "wc_teamC3" gives 3 and row
				// index 2. Only one digit is read, which matches the four slots.
				int t1 = System.Int32.Parse(team1.Substring(team1.Length-1,1));
				int t2 = System.Int32.Parse(team2.Substring(team2.Length-1,1));
				print("team " + t1 + " vs team " + t2);
				_points[i,t1-1,PLAYED]++;
				_points[i,t2-1,PLAYED]++;
				_points[i,t1-1,GOAL_FOR]+= team1Goals;
            	_points[i,t2-1,GOAL_FOR]+= team2Goals;
            	_points[i,t1-1,GOAL_AGAINST]+= team2Goals;
            	_points[i,t2-1,GOAL_AGAINST]+=team1Goals;
              
              	// Goal difference is recomputed from the running totals after each game rather
              	// than added to.
              	_points[i,t1-1,GOAL_DIFF] = (_points[i,t1-1,GOAL_FOR] - _points[i,t1-1,GOAL_AGAINST]);
              	_points[i,t2-1,GOAL_DIFF] = (_points[i,t2-1,GOAL_FOR] - _points[i,t2-1,GOAL_AGAINST]);
				// A win gives 3 points and a loss none; a draw gives each side 1.
				if(team1Goals > team2Goals)
            	{// team1 won
            		_points[i,t1-1,WON]++;
            		_points[i,t2-1,LOST]++;
            		_points[i,t1-1,POINTS]+=3;
            		
            	} else if(team2Goals > team1Goals){                   
                // team2 won
					_points[i,t2-1,WON]++;
					_points[i,t1-1,LOST]++;
                	_points[i,t2-1,POINTS]+=3;
            	}else
            	{
                  // draw
                	_points[i,t1-1,DRAW]++;
                	_points[i,t2-1,DRAW]++;
                	_points[i,t1-1,POINTS]++;
                	_points[i,t2-1,POINTS]++;              
            	}            			
				
			}
				
			}// done for 6 games

			// Sorting here leaves every group's rows in ranking order for OnGUI and
			// loadKnockOutRound.
			sortPointsTable(i);
		}
			print("after sortPointsTable");
	}

	/// <summary>
	/// Orders the four rows of one group best first. For each position i it compares every later
	/// row and swaps whenever row i ranks lower, so after pass i that position holds the best of
	/// the rows from i on. Example: points 1, 4, 3, 0 become 4, 1, 3, 0 after positions 0 and 1 are
	/// compared, and the second pass then gives 4, 3, 1, 0.
	/// </summary>
	private void sortPointsTable(int group)
	{
		print("sortPointsTable");
		int max = 0;
		int n = _points.Length;
        
        n = 4;
        
		for(int i=0;i <= n-1;i++)
		{
			max = i;			
			for(int j=i+1;j<n;j++)
			{
				if(comparePoints(group,i,j) < 0)
				{
					swapPoints(group,i,j);
				}
			}
		}	
		
		
	}
	
	/// <summary>
	/// Swaps all nine columns, TEAM included, so a team's slot number travels with its statistics.
	/// </summary>
	private void swapPoints(int group,int p1,int p2)
	{
		int temp;
		for(int i=0;i<9;i++)
		{
			temp = _points[group, p1, i];
			_points[group, p1, i] = _points[group, p2, i];
			_points[group, p2, i] = temp;
		}
	}
	
	/// <summary>
	/// Ranks row p1 against row p2 by points, then goal difference, then goals scored, then wins.
	/// Returns 1 if p1 ranks higher, -1 if lower and 0 if all four values are equal. A 0 leaves the
	/// pair unswapped in sortPointsTable.
	/// </summary>
	private int comparePoints(int group, int p1, int p2)
	{
			if(_points[group,p1,POINTS] < _points[group,p2,POINTS])
			{
				return -1;
			}	
			if(_points[group,p1,POINTS] > _points[group,p2,POINTS])
			{
				return 1;
			}
			
			if(_points[group,p1,GOAL_DIFF] < _points[group,p2,GOAL_DIFF])
			{
				return -1;
			}	
			if(_points[group,p1,GOAL_DIFF] > _points[group,p2,GOAL_DIFF])
			{
				return 1;
			}
			
			if(_points[group,p1,GOAL_FOR] < _points[group,p2,GOAL_FOR])
			{
				return -1;
			}
			
			if(_points[group,p1,GOAL_FOR] > _points[group,p2,GOAL_FOR])
			{
				return 1;
			}
			
			if(_points[group,p1,WON] < _points[group,p2,WON])
			{
				return -1;
			}
			
			if(_points[group,p1,WON] > _points[group,p2,WON])
			{
				return 1;
			}
			
			return 0;
			
	}
	
	/// <summary>
	/// Draws the pending message as a square button 60% of the screen height on each side, centred
	/// horizontally; clicking it clears msg. Returns true whenever a message was pending at the
	/// start of the call, including the frame it is dismissed, so OnGUI draws nothing else that
	/// frame. A message of only spaces counts as none.
	/// </summary>
	private bool checkMessage()
	{
		if(msg != null && msg.Trim().Length > 0)
		{
			if(GUI.Button(new Rect((Screen.width-Screen.height*0.6f)/2,Screen.height*0.2f,Screen.height*0.6f,Screen.height*0.6f),msg,_messageStyle))
			{
				msg = string.Empty;
			}
		
		return true;
		}
		return false;
	}
	
	/// <summary>
	/// Immediate-mode GUI, redrawn on each GUI event. It draws the group tabs, six game cards for
	/// the shown group and that group's standings, then the home and next buttons.
	/// </summary>
	void OnGUI()
	{
		if(checkMessage())
		{return;}
		
		for(int i=0;i<8;i++)
		{
			// The shown group's tab is a plain box and the other seven tabs are buttons. They are
			// laid out in twelfths of the screen width, starting at the third twelfth.
			if(i == groupIndex)
			{
				GUI.Box(new Rect((2+i)*Screen.width/12f,Screen.height*0.01f,Screen.width/12f,Screen.height*0.08f),group[i]);
			}
			else
			{
				if(GUI.Button(new Rect((2+i)*Screen.width/12f,Screen.height*0.01f,Screen.width/12f,Screen.height*0.08f),group[i]))
				{
					showGroup(i);
				}
			}
		}
		
		// Lays the six cards out in two rows of three, with j as the column and t as the row. For
		// example, card 4 has j = 1 and t = 1, so it sits at 37% of the width and 30% of the
		// height.
		for(int i=0;i<6;i++)
		{
			
			int j = i % 3;
			int t = i / 3;
			
			// Only the card of the player's next game is clickable, and only while its group is
			// shown.
			if(_nextGame == groupGameNos[i])
			{
				if(GUI.Button(new Rect(Screen.width*(j*0.33f+0.04f),Screen.height*(0.1f+(t*0.2f)),Screen.width*0.25f,Screen.height*0.16f),string.Empty))
				{
					startNextGame();						
				}
			}else
			{
				GUI.Box(new Rect(Screen.width*(j*0.33f+0.04f),Screen.height*(0.1f+(t*0.2f)),Screen.width*0.25f,Screen.height*0.16f),string.Empty);
			}
			GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f),Screen.height*(0.1f+(t*0.2f)),Screen.width*0.25f,Screen.height*0.04f),"Game " + groupGameNos[i],_roundStyle);
			
			// Flags are looked up by team name, so the name must be one of the shown group's names
			// that were loaded into _flags.
			GUI.DrawTexture(new Rect(Screen.width*(j*0.33f+0.04f+0.01f),Screen.height*(0.1f+(t*0.2f)+0.05f),Screen.width*0.04f,Screen.height*0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + groupGameNos[i] + "_team1"))]);
			
			GUI.DrawTexture(new Rect(Screen.width*(j*0.33f+0.04f+0.01f),Screen.height*(0.1f+(t*0.2f)+0.05f+0.05f),Screen.width*0.04f,Screen.height*0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + groupGameNos[i] + "_team2"))]);
			
			// The player's team is marked with " - You".
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + groupGameNos[i] + "_team1")).Equals(PlayerPrefs.GetString("wc_player_team")))
			{
				GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f+0.01f+0.05f),Screen.height*(0.1f+(t*0.2f)+0.05f),Screen.width*0.1f,Screen.height*0.04f),string.Empty + PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + groupGameNos[i] + "_team1")) + " - You",_teamStyle);
			}else
			{
				GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f+0.01f+0.05f),Screen.height*(0.1f+(t*0.2f)+0.05f),Screen.width*0.1f,Screen.height*0.04f),string.Empty + PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + groupGameNos[i] + "_team1")),_teamStyle);
			}
			
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + groupGameNos[i] + "_team2")).Equals(PlayerPrefs.GetString("wc_player_team")))
			{
				GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f+0.01f+0.05f),Screen.height*(0.1f+(t*0.2f)+0.05f+0.05f),Screen.width*0.1f,Screen.height*0.04f),string.Empty + PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + groupGameNos[i] + "_team2")) + " - You",_teamStyle);
			}else
			{
				GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f+0.01f+0.05f),Screen.height*(0.1f+(t*0.2f)+0.05f+0.05f),Screen.width*0.1f,Screen.height*0.04f),string.Empty + PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + groupGameNos[i] + "_team2")),_teamStyle);
			}
			
			
			
			
			// Scores appear only once set, since -1 means not yet played.
			if(PlayerPrefs.GetInt("wc_game" + groupGameNos[i] + "_team1_goals")>-1)
			{
				GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f+0.25f-0.05f),Screen.height*(0.1f+(t*0.2f)+0.05f),Screen.width*0.05f,Screen.height*0.04f),string.Empty + PlayerPrefs.GetInt("wc_game" + groupGameNos[i] + "_team1_goals"),_scoreStyle);
			}
			if(PlayerPrefs.GetInt("wc_game" + groupGameNos[i] + "_team2_goals")>-1)
			{
				GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f+0.25f-0.05f),Screen.height*(0.1f+(t*0.2f)+0.05f+0.05f),Screen.width*0.05f,Screen.height*0.04f),string.Empty + PlayerPrefs.GetInt("wc_game" + groupGameNos[i] + "_team2_goals"),_scoreStyle);
			}
			
		}
		
		GUI.Box(new Rect(Screen.width*(0),Screen.height*(0.48f),Screen.width*(1f),Screen.height*(0.51f)),string.Empty);	
		
		GUI.Label(new Rect(Screen.width*(0),Screen.height*(0.5f),Screen.width*(0.2f),Screen.height*(0.1f)),"Teams",_roundStyle);
		GUI.Label(new Rect(Screen.width*(0.2f),Screen.height*(0.5f),Screen.width*(0.1f),Screen.height*(0.1f)),"Played",_roundStyle);	
		GUI.Label(new Rect(Screen.width*(0.3f),Screen.height*(0.5f),Screen.width*(0.1f),Screen.height*(0.1f)),"Won",_roundStyle);	
		GUI.Label(new Rect(Screen.width*(0.4f),Screen.height*(0.5f),Screen.width*(0.1f),Screen.height*(0.1f)),"Draw",_roundStyle);	
		GUI.Label(new Rect(Screen.width*(0.5f),Screen.height*(0.5f),Screen.width*(0.1f),Screen.height*(0.1f)),"Lost",_roundStyle);	
		GUI.Label(new Rect(Screen.width*(0.6f),Screen.height*(0.5f),Screen.width*(0.1f),Screen.height*(0.1f)),"GF",_roundStyle);	
		GUI.Label(new Rect(Screen.width*(0.7f),Screen.height*(0.5f),Screen.width*(0.1f),Screen.height*(0.1f)),"GA",_roundStyle);	
		GUI.Label(new Rect(Screen.width*(0.8f),Screen.height*(0.5f),Screen.width*(0.1f),Screen.height*(0.1f)),"GD",_roundStyle);	
		GUI.Label(new Rect(Screen.width*(0.9f),Screen.height*(0.5f),Screen.width*(0.1f),Screen.height*(0.1f)),"Points",_roundStyle);
		
		
		// Rows are drawn in sorted order. Each row's TEAM value minus 1 picks its name from
		// teamNames, e.g. TEAM 3 shows teamNames[2].
		for(int i=0;i<4;i++)
		{		
			
			GUI.DrawTexture(new Rect(Screen.width*(0.01f),Screen.height*(0.6f+(i*0.10f)+0.03f),Screen.width*0.04f,Screen.height*0.04f), (Texture2D)_flags[teamNames[_points[groupIndex,i,TEAM]-1]]);
			
			if(teamNames[_points[groupIndex,i,TEAM]-1].Equals(PlayerPrefs.GetString("wc_player_team")))
			{
				GUI.Label(new Rect(Screen.width*(0.05f),Screen.height*(0.6f+(i*0.1f)),Screen.width*0.15f,Screen.height*0.1f),teamNames[_points[groupIndex,i,TEAM]-1] + " - You",_teamStyle);
			}else
			{
				GUI.Label(new Rect(Screen.width*(0.05f),Screen.height*(0.6f+(i*0.1f)),Screen.width*0.15f,Screen.height*0.1f),teamNames[_points[groupIndex,i,TEAM]-1],_teamStyle);
			}
			
			GUI.Label(new Rect(Screen.width*(0.2f),Screen.height*(0.6f+(i*0.1f)),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty + _points[groupIndex,i,PLAYED],_pointsStyle);	
			GUI.Label(new Rect(Screen.width*(0.3f),Screen.height*(0.6f+(i*0.1f)),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty + _points[groupIndex,i,WON],_pointsStyle);	
			GUI.Label(new Rect(Screen.width*(0.4f),Screen.height*(0.6f+(i*0.1f)),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty + _points[groupIndex,i,DRAW],_pointsStyle);	
			GUI.Label(new Rect(Screen.width*(0.5f),Screen.height*(0.6f+(i*0.1f)),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty + _points[groupIndex,i,LOST],_pointsStyle);	
			GUI.Label(new Rect(Screen.width*(0.6f),Screen.height*(0.6f+(i*0.1f)),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty + _points[groupIndex,i,GOAL_FOR],_pointsStyle);	
			GUI.Label(new Rect(Screen.width*(0.7f),Screen.height*(0.6f+(i*0.1f)),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty + _points[groupIndex,i,GOAL_AGAINST],_pointsStyle);	
			GUI.Label(new Rect(Screen.width*(0.8f),Screen.height*(0.6f+(i*0.1f)),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty + _points[groupIndex,i,GOAL_DIFF],_pointsStyle);	
			GUI.Label(new Rect(Screen.width*(0.9f),Screen.height*(0.6f+(i*0.1f)),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty + _points[groupIndex,i,POINTS],_pointsStyle);	
			
		}
				
		if(GUI.Button(new Rect(Screen.width*(0.01f),Screen.height*(0.01f),Screen.height*(0.1f),Screen.height*(0.08f)),_homeButtonImage))
		{
			print("pause cliked");
			Application.LoadLevel("Main_Menu");	
		}
		// The next arrow starts the player's next group game while one is left. After the last one
		// it moves on to the knockout round.
		if(_nextGame>-1)
		{
			if(GUI.Button(new Rect(Screen.width*(0.99f)-Screen.height*(0.1f),Screen.height*(0.01f),Screen.height*(0.1f),Screen.height*(0.08f)),_nextButtonImage))
			{			  
				startNextGame();
			}
		}else
		{
			if(GUI.Button(new Rect(Screen.width*(0.99f)-Screen.height*(0.1f),Screen.height*(0.01f),Screen.height*(0.1f),Screen.height*(0.08f)),_nextButtonImage))
			{			  
				loadKnockOutRound();
			}
		}
		
	}
	
	
	/// <summary>
	/// The first time it runs, writes the round of 16 from the sorted standings. Each group winner
	/// meets the runner-up of its paired group (A–B, C–D, E–F, G–H), and later games refer to
	/// earlier games' winner keys. Every new game gets -1 goals so it counts as unplayed, and every
	/// winner key is reset to empty. The prepared flag keeps a later visit from overwriting
	/// knockout progress, and the knockout scene loads either way.
	/// </summary>
	private void loadKnockOutRound()
	{
		if(isWorldCupKnockoutPreferencesPrepared < 1)
		{
			// Row 0 is the group winner and row 1 the runner-up. Their TEAM value is a slot, so
			// "wc_teamA" plus 3 forms the same slot key that group games store, which is read
			// through the same two-step lookup.
			PlayerPrefs.SetString("wc_game49_team1","wc_teamA"+_points[0,0,TEAM]);
			PlayerPrefs.SetString("wc_game49_team2","wc_teamB"+_points[1,1,TEAM]);
		
			PlayerPrefs.SetInt("wc_game49_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game49_team2_goals",-1);
		
			
			PlayerPrefs.SetString("wc_game50_team1","wc_teamC"+_points[2,0,TEAM]);
			PlayerPrefs.SetString("wc_game50_team2","wc_teamD"+_points[3,1,TEAM]);
		
			PlayerPrefs.SetInt("wc_game50_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game50_team2_goals",-1);
		
		
			PlayerPrefs.SetString("wc_game51_team1","wc_teamB"+_points[1,0,TEAM]);
			PlayerPrefs.SetString("wc_game51_team2","wc_teamA"+_points[0,1,TEAM]);
		
			PlayerPrefs.SetInt("wc_game51_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game51_team2_goals",-1);
		
		
			PlayerPrefs.SetString("wc_game52_team1","wc_teamD"+_points[3,0,TEAM]);
			PlayerPrefs.SetString("wc_game52_team2","wc_teamC"+_points[2,1,TEAM]);
		
			PlayerPrefs.SetInt("wc_game52_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game52_team2_goals",-1);
		
			PlayerPrefs.SetString("wc_game53_team1","wc_teamE"+_points[4,0,TEAM]);
			PlayerPrefs.SetString("wc_game53_team2","wc_teamF"+_points[5,1,TEAM]);
		
			PlayerPrefs.SetInt("wc_game53_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game53_team2_goals",-1);
		
		
			PlayerPrefs.SetString("wc_game54_team1","wc_teamG"+_points[6,0,TEAM]);
			PlayerPrefs.SetString("wc_game54_team2","wc_teamH"+_points[7,1,TEAM]);
		
			PlayerPrefs.SetInt("wc_game54_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game54_team2_goals",-1);
		
		
			PlayerPrefs.SetString("wc_game55_team1","wc_teamF"+_points[5,0,TEAM]);
			PlayerPrefs.SetString("wc_game55_team2","wc_teamE"+_points[4,1,TEAM]);
		
			PlayerPrefs.SetInt("wc_game55_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game55_team2_goals",-1);
		
		
			PlayerPrefs.SetString("wc_game56_team1","wc_teamH"+_points[7,0,TEAM]);
			PlayerPrefs.SetString("wc_game56_team2","wc_teamG"+_points[6,1,TEAM]);
		
			PlayerPrefs.SetInt("wc_game56_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game56_team2_goals",-1);
		
			
			// From game 57 on, a team slot holds a winner key such as "wc_game49_winner". That
			// key's value is emptied below, and the slot is resolved through it like a group slot
			// key.
			PlayerPrefs.SetString("wc_game57_team1","wc_game49_winner");
			PlayerPrefs.SetString("wc_game57_team2","wc_game50_winner");
		
			PlayerPrefs.SetInt("wc_game57_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game57_team2_goals",-1);
		
		
			PlayerPrefs.SetString("wc_game58_team1","wc_game53_winner");
			PlayerPrefs.SetString("wc_game58_team2","wc_game54_winner");
		
			PlayerPrefs.SetInt("wc_game58_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game58_team2_goals",-1);
		
			
			PlayerPrefs.SetString("wc_game59_team1","wc_game52_winner");
			PlayerPrefs.SetString("wc_game59_team2","wc_game51_winner");
		
			PlayerPrefs.SetInt("wc_game59_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game59_team2_goals",-1);
		
		
			PlayerPrefs.SetString("wc_game60_team1","wc_game56_winner");
			PlayerPrefs.SetString("wc_game60_team2","wc_game55_winner");
		
			PlayerPrefs.SetInt("wc_game60_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game60_team2_goals",-1);
		
		
			PlayerPrefs.SetString("wc_game61_team1","wc_game57_winner");
			PlayerPrefs.SetString("wc_game61_team2","wc_game58_winner");
		
			PlayerPrefs.SetInt("wc_game61_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game61_team2_goals",-1);
		
		
			PlayerPrefs.SetString("wc_game62_team1","wc_game60_winner");
			PlayerPrefs.SetString("wc_game62_team2","wc_game59_winner");
		
			PlayerPrefs.SetInt("wc_game62_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game62_team2_goals",-1);
		
			// Game 63 takes the winners of games 61 and 62, the last game written here.
			PlayerPrefs.SetString("wc_game63_team1","wc_game61_winner");
			PlayerPrefs.SetString("wc_game63_team2","wc_game62_winner");
		
			PlayerPrefs.SetInt("wc_game63_team1_goals",-1);
			PlayerPrefs.SetInt("wc_game63_team2_goals",-1);
		
		
			PlayerPrefs.SetString("wc_game49_winner","");
			PlayerPrefs.SetString("wc_game50_winner","");
			PlayerPrefs.SetString("wc_game51_winner","");
			PlayerPrefs.SetString("wc_game52_winner","");
			PlayerPrefs.SetString("wc_game53_winner","");
			PlayerPrefs.SetString("wc_game54_winner","");
			PlayerPrefs.SetString("wc_game55_winner","");
			PlayerPrefs.SetString("wc_game56_winner","");
			PlayerPrefs.SetString("wc_game57_winner","");
			PlayerPrefs.SetString("wc_game58_winner","");
			PlayerPrefs.SetString("wc_game59_winner","");
			PlayerPrefs.SetString("wc_game60_winner","");
			PlayerPrefs.SetString("wc_game61_winner","");
			PlayerPrefs.SetString("wc_game62_winner","");
			PlayerPrefs.SetString("wc_game63_winner","");				
					
			// Saved here, so later calls skip this block while the flag stays 1.
			PlayerPrefs.SetInt("isWorldCupKnockoutPreferencesPrepared",1);
		}
		Application.LoadLevel("World_Cup_Knockout_Menu");
	}
	
	/// <summary>
	/// Marks the league setup as not prepared, sets the team count to 4 and opens team selection.
	/// </summary>
	private void resetLeague()
	{
		PlayerPrefs.SetInt("isLeaguePreferencesPrepared",0);
		PlayerPrefs.SetInt("total_teams",4);

		Application.LoadLevel("Team_Selection_Menu");
	}
	/// <summary>
	/// Checks the match fee first. A positive checkMatchFee result sets msg to that shortfall and
	/// returns, leaving the scene as it is. Otherwise it writes the match settings to PlayerPrefs:
	/// type, game code, no extra time, no winner required, the player as Local and the opponent as
	/// Visit. Only then does it load the match scene, so the keys are in place before the load.
	/// </summary>
	private void startNextGame()
	{
		if(CoinScript.checkMatchFee(PlayerPrefs.GetString("wc_player_team"))>0)
		{
			msg = "Sorry, you need " + CoinScript.checkMatchFee(PlayerPrefs.GetString("wc_player_team")) + " more coins. Earn or buy coins from the store.";
			return;
		}
		PlayerPrefs.SetString("game_type","worldcup");//league-worldcup
		PlayerPrefs.SetString("game_code","wc_game" + _nextGame);
		
		
		PlayerPrefs.SetInt("isExtraTime",0);
		PlayerPrefs.SetInt("isWinnerRequired",0);
		PlayerPrefs.SetString("Local",PlayerPrefs.GetString("wc_player_team"));		
		// Visit is whichever side of the game is not the player's team.
		if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + _nextGame + "_team1")).Equals(PlayerPrefs.GetString("wc_player_team")))
		{
			PlayerPrefs.SetString("Visit",PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + _nextGame + "_team2")));
		}else{
			PlayerPrefs.SetString("Visit",PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game" + _nextGame + "_team1")));
		}
		
		
		Application.LoadLevel("Football_match");
	}
	
	/// <summary>
	/// Switches the shown group by recomputing its game numbers and team names and reloading its
	/// flags. _points is not rebuilt, since Start already filled and sorted all eight groups.
	/// </summary>
	private void showGroup(int index)
	{
		groupIndex = index;
		groupGameNos[0] = ((groupIndex*2)+1);
		groupGameNos[1] = ((groupIndex*2)+2);
		groupGameNos[2] = 16 + ((groupIndex*2)+1);
		groupGameNos[3] = 16 + ((groupIndex*2)+2);
		groupGameNos[4] = 32 + ((groupIndex*2)+1);
		groupGameNos[5] = 32 + ((groupIndex*2)+2);
		
		teamNames[0] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"1");
		teamNames[1] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"2");
		teamNames[2] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"3");
		teamNames[3] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"4");
		
		// Cleared first because Add throws on an existing key, and OnGUI needs only this group's
		// flags.
		_flags.Clear();
		_flags.Add(PlayerPrefs.GetString("wc_team" + group[groupIndex] +"1"),Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString("wc_team" + group[groupIndex] + "1")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team" + group[groupIndex] +"2"),Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString("wc_team" + group[groupIndex] + "2")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team" + group[groupIndex] +"3"),Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString("wc_team" + group[groupIndex] + "3")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team" + group[groupIndex] +"4"),Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString("wc_team" + group[groupIndex] + "4")) as Texture2D);
	}
	
	
}
