/*
 * Shows a World Cup group screen with eight group tabs, six fixture cards for the selected group
 * and a sorted standings table, all read from PlayerPrefs keys. On start it picks group A and
 * works out that group's six game numbers. It then walks every game from 1 to 48 in order, giving
 * each unplayed game without the player's team a random score, until it reaches the player's next
 * game. The standings are rebuilt from stored results into a 4×9 integer table and sorted, and
 * choosing another tab rebuilds game numbers, table, names and flags for that group. The play
 * button hands the chosen fixture to the match scene through PlayerPrefs, and once no game is left
 * it becomes a reset button.
 */
using UnityEngine;
using System.Collections;

public class COpyWorldCupLeagueMenuScript1 : MonoBehaviour {

	private Random _rnd;
	/// <summary>
	/// Number of the player's next unplayed game, found once in Start. A value of -1 means none is
	/// left, which swaps the play button for Reset.
	/// </summary>
	private int _nextGame = -1;
	private GUIStyle _roundStyle,_teamStyle,_scoreStyle, _pointsStyle;
	
	/// <summary>
	/// Tab labels. Index i is the group index used in the wc_team keys and in the game-number
	/// formula.
	/// </summary>
	private string[] group = {"A","B","C","D","E","F","G","H"};
	/// <summary>
	/// Game numbers of the selected group's six fixtures. Start and showGroup set them before the
	/// table is built.
	/// </summary>
	private int[] groupGameNos = new int[6];
	
	/// <summary>
	/// Column indexes into _points. TEAM holds the team's 1-based number within the group, so it
	/// travels with the row when rows are swapped during sorting and keeps each row tied to its
	/// team.
	/// </summary>
	private static int TEAM = 0;//home
	private static int PLAYED = 1;
	private static int WON = 2;
	private static int DRAW = 3;
	private static int LOST = 4;
	private static int GOAL_FOR = 5;
	private static int GOAL_AGAINST = 6;
	private static int GOAL_DIFF = 7;
	private static int POINTS = 8;
	
	
	/// <summary>
	/// One row per team and one column per constant above. Rows start in team-number order (row n-1
	/// is team n), which preparePointsTable relies on; after sorting, row 0 is the leader.
	/// </summary>
	private int[,] _points = new int[4,9];
	
	/// <summary>
	/// Flag textures keyed by team name. Hashtable.Add throws on a repeated key, so the four names
	/// in a group must differ.
	/// </summary>
	private Hashtable _flags;

	/// <summary>
	/// Names of teams 1–4 of the selected group, indexed by team number minus one, as OnGUI reads
	/// them through _points[i,TEAM]-1.
	/// </summary>
	private string[] teamNames;
	
	public Texture2D _homeButtonImage;
	private int groupIndex;

	void Start () {
		// Each group owns two game numbers in each block of 16: group g gets 2g+1 and 2g+2, then
		// the same plus 16 and plus 32. For group A (0) that is 1, 2, 17, 18, 33, 34; for group C
		// (2) it is 5, 6, 21, 22, 37, 38. Eight groups fill 48 games.
		groupGameNos[0] = groupIndex*2+1;groupGameNos[1] = groupIndex*2+2;
		groupGameNos[2] = 16 + groupIndex*2+1;groupGameNos[3] = 16 + groupIndex*2+2;
		groupGameNos[4] = 32 + groupIndex*2+1;groupGameNos[5] = 32 + groupIndex*2+2;
		for(int i=0;i<6;i++)
			print("groupGameNos:"+groupGameNos[i]);
			
		_rnd = new Random();
		
		// Must run before preparePointsTable, because it writes simulated scores for other teams'
		// games that the table then counts.
		_nextGame = getNextGame();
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


		
		// Seed the TEAM column with 1–4 so each row starts as its own team.
		_points[0,TEAM] = 1;
		_points[1,TEAM] = 2;
		_points[2,TEAM] = 3;
		_points[3,TEAM] = 4;
		
		// Runs while rows are still in team order, because it indexes rows by team number.
		preparePointsTable();
		teamNames = new string[4];
		teamNames[0] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"1");
		teamNames[1] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"2");
		teamNames[2] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"3");
		teamNames[3] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"4");

		_flags = new Hashtable();
		// Each flag is loaded from Resources by team name and stored under that same name, which
		// OnGUI reaches by resolving the game keys.
		_flags.Add(PlayerPrefs.GetString("wc_team"+group[groupIndex]+"1"),Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString("wc_team"+group[groupIndex]+"1")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team"+group[groupIndex]+"2"),Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString("wc_team"+group[groupIndex]+"2")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team"+group[groupIndex]+"3"),Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString("wc_team"+group[groupIndex]+"3")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team"+group[groupIndex]+"4"),Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString("wc_team"+group[groupIndex]+"4")) as Texture2D);
		
		_homeButtonImage = Resources.Load("Textures/home") as Texture2D;	
	}
	
	void Update () {
		
	}
	
	/// <summary>
	/// Same search as getNextGame, but only over the selected group's six games. It returns the
	/// first unplayed one with the player's team and simulates the unplayed ones before it.
	/// </summary>
	private int getNextGameOld(){
		print ("getNextGame");
		for(int i=0;i<6;i++){
			if(PlayerPrefs.GetInt("wc_game"+groupGameNos[i]+"_team1_goals") == -1
			   || PlayerPrefs.GetInt("wc_game"+groupGameNos[i]+"_team2_goals") == -1){
			   	// The game key holds a team key, such as a wc_team key ending in the team number,
			   	// so two lookups are needed to reach the team name.
			   	if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team1")).Equals(PlayerPrefs.GetString("wc_player_team"))
				|| PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team2")).Equals(PlayerPrefs.GetString("wc_player_team")))
			   		return groupGameNos[i];
				runNextGame(groupGameNos[i]);
			}
		}
		return -1;

	}
	/// <summary>
	/// Walks games 1 to 48 in order. An unplayed game (either score still -1) involving the
	/// player's team ends the search and is returned; any other unplayed game is simulated on the
	/// spot, so the rest of the draw keeps pace with the player. Returns -1 once every game has a
	/// score. PlayerPrefs.GetInt returns 0 for a missing key, so a game with no stored scores
	/// counts as played.
	/// </summary>
	private int getNextGame(){
		print ("getNextGame");
		for(int i=1;i<=48;i++){
			if(PlayerPrefs.GetInt("wc_game"+i+"_team1_goals") == -1
			   || PlayerPrefs.GetInt("wc_game"+i+"_team2_goals") == -1){
			   	if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team1")).Equals(PlayerPrefs.GetString("wc_player_team"))
				|| PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+i+"_team2")).Equals(PlayerPrefs.GetString("wc_player_team")))
			   		return i;
				// Only reached when neither side is the player's team.
				runNextGame(i);
			}
		}
		return -1;

	}
	/// <summary>
	/// Draws uniform numbers in [0,1] until one exceeds 0.7. A draw up to 0.35 adds a team1 goal,
	/// and one above 0.35 up to 0.7 adds a team2 goal. Each draw ends the game with chance 0.3,
	/// giving about 2.3 goals per game on average. Example: draws 0.10, 0.50, 0.20, 0.91 give 2–1.
	/// </summary>
	private void runNextGame(int i){
		print ("runNextGame");
		
		int team1Goals = 0;
		int team2Goals = 0;
		// Starting at 0.2 makes the loop body run at least once. This seed value is replaced
		// before any check, so it never counts as a goal.
		float prob =0.2f;
		while(prob<=0.7f){
			prob = UnityEngine.Random.Range(0f, 1f);
			if(prob<=0.35f)
				team1Goals++;
			if(prob>0.35f && prob <=0.7f)
				team2Goals++;
		}
		
		PlayerPrefs.SetInt("wc_game"+i+"_team1_goals",team1Goals);
		PlayerPrefs.SetInt("wc_game"+i+"_team2_goals",team2Goals);
	}
	
	/// <summary>
	/// Adds every played fixture of the selected group into _points, then sorts. A game counts as
	/// played when its team1 score is above -1. A win gives 3 points, a draw 1 each and a loss 0.
	/// Example: the team whose key ends in 2 beats the one ending in 4 by 2–0. Row 1 gets played,
	/// won, GF 2, GD +2 and 3 points; row 3 gets played, lost, GA 2 and GD -2.
	/// </summary>
	private void preparePointsTable(){
		print ("preparePointsTable");
		for(int i=0;i<6;i++){
			if(PlayerPrefs.GetInt("wc_game"+groupGameNos[i]+"_team1_goals")>-1){
				int team1_g = PlayerPrefs.GetInt("wc_game"+groupGameNos[i]+"_team1_goals");
				int team2_g = PlayerPrefs.GetInt("wc_game"+groupGameNos[i]+"_team2_goals");
				string team1 = PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team1");
				string team2 = PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team2");
 print("team "+team1+" vs team "+team2);
				// The last character of the team key is the team's number in the group. It must be
				// a digit from 1 to 4, or Parse throws or the row index falls outside _points.
				int n1 = int.Parse(team1.Substring(team1.Length-1,1));
				int n2 = int.Parse(team2.Substring(team2.Length-1,1));
 print("team "+n1+" vs team "+n2);
				
				_points[n1-1,PLAYED]++;
				_points[n2-1,PLAYED]++;
				
				_points[n1-1,GOAL_FOR]+= team1_g;
				_points[n2-1,GOAL_FOR]+= team2_g;
				_points[n1-1,GOAL_AGAINST]+= team2_g;
				_points[n2-1,GOAL_AGAINST]+= team1_g;
				
				// Recomputed from the running totals after each game, so the value is current
				// after the last one.
				_points[n1-1,GOAL_DIFF]= _points[n1-1,GOAL_FOR]-_points[n1-1,GOAL_AGAINST];
				_points[n2-1,GOAL_DIFF]= _points[n2-1,GOAL_FOR]-_points[n2-1,GOAL_AGAINST];
				
				if(team1_g > team2_g){
					_points[n1-1,WON]++;
					_points[n2-1,LOST]++;
					_points[n1-1,POINTS]+=3;
				}else if(team2_g > team1_g){
					_points[n2-1,WON]++;
					_points[n1-1,LOST]++;
					_points[n2-1,POINTS]+=3;
				}else{
					_points[n1-1,DRAW]++;
					_points[n2-1,DRAW]++;
					_points[n1-1,POINTS]++;
					_points[n2-1,POINTS]++;
				}
			}
		}
		
		sortPointsTable();
		print("after sortPointsTable");
	}
	
	/// <summary>
	/// Exchange sort into descending order. Each position j is compared with every later row and
	/// swapped whenever row j ranks lower, so the best remaining row ends at j. Example with points
	/// 3,6,1,4: j=0 gives 6,3,1,4; j=1 gives 6,4,1,3; j=2 gives 6,4,3,1.
	/// </summary>
	private void sortPointsTable(){
		print ("sortPointsTable");
		int max = _points.Length;
		max = 4;
		for(int j=0;j<=max-1;j++){
			for(int i=j+1;i<max;i++){
				if(comparePoints(j,i)<0){
					swapPoints(j,i);
				}
				
			}
		}
	}

	/// <summary>
	/// Swaps all nine columns, TEAM included, so each team's identity moves with its stats.
	/// </summary>
	private void swapPoints(int p1, int p2){

			int temp;
			//swap the row at index p1 with the row at index p2
			for(int j=0;j<9;j++){
				temp = _points[p1,j];
				_points[p1,j] = _points[p2,j];
				_points[p2,j] = temp;
			}
	
	}
	
	/// <summary>
	/// Returns -1 if row p1 ranks below p2, 1 if above, and 0 on a full tie. Rows are compared by
	/// points, then goal difference, then goals for, then games won.
	/// </summary>
	private int comparePoints(int p1, int p2){
			//check if the _points is less than the points of p2
			if(_points[p1,POINTS]<_points[p2,POINTS]){
				return -1;
			}
			else if(_points[p1,POINTS]>_points[p2,POINTS]){
				return 1;
			}else{
				//points is equal , so compare with the GD
				if(_points[p1,GOAL_DIFF]<_points[p2,GOAL_DIFF]){
					return -1;
				}else if(_points[p1,GOAL_DIFF]>_points[p2,GOAL_DIFF]){
					return 1;
				}else{
					//GD is equal , so compare with the GoalFor
					if(_points[p1,GOAL_FOR]<_points[p2,GOAL_FOR]){
						return -1;
					}else if(_points[p1,GOAL_FOR]>_points[p2,GOAL_FOR]){
						return 1;
					}else{
						//GoalFor is equal , so compare with the Won games
						if(_points[p1,WON]<_points[p2,WON]){
							return -1;
						}else if(_points[p1,WON]>_points[p2,WON]){
							return 1;
						}
					}
					return 0;
				}
                
            }
	}
	void OnGUI() {
		// Eight tabs sit in columns 2–9 of a 12-column strip, leaving room for the home button at
		// the left and play/reset at the right.
		for(int i=0;i<8;i++){
			
			if(GUI.Button (new Rect((2+i)*Screen.width/12f, Screen.height *0.01f, Screen.width/12f, Screen.height *0.08f), group[i])){
				showGroup(i);
			}
		}
		
		
		// Six fixture cards in a 3×2 grid, where i%3 picks the column and i/3 the row. For
		// example, card 4 sits in column 1 of row 1.
		for(int i=0;i<6;i++){
			int col = i%3;
			int row = i/3;
			GUI.Box(new Rect(Screen.width *(col*0.33f+0.04f), Screen.height *(0.1f+row*0.2f), Screen.width *0.25f, Screen.height *0.16f), string.Empty);
			GUI.Label(new Rect(Screen.width *(col*0.33f+0.04f), Screen.height *(0.1f+row*0.2f), Screen.width *0.25f, Screen.height *0.04f), "Game "+groupGameNos[i], _roundStyle);
			// The flag is found by resolving the game's team key to a name and looking that name
			// up in _flags.
			GUI.DrawTexture(new Rect(Screen.width *(col*0.33f+0.04f+0.01f), Screen.height *(0.1f+row*0.2f+0.05f), Screen.width *0.04f, Screen.height *0.04f), _flags[PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team1"))]as Texture2D);
			
			GUI.DrawTexture(new Rect(Screen.width *(col*0.33f+0.04f+0.01f), Screen.height *(0.1f+row*0.2f+0.05f+0.05f), Screen.width *0.04f, Screen.height *0.04f), _flags[PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team2"))]as Texture2D);
			
			// Marks the player's team with " - You".
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team1")).Equals(PlayerPrefs.GetString("wc_player_team")))
				GUI.Label(new Rect(Screen.width *(col*0.33f+0.04f+0.01f+0.05f), Screen.height *(0.1f+row*0.2f+0.05f), Screen.width *0.1f, Screen.height *0.04f), string.Empty+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team1"))+" - You", _teamStyle);
			else
				GUI.Label(new Rect(Screen.width *(col*0.33f+0.04f+0.01f+0.05f), Screen.height *(0.1f+row*0.2f+0.05f), Screen.width *0.1f, Screen.height *0.04f), string.Empty+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team1")), _teamStyle);
				
				
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team2")).Equals(PlayerPrefs.GetString("wc_player_team")))
				GUI.Label(new Rect(Screen.width *(col*0.33f+0.04f+0.01f+0.05f), Screen.height *(0.1f+row*0.2f+0.05f+0.05f), Screen.width *0.1f, Screen.height *0.04f), string.Empty+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team2"))+" - You", _teamStyle);
			else
				GUI.Label(new Rect(Screen.width *(col*0.33f+0.04f+0.01f+0.05f), Screen.height *(0.1f+row*0.2f+0.05f+0.05f), Screen.width *0.1f, Screen.height *0.04f), string.Empty+PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+groupGameNos[i]+"_team2")), _teamStyle);
				
			// A score appears only once it is set; -1 means the game is not yet played.
			if(PlayerPrefs.GetInt("wc_game"+groupGameNos[i]+"_team1_goals")>-1)
				GUI.Label(new Rect(Screen.width *(col*0.33f+0.04f+0.25f-0.05f), Screen.height *(0.1f+row*0.2f+0.05f), Screen.width *0.05f, Screen.height *0.04f), string.Empty+PlayerPrefs.GetInt("wc_game"+groupGameNos[i]+"_team1_goals"), _scoreStyle);
				
			if(PlayerPrefs.GetInt("wc_game"+groupGameNos[i]+"_team2_goals")>-1)
				GUI.Label(new Rect(Screen.width *(col*0.33f+0.04f+0.25f-0.05f), Screen.height *(0.1f+row*0.2f+0.05f+0.05f), Screen.width *0.05f, Screen.height *0.04f), string.Empty+PlayerPrefs.GetInt("wc_game"+groupGameNos[i]+"_team2_goals"), _scoreStyle);
			
		}
		
		GUI.Box(new Rect(Screen.width *0.0f, Screen.height *0.48f, Screen.width *1.0f, Screen.height *0.51f), string.Empty);
		
		GUI.Label(new Rect(Screen.width *0.00f, Screen.height *0.5f, Screen.width *0.2f, Screen.height *0.1f), "Teams", _roundStyle);
		GUI.Label(new Rect(Screen.width *0.2f, Screen.height *0.5f, Screen.width *0.1f, Screen.height *0.1f), "Played", _roundStyle);
		GUI.Label(new Rect(Screen.width *0.3f, Screen.height *0.5f, Screen.width *0.1f, Screen.height *0.1f), "Won", _roundStyle);
		GUI.Label(new Rect(Screen.width *0.4f, Screen.height *0.5f, Screen.width *0.1f, Screen.height *0.1f), "Draw", _roundStyle);
		GUI.Label(new Rect(Screen.width *0.5f, Screen.height *0.5f, Screen.width *0.1f, Screen.height *0.1f), "Lost", _roundStyle);
		GUI.Label(new Rect(Screen.width *0.6f, Screen.height *0.5f, Screen.width *0.1f, Screen.height *0.1f), "GF", _roundStyle);
		GUI.Label(new Rect(Screen.width *0.7f, Screen.height *0.5f, Screen.width *0.1f, Screen.height *0.1f), "GA", _roundStyle);
		GUI.Label(new Rect(Screen.width *0.8f, Screen.height *0.5f, Screen.width *0.1f, Screen.height *0.1f), "GD", _roundStyle);
		GUI.Label(new Rect(Screen.width *0.9f, Screen.height *0.5f, Screen.width *0.1f, Screen.height *0.1f), "Points", _roundStyle);

		// Rows are drawn in sorted order, and _points[i,TEAM]-1 maps each row back to its team's
		// name and flag.
		for(int i =0;i<4;i++){
			GUI.DrawTexture(new Rect(Screen.width *0.01f, Screen.height *(0.6f+i*0.1f+0.03f), Screen.width *0.04f, Screen.height *0.04f), _flags[teamNames[_points[i,TEAM]-1]]as Texture2D);
			
			if(teamNames[_points[i,TEAM]-1].Equals(PlayerPrefs.GetString("wc_player_team")))
				GUI.Label(new Rect(Screen.width *0.05f, Screen.height *(0.6f+i*0.1f), Screen.width *0.15f, Screen.height *0.1f), teamNames[_points[i,TEAM]-1]+" - You", _teamStyle);
			else
				GUI.Label(new Rect(Screen.width *0.05f, Screen.height *(0.6f+i*0.1f), Screen.width *0.15f, Screen.height *0.1f), teamNames[_points[i,TEAM]-1], _teamStyle);
				
			GUI.Label(new Rect(Screen.width *0.2f, Screen.height *(0.6f+i*0.1f), Screen.width *0.1f, Screen.height *0.1f), string.Empty+_points[i,PLAYED], _pointsStyle);
			GUI.Label(new Rect(Screen.width *0.3f, Screen.height *(0.6f+i*0.1f), Screen.width *0.1f, Screen.height *0.1f), string.Empty+_points[i,WON], _pointsStyle);
			GUI.Label(new Rect(Screen.width *0.4f, Screen.height *(0.6f+i*0.1f), Screen.width *0.1f, Screen.height *0.1f), string.Empty+_points[i,DRAW], _pointsStyle);
			GUI.Label(new Rect(Screen.width *0.5f, Screen.height *(0.6f+i*0.1f), Screen.width *0.1f, Screen.height *0.1f), string.Empty+_points[i,LOST], _pointsStyle);
			GUI.Label(new Rect(Screen.width *0.6f, Screen.height *(0.6f+i*0.1f), Screen.width *0.1f, Screen.height *0.1f), string.Empty+_points[i,GOAL_FOR], _pointsStyle);
			GUI.Label(new Rect(Screen.width *0.7f, Screen.height *(0.6f+i*0.1f), Screen.width *0.1f, Screen.height *0.1f), string.Empty+_points[i,GOAL_AGAINST], _pointsStyle);
			GUI.Label(new Rect(Screen.width *0.8f, Screen.height *(0.6f+i*0.1f), Screen.width *0.1f, Screen.height *0.1f), string.Empty+_points[i,GOAL_DIFF], _pointsStyle);
			GUI.Label(new Rect(Screen.width *0.9f, Screen.height *(0.6f+i*0.1f), Screen.width *0.1f, Screen.height *0.1f), string.Empty+_points[i,POINTS], _pointsStyle);
		}
		
		
		//the home button
		if(GUI.Button(new Rect(Screen.width * 0.01f, Screen.height *0.01f, Screen.height *0.1f, Screen.height *0.08f), _homeButtonImage)  ) {
			print("pause cliked");
			Application.LoadLevel("Main_Menu");
		}


		
		//the play button
		if(_nextGame>-1){
			// _nextGame is not recomputed when switching groups, so this button starts the
			// player's next game from the whole draw, whichever tab is shown.
			if(GUI.Button(new Rect(Screen.width * 0.99f-Screen.height *0.1f, Screen.height *0.01f, Screen.height *0.1f, Screen.height *0.08f), " > >")){
				startNextGame();
			}
		}else{
			if(GUI.Button(new Rect(Screen.width * 0.99f-Screen.height *0.1f, Screen.height *0.01f, Screen.height *0.1f, Screen.height *0.08f), "Reset")){
				resetLeague();
			}
		}

	}
	
	/// <summary>
	/// Clears isLeaguePreferencesPrepared and sets total_teams to 4 before loading the team
	/// selection scene.
	/// </summary>
	void resetLeague() {
		PlayerPrefs.SetInt("isLeaguePreferencesPrepared", 0);
		PlayerPrefs.SetInt("total_teams", 4);
		Application.LoadLevel("Team_Selection_Menu");

	}
	/// <summary>
	/// Seeds a four-team lg_ league: the player's team, four team names, then six fixtures covering
	/// every pair once. Each fixture stores team keys rather than names and -1 scores for unplayed.
	/// Finally it sets isPreferencesPrepared.
	/// </summary>
	void resetLeaguePreferences() {
		
PlayerPrefs.SetString("lg_player_team","Spain");

PlayerPrefs.SetString("lg_team1","Brazil");
PlayerPrefs.SetString("lg_team2", "Argentina");
PlayerPrefs.SetString("lg_team3", "Spain");
PlayerPrefs.SetString("lg_team4", "Italy");


	PlayerPrefs.SetString("lg_game1_team1","lg_team1");
	PlayerPrefs.SetString("lg_game1_team2","lg_team4");
	PlayerPrefs.SetInt("lg_game1_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game1_team2_goals",-1);

	PlayerPrefs.SetString("lg_game2_team1","lg_team2");
	PlayerPrefs.SetString("lg_game2_team2","lg_team3");
	PlayerPrefs.SetInt("lg_game2_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game2_team2_goals",-1);

	PlayerPrefs.SetString("lg_game3_team1","lg_team1");
	PlayerPrefs.SetString("lg_game3_team2","lg_team3");
	PlayerPrefs.SetInt("lg_game3_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game3_team2_goals",-1);

	PlayerPrefs.SetString("lg_game4_team1","lg_team2");
	PlayerPrefs.SetString("lg_game4_team2","lg_team4");
	PlayerPrefs.SetInt("lg_game4_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game4_team2_goals",-1);

	PlayerPrefs.SetString("lg_game5_team1","lg_team3");
	PlayerPrefs.SetString("lg_game5_team2","lg_team4");
	PlayerPrefs.SetInt("lg_game5_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game5_team2_goals",-1);
	
	PlayerPrefs.SetString("lg_game6_team1","lg_team1");
	PlayerPrefs.SetString("lg_game6_team2","lg_team2");
	PlayerPrefs.SetInt("lg_game6_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game6_team2_goals",-1);
	PlayerPrefs.SetInt("isPreferencesPrepared",1);
	}
	/// <summary>
	/// Passes the chosen fixture to the match scene through PlayerPrefs. game_code carries the
	/// game's key prefix, Local the player's team, and Visit whichever side of the fixture is not
	/// the player; then the match scene loads.
	/// </summary>
	void startNextGame() {
		PlayerPrefs.SetString("game_type", "worldcup");
		PlayerPrefs.SetString("game_code", "wc_game"+_nextGame);
		PlayerPrefs.SetInt("isExtraTime", 0);
		PlayerPrefs.SetInt("isWinnerRequired", 0);
	PlayerPrefs.SetString("Local",PlayerPrefs.GetString("wc_player_team"));

		if(PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+_nextGame+"_team1")).Equals(PlayerPrefs.GetString("wc_player_team")))
			PlayerPrefs.SetString("Visit",PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+_nextGame+"_team2")));
		else
			PlayerPrefs.SetString("Visit",PlayerPrefs.GetString(PlayerPrefs.GetString("wc_game"+_nextGame+"_team1")));
		Application.LoadLevel("Football_match");
	}
	
	/// <summary>
	/// Switches to the given group. Game numbers are set first because preparePointsTable reads
	/// them, and _points is recreated so rows are back in team order before results are added.
	/// Names and flags are then reloaded, with _flags cleared first so Add meets no old keys.
	/// </summary>
	void showGroup(int index) {
		
		groupIndex = index;
		
		groupGameNos[0] = groupIndex*2+1;groupGameNos[1] = groupIndex*2+2;
		groupGameNos[2] = 16 + groupIndex*2+1;groupGameNos[3] = 16 + groupIndex*2+2;
		groupGameNos[4] = 32 + groupIndex*2+1;groupGameNos[5] = 32 + groupIndex*2+2;
		
		
		_points = new int[4,9];
		
		_points[0,TEAM] = 1;
		_points[1,TEAM] = 2;
		_points[2,TEAM] = 3;
		_points[3,TEAM] = 4;
	
		preparePointsTable();
		teamNames[0] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"1");
		teamNames[1] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"2");
		teamNames[2] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"3");
		teamNames[3] = PlayerPrefs.GetString("wc_team"+group[groupIndex]+"4");

		_flags.Clear();
		
		_flags.Add(PlayerPrefs.GetString("wc_team"+group[groupIndex]+"1"),Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString("wc_team"+group[groupIndex]+"1")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team"+group[groupIndex]+"2"),Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString("wc_team"+group[groupIndex]+"2")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team"+group[groupIndex]+"3"),Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString("wc_team"+group[groupIndex]+"3")) as Texture2D);
		_flags.Add(PlayerPrefs.GetString("wc_team"+group[groupIndex]+"4"),Resources.Load("Textures/Teams/Flags/"+PlayerPrefs.GetString("wc_team"+group[groupIndex]+"4")) as Texture2D);
	}
}
