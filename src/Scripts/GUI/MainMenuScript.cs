/*
 * Runs a main menu screen with Unity's immediate-mode GUI. Start builds text styles sized from the
 * screen height, reads saved progress flags from PlayerPrefs and loads a coin texture. Update
 * advances a timer that makes the four large mode buttons bob up and down together. OnGUI draws
 * the menu on every GUI event, and on a click it writes the chosen game type and team count to
 * PlayerPrefs before loading the next scene. The three *_old methods write fixed team ratings, a
 * knockout bracket and league fixtures into PlayerPrefs under keys built from team names.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour
{

public GUIStyle menuStyles;
/// <summary>
/// Shared by the coin icon button and the four large picture buttons in OnGUI.
/// </summary>
public GUIStyle buttonStyles;
/// <summary>
/// Built in Start, not assigned in the inspector; it styles the text labels drawn over the bottom
/// row of buttons.
/// </summary>
GUIStyle bottomButtonStyles;
public Font bannerFont;
/// <summary>
/// Built in Start from bannerFont, with a font size of one fifth of the screen height.
/// </summary>
GUIStyle bannerStyle;


/// <summary>
/// Images for the four large mode buttons, which are drawn left to right in quarter-width columns.
/// </summary>
public Texture2D warmUpTex;
public Texture2D quickKnockOutTex;
public Texture2D miniLeagueTex;
public Texture2D worldCupTex;

/// <summary>
/// Loaded in Start; the `as` cast gives null if the asset is missing or is not a Texture2D.
/// </summary>
Texture2D coinTex;
GUIStyle coinsLabelStyle;

int animFlag = 1;

/// <summary>
/// Copied from PlayerPrefs once in Start. A missing key reads as 0, so on a fresh install each
/// "&lt; 1" test in OnGUI sends the player to team selection first.
/// </summary>
int isKnockoutPreferencesPrepared;
int isLeaguePreferencesPrepared;
int isWorldCupPreferencesPrepared;
int isPreferencesPrepared;


/// <summary>
/// Holds 32 team names, written exactly as they appear in the PlayerPrefs key prefixes used by
/// preparePlayerSkillPreferences_old (for example "Korea Republic_Grade").
/// </summary>
string[] _teams;

private float animCounter;
/// <summary>
/// Vertical pixel offset added to the y of the large buttons; Update recomputes it every frame.
/// </summary>
private float animDelta;
/// <summary>
/// Seconds accumulated since this component started updating, used to drive the bobbing.
/// </summary>
private float time;

/// <summary>
/// Sizes are taken from Screen.height only here, so they stay fixed if the screen later changes
/// size. Example with a 1080-pixel-high screen: the coin label is (int)86.4 = 86, the banner 1080/5
/// = 216, and the bottom labels 1080/25 = 43 after integer division.
/// </summary>
void Start()
{	
	print("Main menu start");

	coinsLabelStyle = new GUIStyle();
	coinsLabelStyle.fontSize = (int)(Screen.height*0.08f);
	coinsLabelStyle.alignment = TextAnchor.MiddleLeft;
	coinsLabelStyle.normal.textColor = Color.yellow;
	coinsLabelStyle.padding.left = 2;
	
	bannerStyle = new GUIStyle();
	bannerStyle.font = bannerFont;
	bannerStyle.fontSize = Screen.height/5;
	bannerStyle.normal.textColor = Color.white;
	bannerStyle.alignment = TextAnchor.UpperCenter;
	bannerStyle.fontStyle = FontStyle.Bold;

	bottomButtonStyles = new GUIStyle();
	bottomButtonStyles.fontSize = Screen.height/25;
	bottomButtonStyles.normal.textColor = Color.white;
	bottomButtonStyles.alignment = TextAnchor.MiddleCenter;
	bottomButtonStyles.fontStyle = FontStyle.Bold;

	_teams = new string[] {"Algeria", "Argentina", "Australia", "Belgium", "Bosnia and Herzegovina", "Brazil", "Cameroon","Chile", "Colombia","Costa Rica","Croatia","Ivory Coast", "Ecuador", "England", "France", "Germany" ,"Ghana", "Greece","Honduras","Iran","Italy","Japan", "Korea Republic", "Mexico","Netherlands", "Nigeria", "Portugal", "Russia", "Spain", "Switzerland", "Uruguay","USA"};

	// GetInt with no default returns 0 for absent keys, and that 0 is what OnGUI treats as "not
	// prepared".
	isPreferencesPrepared = PlayerPrefs.GetInt("isPreferencesPrepared");
	isKnockoutPreferencesPrepared = PlayerPrefs.GetInt("isKnockoutPreferencesPrepared");
	isLeaguePreferencesPrepared = PlayerPrefs.GetInt("isLeaguePreferencesPrepared");
	isWorldCupPreferencesPrepared = PlayerPrefs.GetInt("isWorldCupPreferencesPrepared");
	// The path is relative to a Resources folder, with no file extension.
	coinTex = Resources.Load("Textures/coins") as Texture2D;

	// Only a starting value; the first Update overwrites it before it matters.
	animDelta = 0.0f;
}


/// <summary>
/// Writes four keys per team: "&lt;team&gt;_Grade" plus Speed, Strong and Control. The 32 teams
/// fall into four tiers of eight: grade 4 gets 0.9, grade 3 gets 0.95, grade 2 gets 1.0 and grade 1
/// gets 1.05. A smaller grade number therefore pairs with larger values, and all three floats
/// within a team are equal.
/// </summary>
private void preparePlayerSkillPreferences_old() {
	PlayerPrefs.SetInt("Algeria_Grade", 4);
	PlayerPrefs.SetFloat("Algeria_Speed", 0.9f);
	PlayerPrefs.SetFloat("Algeria_Strong", 0.9f);
	PlayerPrefs.SetFloat("Algeria_Control", 0.9f);
	PlayerPrefs.SetInt("Costa Rica_Grade", 4);
	PlayerPrefs.SetFloat("Costa Rica_Speed", 0.9f);
	PlayerPrefs.SetFloat("Costa Rica_Strong", 0.9f);
	PlayerPrefs.SetFloat("Costa Rica_Control", 0.9f);
	PlayerPrefs.SetInt("Ecuador_Grade", 4);
	PlayerPrefs.SetFloat("Ecuador_Speed", 0.9f);
	PlayerPrefs.SetFloat("Ecuador_Strong", 0.9f);
	PlayerPrefs.SetFloat("Ecuador_Control", 0.9f);
	PlayerPrefs.SetInt("Honduras_Grade", 4);
	PlayerPrefs.SetFloat("Honduras_Speed", 0.9f);
	PlayerPrefs.SetFloat("Honduras_Strong", 0.9f);
	PlayerPrefs.SetFloat("Honduras_Control", 0.9f);
	PlayerPrefs.SetInt("Iran_Grade", 4);
	PlayerPrefs.SetFloat("Iran_Speed", 0.9f);
	PlayerPrefs.SetFloat("Iran_Strong", 0.9f);
	PlayerPrefs.SetFloat("Iran_Control", 0.9f);
	PlayerPrefs.SetInt("Japan_Grade", 4);
	PlayerPrefs.SetFloat("Japan_Speed", 0.9f);
	PlayerPrefs.SetFloat("Japan_Strong", 0.9f);
	PlayerPrefs.SetFloat("Japan_Control", 0.9f);
	PlayerPrefs.SetInt("Nigeria_Grade", 4);
	PlayerPrefs.SetFloat("Nigeria_Speed", 0.9f);
	PlayerPrefs.SetFloat("Nigeria_Strong", 0.9f);
	PlayerPrefs.SetFloat("Nigeria_Control", 0.9f);
	PlayerPrefs.SetInt("USA_Grade", 4);
	PlayerPrefs.SetFloat("USA_Speed", 0.9f);
	PlayerPrefs.SetFloat("USA_Strong", 0.9f);
	PlayerPrefs.SetFloat("USA_Control", 0.9f);
	PlayerPrefs.SetInt("Australia_Grade", 3);
	PlayerPrefs.SetFloat("Australia_Speed", 0.95f);
	PlayerPrefs.SetFloat("Australia_Strong", 0.95f);
	PlayerPrefs.SetFloat("Australia_Control", 0.95f);
	PlayerPrefs.SetInt("Bosnia and Herzegovina_Grade", 3);
	PlayerPrefs.SetFloat("Bosnia and Herzegovina_Speed", 0.95f);
	PlayerPrefs.SetFloat("Bosnia and Herzegovina_Strong", 0.95f);
	PlayerPrefs.SetFloat("Bosnia and Herzegovina_Control", 0.95f);
	PlayerPrefs.SetInt("Cameroon_Grade", 3);
	PlayerPrefs.SetFloat("Cameroon_Speed", 0.95f);
	PlayerPrefs.SetFloat("Cameroon_Strong", 0.95f);
	PlayerPrefs.SetFloat("Cameroon_Control", 0.95f);
	PlayerPrefs.SetInt("Chile_Grade", 3);
	PlayerPrefs.SetFloat("Chile_Speed", 0.95f);
	PlayerPrefs.SetFloat("Chile_Strong", 0.95f);
	PlayerPrefs.SetFloat("Chile_Control", 0.95f);
	PlayerPrefs.SetInt("Ivory Coast_Grade", 3);
	PlayerPrefs.SetFloat("Ivory Coast_Speed", 0.95f);
	PlayerPrefs.SetFloat("Ivory Coast_Strong", 0.95f);
	PlayerPrefs.SetFloat("Ivory Coast_Control", 0.95f);
	PlayerPrefs.SetInt("Korea Republic_Grade", 3);
	PlayerPrefs.SetFloat("Korea Republic_Speed", 0.95f);
	PlayerPrefs.SetFloat("Korea Republic_Strong", 0.95f);
	PlayerPrefs.SetFloat("Korea Republic_Control", 0.95f);
	PlayerPrefs.SetInt("Greece_Grade", 3);
	PlayerPrefs.SetFloat("Greece_Speed", 0.95f);
	PlayerPrefs.SetFloat("Greece_Strong", 0.95f);
	PlayerPrefs.SetFloat("Greece_Control", 0.95f);
	PlayerPrefs.SetInt("Ghana_Grade", 3);
	PlayerPrefs.SetFloat("Ghana_Speed", 0.95f);
	PlayerPrefs.SetFloat("Ghana_Strong", 0.95f);
	PlayerPrefs.SetFloat("Ghana_Control", 0.95f);
	PlayerPrefs.SetInt("Belgium_Grade", 2);
	PlayerPrefs.SetFloat("Belgium_Speed", 1.0f);
	PlayerPrefs.SetFloat("Belgium_Strong", 1.0f);
	PlayerPrefs.SetFloat("Belgium_Control", 1.0f);
	PlayerPrefs.SetInt("Colombia_Grade", 2);
	PlayerPrefs.SetFloat("Colombia_Speed", 1.0f);
	PlayerPrefs.SetFloat("Colombia_Strong", 1.0f);
	PlayerPrefs.SetFloat("Colombia_Control", 1.0f);
	PlayerPrefs.SetInt("Croatia_Grade", 2);
	PlayerPrefs.SetFloat("Croatia_Speed", 1.0f);
	PlayerPrefs.SetFloat("Croatia_Strong", 1.0f);
	PlayerPrefs.SetFloat("Croatia_Control", 1.0f);
	PlayerPrefs.SetInt("Netherlands_Grade", 2);
	PlayerPrefs.SetFloat("Netherlands_Speed", 1.0f);
	PlayerPrefs.SetFloat("Netherlands_Strong", 1.0f);
	PlayerPrefs.SetFloat("Netherlands_Control", 1.0f);
	PlayerPrefs.SetInt("Russia_Grade", 2);
	PlayerPrefs.SetFloat("Russia_Speed", 1.0f);
	PlayerPrefs.SetFloat("Russia_Strong", 1.0f);
	PlayerPrefs.SetFloat("Russia_Control", 1.0f);
	PlayerPrefs.SetInt("Uruguay_Grade", 2);
	PlayerPrefs.SetFloat("Uruguay_Speed", 1.0f);
	PlayerPrefs.SetFloat("Uruguay_Strong", 1.0f);
	PlayerPrefs.SetFloat("Uruguay_Control", 1.0f);
	PlayerPrefs.SetInt("Switzerland_Grade", 2);
	PlayerPrefs.SetFloat("Switzerland_Speed", 1.0f);
	PlayerPrefs.SetFloat("Switzerland_Strong", 1.0f);
	PlayerPrefs.SetFloat("Switzerland_Control", 1.0f);
	PlayerPrefs.SetInt("Mexico_Grade", 2);
	PlayerPrefs.SetFloat("Mexico_Speed", 1.0f);
	PlayerPrefs.SetFloat("Mexico_Strong", 1.0f);
	PlayerPrefs.SetFloat("Mexico_Control", 1.0f);
	PlayerPrefs.SetInt("Argentina_Grade", 1);
	PlayerPrefs.SetFloat("Argentina_Speed", 1.05f);
	PlayerPrefs.SetFloat("Argentina_Strong", 1.05f);
	PlayerPrefs.SetFloat("Argentina_Control", 1.05f);
	PlayerPrefs.SetInt("Brazil_Grade", 1);
	PlayerPrefs.SetFloat("Brazil_Speed", 1.05f);
	PlayerPrefs.SetFloat("Brazil_Strong", 1.05f);
	PlayerPrefs.SetFloat("Brazil_Control", 1.05f);
	PlayerPrefs.SetInt("England_Grade", 1);
	PlayerPrefs.SetFloat("England_Speed", 1.05f);
	PlayerPrefs.SetFloat("England_Strong", 1.05f);
	PlayerPrefs.SetFloat("England_Control", 1.05f);
	PlayerPrefs.SetInt("France_Grade", 1);
	PlayerPrefs.SetFloat("France_Speed", 1.05f);
	PlayerPrefs.SetFloat("France_Strong", 1.05f);
	PlayerPrefs.SetFloat("France_Control", 1.05f);
	PlayerPrefs.SetInt("Germany_Grade", 1);
	PlayerPrefs.SetFloat("Germany_Speed", 1.05f);
	PlayerPrefs.SetFloat("Germany_Strong", 1.05f);
	PlayerPrefs.SetFloat("Germany_Control", 1.05f);
	PlayerPrefs.SetInt("Italy_Grade", 1);
	PlayerPrefs.SetFloat("Italy_Speed", 1.05f);
	PlayerPrefs.SetFloat("Italy_Strong", 1.05f);
	PlayerPrefs.SetFloat("Italy_Control", 1.05f);
	PlayerPrefs.SetInt("Spain_Grade", 1);
	PlayerPrefs.SetFloat("Spain_Speed", 1.05f);
	PlayerPrefs.SetFloat("Spain_Strong", 1.05f);
	PlayerPrefs.SetFloat("Spain_Control", 1.05f);
	PlayerPrefs.SetInt("Portugal_Grade", 1);
	PlayerPrefs.SetFloat("Portugal_Speed", 1.05f);
	PlayerPrefs.SetFloat("Portugal_Strong", 1.05f);
	PlayerPrefs.SetFloat("Portugal_Control", 1.05f);

}

/// <summary>
/// Builds an eight-team single-elimination bracket in PlayerPrefs. Slots ko_team1 to ko_team8 hold
/// the entrants, and slots 9 to 15 start empty. Goal counts start at -1, a value no real score can
/// take. isPreferencesPrepared is set to 1 last, so the flag is only stored once every other key
/// has been written.
/// </summary>
private void prepareKnockoutPreferences_old() {
	// The player's team is also one of the eight entrants (ko_team8).
	PlayerPrefs.SetString ("ko_player_team","USA");
	PlayerPrefs.SetString ("ko_team1","Brazil");
	PlayerPrefs.SetString ("ko_team2","Argentina");
	PlayerPrefs.SetString ("ko_team3","Spain");
	PlayerPrefs.SetString ("ko_team4","Italy");
	PlayerPrefs.SetString ("ko_team5","Croatia");
	PlayerPrefs.SetString ("ko_team6","Germany");
	PlayerPrefs.SetString ("ko_team7","Colombia");
	PlayerPrefs.SetString ("ko_team8","USA");
	
	PlayerPrefs.SetString ("ko_team9","");
	PlayerPrefs.SetString ("ko_team10","");
	PlayerPrefs.SetString ("ko_team11","");
	PlayerPrefs.SetString ("ko_team12","");
	PlayerPrefs.SetString ("ko_team13","");
	PlayerPrefs.SetString ("ko_team14","");
	PlayerPrefs.SetString ("ko_team15","");
	
	// A game slot stores the name of another key, not a team name, so the team is found in two
	// steps: ko_game1_team1 gives "ko_team1", and ko_team1 gives "Brazil".
	PlayerPrefs.SetString ("ko_game1_team1","ko_team1");
	PlayerPrefs.SetString ("ko_game1_team2","ko_team2");
	PlayerPrefs.SetInt("ko_game1_team1_goals",-1);
	PlayerPrefs.SetInt("ko_game1_team2_goals",-1);
	
	PlayerPrefs.SetString ("ko_game2_team1","ko_team3");
	PlayerPrefs.SetString ("ko_game2_team2","ko_team4");
	PlayerPrefs.SetInt("ko_game2_team1_goals",-1);
	PlayerPrefs.SetInt("ko_game2_team2_goals",-1);
	
	PlayerPrefs.SetString ("ko_game3_team1","ko_team5");
	PlayerPrefs.SetString ("ko_game3_team2","ko_team6");
	PlayerPrefs.SetInt("ko_game3_team1_goals",-1);
	PlayerPrefs.SetInt("ko_game3_team2_goals",-1);
	
	PlayerPrefs.SetString ("ko_game4_team1","ko_team7");
	PlayerPrefs.SetString ("ko_game4_team2","ko_team8");
	PlayerPrefs.SetInt("ko_game4_team1_goals",-1);
	PlayerPrefs.SetInt("ko_game4_team2_goals",-1);
	
	// Games 5 and 6 take the winners of games 1–4, and game 7 (the final) takes the winners of 5
	// and 6. The winner keys are set to empty below until a result fills them.
	PlayerPrefs.SetString ("ko_game5_team1","ko_game1_winner");
	PlayerPrefs.SetString ("ko_game5_team2","ko_game2_winner");
	PlayerPrefs.SetInt("ko_game5_team1_goals",-1);
	PlayerPrefs.SetInt("ko_game5_team2_goals",-1);
	
	PlayerPrefs.SetString ("ko_game6_team1","ko_game3_winner");
	PlayerPrefs.SetString ("ko_game6_team2","ko_game4_winner");
	PlayerPrefs.SetInt("ko_game6_team1_goals",-1);
	PlayerPrefs.SetInt("ko_game6_team2_goals",-1);
	
	PlayerPrefs.SetString ("ko_game7_team1","ko_game5_winner");
	PlayerPrefs.SetString ("ko_game7_team2","ko_game6_winner");
	PlayerPrefs.SetInt("ko_game7_team1_goals",-1);
	PlayerPrefs.SetInt("ko_game7_team2_goals",-1);
	
	
	PlayerPrefs.SetString ("ko_game1_winner","");
	PlayerPrefs.SetString ("ko_game2_winner","");
	PlayerPrefs.SetString ("ko_game3_winner","");
	PlayerPrefs.SetString ("ko_game4_winner","");
	PlayerPrefs.SetString ("ko_game5_winner","");
	PlayerPrefs.SetString ("ko_game6_winner","");
	PlayerPrefs.SetString ("ko_game7_winner","");
	
	PlayerPrefs.SetInt("isPreferencesPrepared",1);
	
}

/// <summary>
/// Sets up a four-team league in which the six games cover every pair exactly once (4·3/2 = 6):
/// 1–4, 2–3, 1–3, 2–4, 3–4, 1–2. Game slots refer to team slots by key name, as in the knockout
/// data, and every goal count starts at -1. Unlike the knockout method, it stores no prepared flag.
/// </summary>
private void prepareLeaguePreferences_old() {
	// The player's team is also lg_team3.
	PlayerPrefs.SetString ("lg_player_team","Spain");
	PlayerPrefs.SetString ("lg_team1","Brazil");
	PlayerPrefs.SetString ("lg_team2","Argentina");
	PlayerPrefs.SetString ("lg_team3","Spain");
	PlayerPrefs.SetString ("lg_team4","Italy");
	
	PlayerPrefs.SetString ("lg_game1_team1","lg_team1");
	PlayerPrefs.SetString ("lg_game1_team2","lg_team4");
	PlayerPrefs.SetInt("lg_game1_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game1_team2_goals",-1);
	
	PlayerPrefs.SetString ("lg_game2_team1","lg_team2");
	PlayerPrefs.SetString ("lg_game2_team2","lg_team3");
	PlayerPrefs.SetInt("lg_game2_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game2_team2_goals",-1);
	
	PlayerPrefs.SetString ("lg_game3_team1","lg_team1");
	PlayerPrefs.SetString ("lg_game3_team2","lg_team3");
	PlayerPrefs.SetInt("lg_game3_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game3_team2_goals",-1);
	
	PlayerPrefs.SetString ("lg_game4_team1","lg_team2");
	PlayerPrefs.SetString ("lg_game4_team2","lg_team4");
	PlayerPrefs.SetInt("lg_game4_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game4_team2_goals",-1);
	
	PlayerPrefs.SetString ("lg_game5_team1","lg_team3");
	PlayerPrefs.SetString ("lg_game5_team2","lg_team4");
	PlayerPrefs.SetInt("lg_game5_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game5_team2_goals",-1);
	
	PlayerPrefs.SetString ("lg_game6_team1","lg_team1");
	PlayerPrefs.SetString ("lg_game6_team2","lg_team2");
	PlayerPrefs.SetInt("lg_game6_team1_goals",-1);
	PlayerPrefs.SetInt("lg_game6_team2_goals",-1);
}


void Update()
{
	// Lets the Escape key quit from this screen, in addition to the Exit button.
	if (Input.GetKeyDown(KeyCode.Escape))
		Application.Quit();
		
	time += Time.deltaTime;
	
    // Builds a triangle wave: time%4 lies in [0,4), and folding values above 2 gives a factor that
    // rises 0→2 and falls back to 0 every 4 seconds. animDelta then swings between 0 and 5% of the
    // screen height. Example: time 3.0 gives factor 3, folded to 1, so a 1080-pixel screen gets
    // 1080·0.05·1/2 = 27 px.
    float factor = time%4;
    if (factor>2) factor = 4-factor;
    animDelta = Screen.height*0.05f*factor/2.0f;
}

/// <summary>
/// Opens the default mail application through a mailto URL with the subject and body filled in.
/// </summary>
void SendEmail ()
{
	// Email variables
	string emailAddr = "me@example.com";
	// EscapeURL encodes spaces as '+', which a mailto body would show literally, so each '+' is
	// replaced with %20. A literal '+' in the source text is already encoded as %2B, so it is not
	// affected.
	string subject = WWW.EscapeURL("My Subject").Replace("+","%20");
	string body = WWW.EscapeURL("My Body\r\nFull of non-escaped chars").Replace("+","%20");
	 
	// Open the default mail application
	Application.OpenURL("mailto:" + emailAddr + "?subject=" + subject + "&body=" + body);
}

/// <summary>
/// Unity may call this several times per frame, once per GUI event. GUI.Button returns true only on
/// the event that completes a click, so each action below runs once per click.
/// </summary>
void OnGUI()
{
	// Sits in the top-left corner, and its width is tied to screen height rather than width.
	if(GUI.Button(new Rect(Screen.width*0.01f,Screen.height*0.01f,Screen.height*0.3f,Screen.height*0.1f),"Exit"))
	{
	print("quit cliked");
	Application.Quit();
	}


	// Read on every OnGUI call, so the displayed count follows the stored value without a scene
	// reload.
	int coins = PlayerPrefs.GetInt("coins");
	// The icon is a square 8% of the screen height on a side, placed with its right edge on the
	// horizontal centre. The number button starts at the centre, so icon and number sit side by
	// side. Both lead to the "Coins" scene.
	if(GUI.Button(new Rect(Screen.width*0.5f-Screen.height*0.08f,Screen.height*0.02f,Screen.height*0.08f,Screen.height*0.08f),coinTex,buttonStyles))
		Application.LoadLevel("Coins");
	if(GUI.Button(new Rect(Screen.width*0.50f,Screen.height*0.02f,Screen.width*0.20f-Screen.height*0.08f,Screen.height*0.08f),""+coins,coinsLabelStyle))
		Application.LoadLevel("Coins");

	// Each large button is a square a quarter of the screen width on a side, with its bottom edge
	// at 85% of the height plus animDelta, so all four bob together. Example at 1920×1080: the
	// side is 480 and y = 918 − 480 + animDelta, which ranges from 438 to 492.
	if(GUI.Button(new Rect(Screen.width*0f,Screen.height*0.85f-Screen.width*0.25f+animDelta,Screen.width*0.25f,Screen.width*0.25f),warmUpTex,buttonStyles)) {
		print("world cup clicked");
		// game_type and total_teams are written before LoadLevel so the team selection scene can
		// read which mode was picked and how many teams to choose: 2 here, 8 for knockout, 4 for
		// league and 1 for world cup.
		PlayerPrefs.SetString("game_type","friendly");
		PlayerPrefs.SetInt("total_teams",2);
		Application.LoadLevel("Team_Selection_Menu");
	}
	if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.85f-Screen.width*0.25f+animDelta,Screen.width*0.25f,Screen.width*0.25f),quickKnockOutTex,buttonStyles)) {
		print("Knockout_Menu clicked");
		// With no saved knockout progress, the player goes to team selection first. Otherwise the
		// knockout menu opens directly, using the flag read in Start.
		if(isKnockoutPreferencesPrepared<1) {
			PlayerPrefs.SetString("game_type","knockout");
			PlayerPrefs.SetInt("total_teams",8);
			Application.LoadLevel("Team_Selection_Menu");
		} else {
			Application.LoadLevel("Knockout_Menu");
		}
	}
	if(GUI.Button(new Rect(Screen.width*0.5f,Screen.height*0.85f-Screen.width*0.25f+animDelta,Screen.width*0.25f,Screen.width*0.25f),miniLeagueTex,buttonStyles)) {
		print("League_Menu clicked");
		if(isLeaguePreferencesPrepared<1) {
			PlayerPrefs.SetString("game_type","league");
			PlayerPrefs.SetInt("total_teams",4);
			Application.LoadLevel("Team_Selection_Menu");
		} else {
			Application.LoadLevel("League_Menu");
		}
	}
	if(GUI.Button(new Rect(Screen.width*0.75f,Screen.height*0.85f-Screen.width*0.25f+animDelta,Screen.width*0.25f,Screen.width*0.25f),worldCupTex,buttonStyles)) {
		// Same pattern as the other modes: team selection when the flag is below 1, otherwise
		// straight to the world cup league menu.
		if(isWorldCupPreferencesPrepared<1) {
			PlayerPrefs.SetString("game_type","worldcup");
			PlayerPrefs.SetInt("total_teams",1);
			Application.LoadLevel("Team_Selection_Menu");
		} else {
			Application.LoadLevel("World_Cup_League_Menu");
		}
	}	

	
	// The bottom row repeats the four large buttons' actions as text-less buttons, each with a
	// label drawn afterwards in the same rectangle so the text appears on top. Each is 20% of the
	// width, starting at 2.5%, 27.5%, 52.5% and 77.5%, which centres it in its quarter with a 2.5%
	// margin on each side.
	if(GUI.Button(new Rect(Screen.width*0.025f,Screen.height*0.9f,Screen.width*0.2f,Screen.height*0.08f),"")) {
		print("world cup clicked");
		PlayerPrefs.SetString("game_type","friendly");
		PlayerPrefs.SetInt("total_teams",2);
		Application.LoadLevel("Team_Selection_Menu");
	}
	// Drawn after the button so the text is not hidden; a GUI.Label does not take the click, so
	// the button underneath still receives it.
	GUI.Label(new Rect(Screen.width*0.025f,Screen.height*0.9f,Screen.width*0.2f,Screen.height*0.08f),"Friendly",bottomButtonStyles);
			

	// Uses the same flag test and destinations as the large knockout button above.
	if(GUI.Button(new Rect(Screen.width*0.275f,Screen.height*0.9f,Screen.width*0.2f,Screen.height*0.08f),"")) {
		print("Knockout_Menu clicked");
		if(isKnockoutPreferencesPrepared<1) {
			PlayerPrefs.SetString("game_type","knockout");
			PlayerPrefs.SetInt("total_teams",8);
			Application.LoadLevel("Team_Selection_Menu");
		} else {
			Application.LoadLevel("Knockout_Menu");
		}
	}
	GUI.Label(new Rect(Screen.width*0.275f,Screen.height*0.9f,Screen.width*0.2f,Screen.height*0.08f),"Knockout",bottomButtonStyles);

	// Uses the same flag test and destinations as the large league button above.
	if(GUI.Button(new Rect(Screen.width*0.525f,Screen.height*0.9f,Screen.width*0.2f,Screen.height*0.08f),"")) {
		print("League_Menu clicked");
		if(isLeaguePreferencesPrepared<1) {
			PlayerPrefs.SetString("game_type","league");
			PlayerPrefs.SetInt("total_teams",4);
			Application.LoadLevel("Team_Selection_Menu");
		} else {
			Application.LoadLevel("League_Menu");
		}
	}
	GUI.Label(new Rect(Screen.width*0.525f,Screen.height*0.9f,Screen.width*0.2f,Screen.height*0.08f),"League",bottomButtonStyles);

	// Uses the same flag test and destinations as the large world cup button above.
	if(GUI.Button(new Rect(Screen.width*0.775f,Screen.height*0.9f,Screen.width*0.2f,Screen.height*0.08f),"")) {
		print("world cup clicked");
		if(isWorldCupPreferencesPrepared<1) {
			PlayerPrefs.SetString("game_type","worldcup");
			PlayerPrefs.SetInt("total_teams",1);
			Application.LoadLevel("Team_Selection_Menu");
		} else {
			Application.LoadLevel("World_Cup_League_Menu");
		}
	}
	GUI.Label(new Rect(Screen.width*0.775f,Screen.height*0.9f,Screen.width*0.2f,Screen.height*0.08f),"World Cup",bottomButtonStyles);

}



}// Class
