/*
 * Runs a 32-team picking screen whose result is written to PlayerPrefs for a later scene. Start
 * loads textures, the team list and the game type and team count saved by an earlier menu. OnGUI
 * redraws the grid every frame: the first tile clicked becomes the player's team, later clicks add
 * opponents, and clicking a selected tile frees it. Once exactly maxTeamToSelect tiles are
 * selected, the next arrow calls the prepare method for the game type. That method charges a fee
 * through CoinScript, writes the fixtures and loads a scene, or sets msg so that OnGUI shows only
 * a dismissable notice.
 */
using UnityEngine;
using System.Collections;
public class TeamSelectionMenuScript : MonoBehaviour {

	/// <summary>
	/// Display names in grid order; an index here is also the index into status and the flag key.
	/// </summary>
	private string[]			_teams;
	/// <summary>
	/// Per-tile state indexed like _teams: 0 unselected, 1 opponent, 2 the player's own team.
	/// </summary>
	private int[]			    status;
	/// <summary>
	/// Maps each team name to its flag texture, filled once in Start.
	/// </summary>
	private Hashtable 			_flags;
	private GUIStyle			_teamStyle;
	/// <summary>
	/// Counts every tile whose status is above zero, the player's team included.
	/// </summary>
	private int					selectedTeamCount			= 0;
	private string				_gameType;
	public Texture2D			_homeButtonImage;
	public Texture2D			_nextButtonImage;
	private GUIStyle			_messageStyle;
	/// <summary>
	/// Index of the tile with status 2, or -1 while no team is the player's.
	/// </summary>
	private	int					playerTeamIndex			    = -1;
	/// <summary>
	/// Replaced in Start by the saved "total_teams" value, so the initial 8 is not used after Start
	/// runs.
	/// </summary>
	private int					maxTeamToSelect				= 8;
	/// <summary>
	/// When non-empty, checkMessage shows it instead of the grid until it is clicked.
	/// </summary>
	private string 				msg 						= string.Empty;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start(){
		_messageStyle				= new GUIStyle();
		_messageStyle.normal.background = Resources.Load("Textures/messageBG") as Texture2D;
		_messageStyle.alignment 	= TextAnchor.MiddleCenter;
		_messageStyle.fontStyle		= FontStyle.Bold;
		_messageStyle.normal.textColor    = Color.white;
		_messageStyle.padding.left		= 25;
		_messageStyle.padding.top		= 25;
		_messageStyle.padding.right		= 25;
		_messageStyle.padding.bottom	= 25;
		_messageStyle.wordWrap		= true;
		_messageStyle.font			= Resources.Load("Fonts/gamecuben") as Font;

		_homeButtonImage	= Resources.Load ("Textures/arrow-left") as Texture2D;
		_nextButtonImage	= Resources.Load ("Textures/arrow-right") as Texture2D;

		_gameType			= PlayerPrefs.GetString ("game_type");
		// Includes the player's own team, so a value of 4 means the player plus three opponents.
		maxTeamToSelect		= PlayerPrefs.GetInt ("total_teams");

		// Sized to the 32 names below; a longer team list would need a bigger array.
		status			    = new int[32];
		_teamStyle			= new GUIStyle();
		_teamStyle.alignment = TextAnchor.MiddleCenter;
		_teamStyle.fontStyle		= FontStyle.Bold;
		_teamStyle.normal.textColor    = Color.white;
		_teamStyle.padding.left = 5;
		_teams = new string[] {
				"Algeria", "Argentina", "Australia", "Belgium", "Bosnia and Herzegovina", "Brazil",
				"Cameroon", "Chile",
				"Colombia", "Costa Rica", "Croatia", "Ivory Coast",
				"Ecuador",  "England", "France",
				"Germany",  "Ghana", "Greece",
				"Honduras", "Iran", "Italy",
				"Japan", "Korea Republic",
				"Mexico",  "Netherlands",
				"Nigeria", "Portugal",
				"Russia",
				"Spain", "Switzerland",
				"Uruguay", "USA"
		};
		// Hashtable.Add throws on a repeated key, so names in _teams must stay distinct.
		_flags				= new Hashtable();
		for(int i=0;i<_teams.Length;i++) {
			_flags.Add(_teams[i], (Resources.Load ("Textures/Teams/Flags/"+_teams[i]) as Texture2D));
		}
	}//END of start method

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel ("Main_Menu");
		}
	}//END of Update method

	/// <summary>
	/// Checks the message.
	/// </summary>
	/// <returns><c>true</c>, if message was checked, <c>false</c> otherwise.</returns>
	private bool checkMessage(){
		// Whitespace-only text counts as no message.
		if(msg!=null && msg.Trim().Length>0){
			// A square with sides of 60% of the screen height, centred across the width; at
			// 1000x600 it is 360 wide and starts at x=320, y=120.
			if(GUI.Button (new Rect((Screen.width-Screen.height*0.6f)/2,Screen.height*0.2f, Screen.height*0.6f, Screen.height*0.6f), msg, _messageStyle)) {
				msg = string.Empty;
			}
			// Returning true lets OnGUI skip everything else, so the notice blocks the grid and
			// both arrows until it is dismissed.
			return true;
		}
		return false;
	}//END of checkMessage method

	/// <summary>
	/// Raises the GU event.
	/// </summary>
	void OnGUI(){
		float tW;
		float tH;
		float tMarginLeft;
		float tMarginTop;
		float tBd;
		float mWidth;
		float mHeight;
		float mMarginLeft;
		float mMarginTop;
		float mMarginBottom;
		float nMarginTop;
		float nMarginBottom;
		float nMarginLeft;
		GUIStyle style;

		if (checkMessage()) {
			return;
		}//Show message
		if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.01f, Screen.height * 0.1f, Screen.height * 0.1f), _homeButtonImage)) {
			Application.LoadLevel ("Main_Menu");			
		}
		string mText = "Choose your team";
		// The header counts down the remaining picks only after the player's own team is chosen.
		if (playerTeamIndex >= 0) {
			if (selectedTeamCount == maxTeamToSelect) {
				mText = "You are ready to go >>>>>>";
			} else {
				mText = "Select " + (maxTeamToSelect - selectedTeamCount) + " more teams as opponents";
			}
		}
		// The arrow is drawn only when the count matches exactly, so every prepare method can
		// assume playerTeamIndex is set and the full number of teams is selected.
		if (selectedTeamCount == maxTeamToSelect) {
			if (GUI.Button (new Rect (Screen.width * 0.99f - Screen.height * 0.1f, Screen.height * 0.01f, Screen.height * 0.1f, Screen.height * 0.1f), _nextButtonImage)) {
				// Any other game type string leaves the arrow with no effect.
				if (_gameType.Equals ("friendly")) {
					prepareFriendly ();
				} else if (_gameType.Equals ("knockout")) {
					prepareKnockOut ();
				} else if (_gameType.Equals ("league")) {
					prepareLeague ();
				} else if (_gameType.Equals ("worldcup")) {
					prepareWorldCup ();
				}
			}				
		}
		style 				= new GUIStyle ();
		style.alignment 	= TextAnchor.MiddleCenter;
		style.fontStyle		= FontStyle.Bold;
		// Screen.height/20 is integer division, so 610 pixels gives size 30.
		style.fontSize		= Screen.height/20;
		style.normal.textColor    = Color.yellow;
		GUI.Label (new Rect (Screen.width * 0.2f, Screen.height * 0.01f, Screen.width * 0.6f, Screen.height * 0.1f), mText, style);
		// Eight columns across the full width; Screen.width/8 is integer division before the float
		// assignment, so 1000 gives 125.
		tW			= Screen.width/8;
		// Four rows of 8 fill 80% of the height below the band reserved by tBd, which holds 32
		// tiles.
		tH			= (Screen.height*0.8f)/4;
		tMarginLeft	= tW*0.05f;//Left margin
		tMarginTop	= tH*0.05f;//Top margin
		tBd			= Screen.height*0.2f;
		// The flag takes half the inner tile width and sits centred: at tW=125 the margin is 6.25,
		// inner width 112.5, flag 56.25 wide starting at 34.375.
		mWidth		= 	(tW-(2*tMarginLeft))*0.5f;
		mHeight		= 	(tH-(2*tMarginTop))*0.5f;	
		mMarginLeft		= tMarginLeft+((tW-(2*tMarginLeft))*0.25f);

		// The flag starts 10% down the inner tile; at tH=160 that is 8+14.4=22.4, and with height
		// 72 it ends at 94.4.
		mMarginTop		= tMarginTop+((tH-(2*tMarginTop))*0.1f);
		mMarginBottom	= (tH-(2*tMarginTop))*0.4f;

		nMarginLeft	= tMarginLeft;
		// The name label begins where the flag ends and fills the last 40% of the inner height:
		// 8+160-16-57.6=94.4, running to 152.
		nMarginTop		= tMarginTop+tH-(2*tMarginTop)-mMarginBottom;
		nMarginBottom	= (tH-(2*tMarginTop))*0.4f;
		for(int j=0;j<(_teams.Length);j++) {
			// Row and column come from the index, so team j's position on screen follows its place
			// in _teams.
			int row		= j/8;
			int col		= j%8;
			string tName		= _teams[j];
			switch(status[j]) {
			case 0:
				// An empty GUIStyle makes the button invisible, so unselected tiles show only flag
				// and name, while selected ones below use the default button look as a highlight.
				if (GUI.Button (new Rect (col*tW+tMarginLeft, tBd+row*tH+tMarginTop, tW-(2*tMarginLeft), tH-(2*tMarginTop)), string.Empty, new GUIStyle())) {
					print(_teams[j]);
					// Clicks past the limit are ignored until a tile is freed.
					if(selectedTeamCount<maxTeamToSelect) {
						selectedTeamCount++;
						// Whichever tile is picked first while no team is the player's becomes the
						// player's team, including after the player's team was freed.
						if(playerTeamIndex<0){
							playerTeamIndex = j;
							status[j] = 2;
						}else{
							status[j] = 1;
						}					
					}
				}
				break;
			case 1:
				// Freeing an opponent lowers the count but leaves the player's team as it is.
				if (GUI.Button (new Rect (col*tW+tMarginLeft, tBd+row*tH+tMarginTop, tW-(2*tMarginLeft), tH-(2*tMarginTop)), string.Empty)) {
					print(_teams[j]);
					status[j] = 0;
					selectedTeamCount--;
				}
				break;
			case 2:
				// Only the display label changes; the flag lookup below still uses the plain name.
				tName = _teams[j] + " - You";
				if (GUI.Button (new Rect (col*tW+tMarginLeft, tBd+row*tH+tMarginTop, tW-(2*tMarginLeft), tH-(2*tMarginTop)), string.Empty)) {
					print(_teams[j]);
					status[j] = 0;
					selectedTeamCount--;
					// Other opponents stay selected, so the next unselected tile clicked becomes
					// the new player's team.
					playerTeamIndex = -1;
				}
				break;
			}
			// Flag and label are drawn after the button in each case, so they appear on top of it.
			GUI.DrawTexture (new Rect (col*tW+mMarginLeft, tBd+row*tH+mMarginTop, mWidth, mHeight), (Texture2D)_flags[_teams[j]]);
			GUI.Label(new Rect(col*tW+nMarginLeft, tBd+row*tH+nMarginTop, tW-(2*tMarginLeft), nMarginBottom), tName, _teamStyle);
		}
	}//END of OnGUI method

	/// <summary>
	/// Reshuffle the specified texts.
	/// </summary>
	/// <param name="texts">Texts.</param>
	private string[] reshuffle(string[] texts) {
		// Swaps each slot with a random slot at or after it, shuffling in place; the returned
		// array is the one passed in.
		for(int i=0; i<(texts.Length); i++) {
			string text		= texts[i];
			// The int overload of Random.Range excludes its upper bound, so randPos lies between i
			// and Length-1.
			int  randPos	= Random.Range(i, texts.Length);
			texts[i]		= texts[randPos];
			texts[randPos]	= text;
		}
		return texts;
	}//END of reshuffle method

	private void prepareFriendly(){
		// A zero result counts as paid; any other value is shown as the number of coins still
		// needed, calling the fee method again to build the text.
		if (CoinScript.payFriendlyMatchFee () == 0) {
			PlayerPrefs.SetString ("Local", _teams [playerTeamIndex]);
			// Only the first opponent in list order becomes the visitor, whatever the selection
			// order.
			for (int j = 0; j < _teams.Length; j++) {
				if (status [j] == 1) {
					PlayerPrefs.SetString ("Visit", _teams [j]);
					break;
				}
			}
			PlayerPrefs.SetString ("game_type", "friendly");
			PlayerPrefs.SetInt ("isExtraTime", 0);
			PlayerPrefs.SetInt ("isWinnerRequired", 0);
			Application.LoadLevel ("Football_match");	
		} else {
			msg = "Sorry, you need "+CoinScript.payFriendlyMatchFee()+" more coins. Earn or buy coins from the store.";
		}
	}

	private void prepareKnockOut(){
		// Fixtures are written only after the fee returns zero, so a refused payment leaves
		// earlier knockout keys unchanged.
		if (CoinScript.payKnockoutFee () == 0) {
			prepareKnockoutPreferences ();
			Application.LoadLevel ("Knockout_Menu");
		}else{
			msg = "Sorry, you need "+CoinScript.payKnockoutFee()+" more coins. Earn or buy coins from the store.";
		}
	}

	private void prepareLeague(){
		// Same pattern as the other game types: zero means paid, otherwise its value goes into
		// msg.
		if (CoinScript.payLeagueFee () == 0) {
			prepareLeaguePreferences ();
			Application.LoadLevel ("League_Menu");
		}else{
			msg = "Sorry, you need "+CoinScript.payLeagueFee()+" more coins. Earn or buy coins from the store.";
		}
	}

	private void prepareWorldCup(){
		// Same payment check; only the player's team from this screen is used by the world cup
		// setup below.
		if (CoinScript.payWorldCupFee () == 0) {
			prepareWorldCupPreferences ();
			Application.LoadLevel ("World_Cup_League_Menu");
		} else {
			msg = "Sorry, you need " + CoinScript.payWorldCupFee () + " more coins. Earn or buy coins from the store.";
		}
	}

	/// <summary>
	/// All Knockout game preferences are assigned here
	/// </summary>
	private void prepareKnockoutPreferences(){
		//Player's Team
		PlayerPrefs.SetString ("ko_player_team", _teams[playerTeamIndex]);
		//Assign team
		string tKey			= "ko_team";
		int teamCount		= 0;
		// Collects every selected tile, the player's team included, in list order; the exact-count
		// rule for the arrow means all slots get filled.
		string[] tKeys			= new string[maxTeamToSelect];
		for(int i=0;i<_teams.Length;i++) {
			if(status[i]>0){
				tKeys[teamCount]		= _teams[i];
				teamCount++;
				if(teamCount==maxTeamToSelect){
					break;
				}
			}
		}//END of outer for
		// Shuffling sets the bracket draw, so pairings do not follow the alphabetical order of
		// _teams.
		tKeys	= reshuffle (tKeys);
		for(int i=0;i<tKeys.Length;i++) {
			// Keys run from 1, giving ko_team1 to ko_teamN for N selected teams.
			PlayerPrefs.SetString (tKey+(i+1), tKeys [i]);
		}

		//Game 1
		PlayerPrefs.SetString ("ko_game1_team1", "ko_team1");
		// Game entries hold the key name of a team slot, not a team name, so a reader has to look
		// that key up in PlayerPrefs a second time.
		PlayerPrefs.SetString ("ko_game1_team2", "ko_team2");
		// Each goal count starts at -1, a value no real score takes.
		PlayerPrefs.SetInt ("ko_game1_team1_goals", -1);
		PlayerPrefs.SetInt ("ko_game1_team2_goals", -1);

		//Game 2
		PlayerPrefs.SetString ("ko_game2_team1", "ko_team3");
		PlayerPrefs.SetString ("ko_game2_team2", "ko_team4");
		PlayerPrefs.SetInt ("ko_game2_team1_goals", -1);
		PlayerPrefs.SetInt ("ko_game2_team2_goals", -1);

		//Game 3
		PlayerPrefs.SetString ("ko_game3_team1", "ko_team5");
		PlayerPrefs.SetString ("ko_game3_team2", "ko_team6");
		PlayerPrefs.SetInt ("ko_game3_team1_goals", -1);
		PlayerPrefs.SetInt ("ko_game3_team2_goals", -1);

		//Game 4
		PlayerPrefs.SetString ("ko_game4_team1", "ko_team7");
		PlayerPrefs.SetString ("ko_game4_team2", "ko_team8");
		PlayerPrefs.SetInt ("ko_game4_team1_goals", -1);
		PlayerPrefs.SetInt ("ko_game4_team2_goals", -1);

		//Game 5
		PlayerPrefs.SetString ("ko_game5_team1", "ko_game1_winner");
		// Games 5 and 6 take the winners of games 1 to 4, and game 7 takes the winners of 5 and 6,
		// so eight slots feed a three-round bracket.
		PlayerPrefs.SetString ("ko_game5_team2", "ko_game2_winner");
		PlayerPrefs.SetInt ("ko_game5_team1_goals", -1);
		PlayerPrefs.SetInt ("ko_game5_team2_goals", -1);

		//Game 6
		PlayerPrefs.SetString ("ko_game6_team1", "ko_game3_winner");
		PlayerPrefs.SetString ("ko_game6_team2", "ko_game4_winner");
		PlayerPrefs.SetInt ("ko_game6_team1_goals", -1);
		PlayerPrefs.SetInt ("ko_game6_team2_goals", -1);

		//Game 7
		PlayerPrefs.SetString ("ko_game7_team1", "ko_game5_winner");
		PlayerPrefs.SetString ("ko_game7_team2", "ko_game6_winner");
		PlayerPrefs.SetInt ("ko_game7_team1_goals", -1);
		PlayerPrefs.SetInt ("ko_game7_team2_goals", -1);

		//Winner
		PlayerPrefs.SetString ("ko_game1_winner", string.Empty);
		PlayerPrefs.SetString ("ko_game2_winner", string.Empty);
		PlayerPrefs.SetString ("ko_game3_winner", string.Empty);
		PlayerPrefs.SetString ("ko_game4_winner", string.Empty);
		PlayerPrefs.SetString ("ko_game5_winner", string.Empty);
		PlayerPrefs.SetString ("ko_game6_winner", string.Empty);
		PlayerPrefs.SetString ("ko_game7_winner", string.Empty);
	
		//Flag
		PlayerPrefs.SetInt ("isKnockoutPreferencesPrepared", 1);
	}//END of prepareKnockoutPreferences method

	/// <summary>
	/// All league game preferences are assigned here
	/// </summary>
	private void prepareLeaguePreferences(){
		//Player's Team
		PlayerPrefs.SetString ("lg_player_team", _teams[playerTeamIndex]);
		//Assign team
		string tKey			= "lg_team";
		int teamCount		= 0;
		// Slots and shuffle work as in the knockout setup, writing lg_team1 onward.
		string[] tKeys			= new string[maxTeamToSelect];
		for(int i=0;i<_teams.Length;i++) {
			if(status[i]>0){
				tKeys[teamCount]		= _teams[i];
				teamCount++;
				if(teamCount==maxTeamToSelect){
					break;
				}
			}
		}//END of outer for
		tKeys	= reshuffle (tKeys);
		for(int i=0;i<tKeys.Length;i++) {
			PlayerPrefs.SetString (tKey+(i+1), tKeys [i]);
		}
		//Game 1
		PlayerPrefs.SetString ("lg_game1_team1", "lg_team1");
		// The six fixtures cover each pair of slots 1 to 4 exactly once: 1-4, 2-3, 1-3, 2-4, 3-4,
		// 1-2.
		PlayerPrefs.SetString ("lg_game1_team2", "lg_team4");
		PlayerPrefs.SetInt ("lg_game1_team1_goals", -1);
		PlayerPrefs.SetInt ("lg_game1_team2_goals", -1);
		//Game 2
		PlayerPrefs.SetString ("lg_game2_team1", "lg_team2");
		PlayerPrefs.SetString ("lg_game2_team2", "lg_team3");
		PlayerPrefs.SetInt ("lg_game2_team1_goals", -1);
		PlayerPrefs.SetInt ("lg_game2_team2_goals", -1);

		//Game 3
		PlayerPrefs.SetString ("lg_game3_team1", "lg_team1");
		PlayerPrefs.SetString ("lg_game3_team2", "lg_team3");
		PlayerPrefs.SetInt ("lg_game3_team1_goals", -1);
		PlayerPrefs.SetInt ("lg_game3_team2_goals", -1);
		//Game 4
		PlayerPrefs.SetString ("lg_game4_team1", "lg_team2");
		PlayerPrefs.SetString ("lg_game4_team2", "lg_team4");
		PlayerPrefs.SetInt ("lg_game4_team1_goals", -1);
		PlayerPrefs.SetInt ("lg_game4_team2_goals", -1);

		//Game 5
		PlayerPrefs.SetString ("lg_game5_team1", "lg_team3");
		PlayerPrefs.SetString ("lg_game5_team2", "lg_team4");
		PlayerPrefs.SetInt ("lg_game5_team1_goals", -1);
		PlayerPrefs.SetInt ("lg_game5_team2_goals", -1);
		//Game 6
		PlayerPrefs.SetString ("lg_game6_team1", "lg_team1");
		PlayerPrefs.SetString ("lg_game6_team2", "lg_team2");
		PlayerPrefs.SetInt ("lg_game6_team1_goals", -1);
		PlayerPrefs.SetInt ("lg_game6_team2_goals", -1);

		//Flag
		PlayerPrefs.SetInt ("isLeaguePreferencesPrepared", 1);
	}//END of prepareLeaguePreferences method


	private void prepareWorldCupPreferences() {
		//Player's Team
		PlayerPrefs.SetString ("wc_player_team", _teams[playerTeamIndex]);
		//Group A
		PlayerPrefs.SetString ("wc_teamA1", "Brazil");
		PlayerPrefs.SetString ("wc_teamA2", "Croatia");
		PlayerPrefs.SetString ("wc_teamA3", "Mexico");
		PlayerPrefs.SetString ("wc_teamA4", "Cameroon");
		//Group B
		PlayerPrefs.SetString ("wc_teamB1", "Spain");
		PlayerPrefs.SetString ("wc_teamB2", "Netherlands");
		PlayerPrefs.SetString ("wc_teamB3", "Chile");
		PlayerPrefs.SetString ("wc_teamB4", "Australia");
		//Group C
		PlayerPrefs.SetString ("wc_teamC1", "Colombia");
		PlayerPrefs.SetString ("wc_teamC2", "Greece");
		PlayerPrefs.SetString ("wc_teamC3", "Ivory Coast");
		PlayerPrefs.SetString ("wc_teamC4", "Japan");
		//Group D
		PlayerPrefs.SetString ("wc_teamD1", "Uruguay");
		PlayerPrefs.SetString ("wc_teamD2", "Costa Rica");
		PlayerPrefs.SetString ("wc_teamD3", "England");
		PlayerPrefs.SetString ("wc_teamD4", "Italy");
		//Group E
		PlayerPrefs.SetString ("wc_teamE1", "Switzerland");
		PlayerPrefs.SetString ("wc_teamE2", "Ecuador");
		PlayerPrefs.SetString ("wc_teamE3", "France");
		PlayerPrefs.SetString ("wc_teamE4", "Honduras");
		//Group F
		PlayerPrefs.SetString ("wc_teamF1", "Argentina");
		PlayerPrefs.SetString ("wc_teamF2", "Bosnia and Herzegovina");
		PlayerPrefs.SetString ("wc_teamF3", "Iran");
		PlayerPrefs.SetString ("wc_teamF4", "Nigeria");
		//Group G
		PlayerPrefs.SetString ("wc_teamG1", "Germany");
		PlayerPrefs.SetString ("wc_teamG2", "Portugal");
		PlayerPrefs.SetString ("wc_teamG3", "Ghana");
		PlayerPrefs.SetString ("wc_teamG4", "USA");
		//Group H
		PlayerPrefs.SetString ("wc_teamH1", "Belgium");
		PlayerPrefs.SetString ("wc_teamH2", "Algeria");
		PlayerPrefs.SetString ("wc_teamH3", "Russia");
		PlayerPrefs.SetString ("wc_teamH4", "Korea Republic");

		//Preliminaries
		string[] groups		= new string[]  { "A", "B", "C", "D", "E", "F", "G", "H" };
		int count 			= 0;
		//Match 1-16
		for (int i = 0; i < 8; i++) {
			count++;
			PlayerPrefs.SetString ("wc_game"+count+"_team1", "wc_team"+groups[i]+"1");
			PlayerPrefs.SetString ("wc_game"+count+"_team2", "wc_team"+groups[i]+"2");
			PlayerPrefs.SetInt ("wc_game"+count+"_team1_goals", -1);
			PlayerPrefs.SetInt ("wc_game"+count+"_team2_goals", -1);
			count++;
			PlayerPrefs.SetString ("wc_game"+count+"_team1", "wc_team"+groups[i]+"3");
			PlayerPrefs.SetString ("wc_game"+count+"_team2", "wc_team"+groups[i]+"4");
			PlayerPrefs.SetInt ("wc_game"+count+"_team1_goals", -1);
			PlayerPrefs.SetInt ("wc_game"+count+"_team2_goals", -1);
		}
		//Match 17-32
		for (int i = 0; i < 8; i++) {
			count++;
			PlayerPrefs.SetString ("wc_game"+count+"_team1", "wc_team"+groups[i]+"1");
			PlayerPrefs.SetString ("wc_game"+count+"_team2", "wc_team"+groups[i]+"3");
			PlayerPrefs.SetInt ("wc_game"+count+"_team1_goals", -1);
			PlayerPrefs.SetInt ("wc_game"+count+"_team2_goals", -1);
			count++;
			PlayerPrefs.SetString ("wc_game"+count+"_team1", "wc_team"+groups[i]+"4");
			PlayerPrefs.SetString ("wc_game"+count+"_team2", "wc_team"+groups[i]+"2");
			PlayerPrefs.SetInt ("wc_game"+count+"_team1_goals", -1);
			PlayerPrefs.SetInt ("wc_game"+count+"_team2_goals", -1);
		}
		//Match 33-48
		for (int i = 0; i < 8; i++) {
			count++;
			PlayerPrefs.SetString ("wc_game"+count+"_team1", "wc_team"+groups[i]+"4");
			PlayerPrefs.SetString ("wc_game"+count+"_team2", "wc_team"+groups[i]+"1");
			PlayerPrefs.SetInt ("wc_game"+count+"_team1_goals", -1);
			PlayerPrefs.SetInt ("wc_game"+count+"_team2_goals", -1);
			count++;
			PlayerPrefs.SetString ("wc_game"+count+"_team1", "wc_team"+groups[i]+"2");
			PlayerPrefs.SetString ("wc_game"+count+"_team2", "wc_team"+groups[i]+"3");
			PlayerPrefs.SetInt ("wc_game"+count+"_team1_goals", -1);
			PlayerPrefs.SetInt ("wc_game"+count+"_team2_goals", -1);
		}
		for (int i = 1; i <= 48; i++) {
			// Two lookups are needed because a game key holds a slot key such as wc_teamA1, and
			// that slot key holds the country name.
			print (i+". "+PlayerPrefs.GetString (PlayerPrefs.GetString("wc_game"+i+"_team1")) + " vs " + PlayerPrefs.GetString (PlayerPrefs.GetString("wc_game"+i+"_team2")));
		}

		PlayerPrefs.SetInt ("isWorldCupPreferencesPrepared", 1);
		//Pre-Quaterfinal
		PlayerPrefs.SetInt ("isWorldCupKnockoutPreferencesPrepared", 0);
	}//END of prepareWorldCupPreferences method
}//END of TeamSelectionMenuScript
