/*
 * Shows the end-of-match result screen and records the outcome. Start reads the teams, score, game
 * type and winner-required flag from PlayerPrefs, charges the match fee and, on a win, awards the
 * purse through CoinScript. It then writes the goals, and for knockout or world cup games the
 * winner, back under keys built from the stored game code. OnGUI and Update only read the fields
 * Start fills in, to draw the result panel and to go back to a menu chosen by game type.
 */
using UnityEngine;

public class MatchResult_Script : MonoBehaviour {

	private string localTeamName;
	private string visitingTeamName;
	/// <summary>
	/// Overwritten in Start from the "isWinnerRequired" preference; it decides whether a level
	/// score counts as a win and which world cup menu comes next.
	/// </summary>
	private bool _isWinnerRequired = true;
	private Texture2D localTeamImage;
	private Texture2D visitingTeamImage;
	private int scoreLocal;
	private int scoreVisiting;
	private GUIStyle teamNameStyle;
	private GUIStyle scoreStyle;
	private GUIStyle msgStyle;
	private GUIStyle teamImageStyle;
	private string message;
	public Texture2D homeButtonImage;
	public Texture2D _nextButtonImage;
	public GUIStyle homeButtonStyle;
	private string _gameType;
	private int _matchFee;
	private int _winnersPurse;

	private Texture2D coinTex; 

	void Start () 
	{
		
		localTeamName = PlayerPrefs.GetString("Local");
		visitingTeamName = PlayerPrefs.GetString("Visit");
		// Each flag texture is found by the team name itself, so a name with no matching asset
		// gives a null texture.
		localTeamImage = Resources.Load("Textures/Teams/Flags/"+localTeamName) as Texture2D;
		visitingTeamImage = Resources.Load("Textures/Teams/Flags/"+visitingTeamName) as Texture2D;
		
		scoreLocal = PlayerPrefs.GetInt("ScoreLocal");
		scoreVisiting = PlayerPrefs.GetInt("ScoreVisit");
		
		teamNameStyle = new GUIStyle();
		// Font size scales with screen height; at a height of 1080 pixels, 1080/20 gives 54.
		teamNameStyle.fontSize = Screen.height/20;
		teamNameStyle.fontStyle = FontStyle.Bold;
		teamNameStyle.alignment = TextAnchor.MiddleLeft;
		teamNameStyle.normal.textColor = Color.white;
		teamNameStyle.padding.left = 5;
		
		msgStyle = new GUIStyle();
		msgStyle.fontSize = Screen.height/20;
		msgStyle.fontStyle = FontStyle.Bold;
		msgStyle.alignment = TextAnchor.MiddleCenter;
		msgStyle.normal.textColor = Color.white;
		
		
		scoreStyle = new GUIStyle();
		scoreStyle.fontSize = Screen.height/20;
		scoreStyle.fontStyle = FontStyle.Bold;
		scoreStyle.alignment = TextAnchor.MiddleRight;
		scoreStyle.normal.textColor = Color.yellow;
		scoreStyle.padding.right = 5;
		
		_nextButtonImage = Resources.Load ("Textures/arrow-right") as Texture2D;
		coinTex = Resources.Load ("Textures/coins") as Texture2D;
		_gameType = PlayerPrefs.GetString("game_type");

		// Only "friendly" games skip the fee; every other game type, including an unrecognised
		// one, pays it.
		if (_gameType.Equals("friendly")) {

			_matchFee = 0;
			// The purse grows with the local grade and shrinks with the visiting grade; local
			// grade 3 against grade 2 gives (3 + 5 - 2) * 10 = 60 coins, and no fee is charged.
			_winnersPurse = (PlayerPrefs.GetInt(localTeamName+"_Grade") + 5 - PlayerPrefs.GetInt(visitingTeamName+"_Grade") ) * 10;
			
			CoinScript.payMatchFee(_matchFee);

		} else  {

			// The fee falls as the local grade rises; grade 3 gives (5 - 3) * 25 = 50, and the
			// purse then adds the same grade term, 50 + 60 = 110, so a win nets 60 coins.
			_matchFee = (5 - PlayerPrefs.GetInt(localTeamName+"_Grade"))*25;
			_winnersPurse = _matchFee + (PlayerPrefs.GetInt(localTeamName+"_Grade") + 5 - PlayerPrefs.GetInt(visitingTeamName+"_Grade") )*10;
			
			CoinScript.payMatchFee(_matchFee);
		}

		if(PlayerPrefs.GetInt("isWinnerRequired") == 1) {
			
			_isWinnerRequired = true;
			
		} else {
			
			_isWinnerRequired = false;
		}
	

		// A level score with a winner required is treated as a local win, so the purse is paid
		// exactly as for an outright win.
		if(scoreLocal == scoreVisiting) {
		
			if(_isWinnerRequired) {
				message = "You won the match in Penalty Shootout 3-2";
				CoinScript.awardMatchWinnerPurse(_winnersPurse);
			} else {
				message = "The match was a draw";
			}
		} else if(scoreLocal > scoreVisiting) {
			message = "You won the match";
			
			CoinScript.awardMatchWinnerPurse(_winnersPurse);
		} else {
			message = "You lost the match";
		}

		//=========== adding match result ==========================
	
		//=============Knockout Game Results ==================
		
		if(_gameType.Equals("knockout")) {

			// The teams are found through two lookups: the key game code plus "_team1" holds
			// another key, and that key holds the team name.
			string gameCode = PlayerPrefs.GetString("game_code");
			string team1 = PlayerPrefs.GetString(PlayerPrefs.GetString(gameCode + "_team1"));
			string team2 = PlayerPrefs.GetString(PlayerPrefs.GetString(gameCode + "_team2"));

			// Goals are stored by fixture slot, not by home or away, so when the local team is
			// team2 the two scores are written in swapped order.
			if(localTeamName.Equals(team1)) {
			
				PlayerPrefs.SetInt(gameCode + "_team1_goals", scoreLocal);
				PlayerPrefs.SetInt(gameCode + "_team2_goals", scoreVisiting);

				// With >= a level score names the local team as winner, in line with the penalty
				// win given to it above.
				if(scoreLocal >= scoreVisiting) {
				
					PlayerPrefs.SetString(gameCode + "_winner", localTeamName);
				} else {
					PlayerPrefs.SetString(gameCode + "_winner", visitingTeamName);
				}

			} else {
			
				PlayerPrefs.SetInt(gameCode + "_team2_goals", scoreLocal);
				PlayerPrefs.SetInt(gameCode + "_team1_goals", scoreVisiting);
				
				if(scoreLocal >= scoreVisiting) {
					
					PlayerPrefs.SetString(gameCode + "_winner", localTeamName);
				} else {
					PlayerPrefs.SetString(gameCode + "_winner", visitingTeamName);
				}
			}
		}
		 // ================= Knockout game results ends here =====================

		// ==================== League game results ========================
		
		 if(_gameType.Equals("league")) {

			string gameCode = PlayerPrefs.GetString("game_code");
			
			
			print ("team1 = "+ PlayerPrefs.GetString(PlayerPrefs.GetString(gameCode + "_team1")));
			string team1 = PlayerPrefs.GetString(PlayerPrefs.GetString(gameCode + "_team1"));
			string team2 = PlayerPrefs.GetString(PlayerPrefs.GetString(gameCode + "_team2"));

			// League fixtures keep only goals; no winner key is written.
			if(localTeamName.Equals(team1)) {

				PlayerPrefs.SetInt(gameCode + "_team1_goals", scoreLocal);
				PlayerPrefs.SetInt(gameCode + "_team2_goals", scoreVisiting);
			} else {

				PlayerPrefs.SetInt(gameCode + "_team2_goals", scoreLocal);
				PlayerPrefs.SetInt(gameCode + "_team1_goals", scoreVisiting);
			}
		}
		
		if(_gameType.Equals("worldcup")) {
			
			string gameCode = PlayerPrefs.GetString("game_code");
			
			
			print ("team1 = "+ PlayerPrefs.GetString(PlayerPrefs.GetString(gameCode + "_team1")));
			string team1 = PlayerPrefs.GetString(PlayerPrefs.GetString(gameCode + "_team1"));
			string team2 = PlayerPrefs.GetString(PlayerPrefs.GetString(gameCode + "_team2"));
			
			if(localTeamName.Equals(team1)) {
				
				PlayerPrefs.SetInt(gameCode + "_team1_goals", scoreLocal);
				PlayerPrefs.SetInt(gameCode + "_team2_goals", scoreVisiting);
			} else {
				
				PlayerPrefs.SetInt(gameCode + "_team2_goals", scoreLocal);
				PlayerPrefs.SetInt(gameCode + "_team1_goals", scoreVisiting);
			}

			// Only world cup knockout rounds, marked by the winner-required flag, record a winner;
			// group games store goals alone.
			if(_isWinnerRequired) {
			
				if(scoreLocal >= scoreVisiting) {
					
					PlayerPrefs.SetString(gameCode + "_winner", localTeamName);
				} else {
					PlayerPrefs.SetString(gameCode + "_winner", visitingTeamName);
				}
			}
		}
	}//========================== Start() ends here ====================
	
	void Update() {
		// The back key leads to the same screen as the next button in OnGUI, so both must be
		// changed together.
		if(Input.GetKeyDown(KeyCode.Escape)) {
			if(_gameType.Equals("knockout")) {
				Application.LoadLevel("Knockout_Menu");
			} else if(_gameType.Equals("league")) {
					Application.LoadLevel("League_Menu");
			} else if(_gameType.Equals("worldcup")) {
				if(_isWinnerRequired) {
					Application.LoadLevel("World_Cup_Knockout_Menu");
				} else {
					Application.LoadLevel("World_Cup_League_Menu");
				}
			} else {
				Application.LoadLevel("Main_Menu");
			}
		}
	}
	
void OnGUI()
{
		// A square button with sides of a tenth of the screen height, placed in the top-right
		// corner with a 1% margin.
		if(GUI.Button (new Rect (Screen.width*0.99f - Screen.height*0.1f, Screen.height*0.01f, Screen.height*0.1f, Screen.height*0.1f), _nextButtonImage)) {
			
			if(_gameType.Equals("knockout")) {
				Application.LoadLevel("Knockout_Menu");
			} else if(_gameType.Equals("league")) {
				Application.LoadLevel("League_Menu");
			} else if(_gameType.Equals("worldcup")) {
			
					if(_isWinnerRequired) {
						Application.LoadLevel("World_Cup_Knockout_Menu");
					} else {
						Application.LoadLevel("World_Cup_League_Menu");
					}
			} else {
				Application.LoadLevel("Main_Menu");
			}
		}
	

	// Every row below is placed inside this box, which covers the middle 60% of the width and 80%
	// of the height.
	GUI.Box(new Rect(Screen.width*(0.2f),Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.8f),string.Empty);
	
	
	GUI.DrawTexture(new Rect(Screen.width*0.21f, Screen.height*0.12f, Screen.width*(0.1f), Screen.height*(0.1f)), localTeamImage);
	GUI.DrawTexture(new Rect(Screen.width*0.21f, Screen.height*0.25f, Screen.width*(0.1f), Screen.height*(0.1f)), visitingTeamImage);
		
	GUI.Label(new Rect(Screen.width*0.32f,Screen.height*0.12f,Screen.width*(0.25f),Screen.height*(0.1f)),localTeamName+"", teamNameStyle);
	GUI.Label(new Rect(Screen.width*0.32f,Screen.height*0.25f,Screen.width*(0.25f),Screen.height*(0.1f)),visitingTeamName+"", teamNameStyle);

		GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.12f,Screen.width*(0.2f),Screen.height*(0.1f)),scoreLocal+"", scoreStyle);
		GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.25f,Screen.width*(0.2f),Screen.height*(0.1f)),scoreVisiting+"", scoreStyle);

		GUI.Label(new Rect(Screen.width*0.2f,Screen.height*0.4f,Screen.width*0.6f,Screen.height*(0.1f)),message+"",msgStyle);
	
		GUI.Label(new Rect(Screen.width*0.2f, Screen.height*0.5f, Screen.width*0.6f, Screen.height* (0.1f)), "Match Fees Paid : ", teamNameStyle);
		GUI.Label(new Rect(Screen.width*0.5f, Screen.height*0.5f, Screen.width*(0.2f), Screen.height* (0.1f)),_matchFee+"", scoreStyle );
		GUI.DrawTexture(new Rect(Screen.width*0.7f, Screen.height*0.5f, Screen.height*0.1f, Screen.height*0.1f), coinTex);
	
	// This matches the case in Start that awarded the purse, so the coins shown agree with the
	// coins paid out.
	if(scoreLocal > scoreVisiting || (scoreLocal == scoreVisiting && _isWinnerRequired)) {
		GUI.Label (new Rect(Screen.width*0.2f, Screen.height*0.6f, Screen.width*0.6f,Screen.height* (0.1f)), "Coins Won : ", teamNameStyle);	
		GUI.Label(new Rect(Screen.width*0.5f, Screen.height*0.6f, Screen.width*(0.2f), Screen.height* (0.1f)),_winnersPurse+"", scoreStyle );
		GUI.DrawTexture(new Rect(Screen.width*0.7f, Screen.height*0.6f, Screen.height*0.1f, Screen.height*0.1f), coinTex);
		
		GUI.Label(new Rect(Screen.width*0.2f, Screen.height*0.7f, Screen.width*0.6f, Screen.height* (0.1f)), "Net Coins Gained : ", teamNameStyle);
		// Net gain is the purse minus the fee already charged; for the grade-3 against grade-2
		// example above, 110 - 50 = 60.
		GUI.Label(new Rect(Screen.width*0.5f, Screen.height*0.7f, Screen.width*(0.2f), Screen.height* (0.1f)),(_winnersPurse - _matchFee)+"", scoreStyle );
		GUI.DrawTexture(new Rect(Screen.width*0.7f, Screen.height*0.7f, Screen.height*0.1f, Screen.height*0.1f), coinTex);
	} else {
		GUI.Label (new Rect(Screen.width*0.2f, Screen.height*0.6f, Screen.width*0.6f,Screen.height* (0.1f)), "Coins Won : ", teamNameStyle);	
		GUI.Label(new Rect(Screen.width*0.5f, Screen.height*0.6f, Screen.width*(0.2f), Screen.height* (0.1f)),0+"", scoreStyle );
		GUI.DrawTexture(new Rect(Screen.width*0.7f, Screen.height*0.6f, Screen.height*0.1f, Screen.height*0.1f), coinTex);
		
		// On a loss or a plain draw nothing is won, so the net paid is just the match fee.
		GUI.Label(new Rect(Screen.width*0.2f, Screen.height*0.7f, Screen.width*0.6f, Screen.height* (0.1f)), "Net Coins Paid : ", teamNameStyle);
		GUI.Label(new Rect(Screen.width*0.5f, Screen.height*0.7f, Screen.width*(0.2f), Screen.height* (0.1f)),(_matchFee)+"", scoreStyle );
		GUI.DrawTexture(new Rect(Screen.width*0.7f, Screen.height*0.7f, Screen.height*0.1f, Screen.height*0.1f), coinTex);
	}
}//================================= OnGUI() ends here =================



}
