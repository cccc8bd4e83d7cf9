using UnityEngine;
using System.Collections;

public class LeagueMenuScript : MonoBehaviour
{
	private string msg = string.Empty;

	private GUIStyle _roundStyle;
	private GUIStyle _teamStyle;
	private GUIStyle _scoreStyle;
	private GUIStyle _pointsStyle;
	private GUIStyle _messageStyle;

	private int[,] _points = new int[4,9];
	private static int TEAM = 0;
	private static int PLAYED = 1;
	private static int WON = 2;
	private static int DRAW = 3;
	private static int LOST = 4;
	private static int GOAL_FOR = 5;
	private static int GOAL_AGAINST = 6;
	private static int GOAL_DIFF = 7;
	private static int POINTS = 8;
	private string[] columns = {"Played","Won","Draw","Lost","GF","GA","GD","Points"};

	private int _nextGame = -1;

	private Hashtable _flags;
	private string[] teamNames;

	public Texture2D _homeButtonImage;
	public Texture2D _nextButtonImage;

	void Start ()
	{
		teamNames = new string[4];
		_flags = new Hashtable();
		for(int i=0;i<4;i++)
		{
			teamNames[i] = PlayerPrefs.GetString("lg_team"+(i+1));
			_flags.Add(teamNames[i],Resources.Load("Textures/Teams/Flags/" + teamNames[i]) as Texture2D);
			_points[i,TEAM] = i+1;
		}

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
		_pointsStyle.fontSize = Screen.height/20;

		preparePointsTable();

		_homeButtonImage = Resources.Load("Textures/arrow-left") as Texture2D;
		_nextButtonImage = Resources.Load("Textures/arrow-right") as Texture2D;
	}

	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("Main_Menu");
		}
	}

	private string getTeamName(string team)
	{
		return PlayerPrefs.GetString(PlayerPrefs.GetString(team));
	}

	private string checkPlayer(string teamName)
	{
		if(teamName.Equals(PlayerPrefs.GetString("lg_player_team")))
		{
			return teamName + " - You";
		}
		return teamName;
	}

	private int getNextGame()
	{
		print("getNextGame");
		for(int i = 1; i <= 6; i++)
		{
			if(PlayerPrefs.GetInt("lg_game"+i+"_team1_goals") == -1 || PlayerPrefs.GetInt("lg_game"+i+"_team2_goals") == -1)
			{
				if(getTeamName("lg_game"+i+"_team1").Equals(PlayerPrefs.GetString("lg_player_team")) || getTeamName("lg_game"+i+"_team2").Equals(PlayerPrefs.GetString("lg_player_team")))
				{
					return i;
				}
				runNextGame(i,getTeamName("lg_game"+i+"_team1"),getTeamName("lg_game"+i+"_team2"));
			}
		}
		return -1;
	}

	private void runNextGame(int i, string team1Name, string team2Name)
	{
		print("runNextGame");
		float gS1 = PlayerPrefs.GetFloat(team1Name + "_Speed");
		float gS2 = PlayerPrefs.GetFloat(team2Name + "_Speed");
		int team1G = 0;
		int team2G = 0;

		float k=0.2f;

		while(k <= 0.7f)
		{
			k = Random.Range(0,1f);
			if(k <= (0.35f + (2*(gS1-gS2))))
			{
				team1G++;
			}
			if(k > (0.35f + (2*(gS1-gS2))) && k <=0.7f)
			{
				team2G++;
			}
		}

		PlayerPrefs.SetInt("lg_game" + i +"_team1_goals",team1G);
		PlayerPrefs.SetInt("lg_game" + i +"_team2_goals",team2G);
	}

	private void preparePointsTable()
	{
		print("preparePointsTable");
		for(int j=1;j<=6;j++)
		{
			if(PlayerPrefs.GetInt("lg_game"+j+"_team1_goals")>-1)
			{
				int team1Goals = PlayerPrefs.GetInt("lg_game"+j+"_team1_goals");
				int team2Goals = PlayerPrefs.GetInt("lg_game"+j+"_team2_goals");

				string team1 = PlayerPrefs.GetString("lg_game"+j+"_team1");
				string team2 = PlayerPrefs.GetString("lg_game"+j+"_team2");
				int t1 = System.Int32.Parse(team1.Substring(team1.Length-1,1));
				int t2 = System.Int32.Parse(team2.Substring(team2.Length-1,1));
				_points[t1-1,PLAYED]++;
				_points[t2-1,PLAYED]++;
				_points[t1-1,GOAL_FOR]+= team1Goals;
				_points[t2-1,GOAL_FOR]+= team2Goals;
				_points[t1-1,GOAL_AGAINST]+= team2Goals;
				_points[t2-1,GOAL_AGAINST]+= team1Goals;

				_points[t1-1,GOAL_DIFF] = (_points[t1-1,GOAL_FOR] - _points[t1-1,GOAL_AGAINST]);
				_points[t2-1,GOAL_DIFF] = (_points[t2-1,GOAL_FOR] - _points[t2-1,GOAL_AGAINST]);
				if(team1Goals > team2Goals)
				{// team1 won
					_points[t1-1,WON]++;
					_points[t2-1,LOST]++;
					_points[t1-1,POINTS]+=3;
				} else if(team2Goals > team1Goals)
				{// team2 won
					_points[t2-1,WON]++;
					_points[t1-1,LOST]++;
					_points[t2-1,POINTS]+=3;
				}else
				{// draw
					_points[t1-1,DRAW]++;
					_points[t2-1,DRAW]++;
					_points[t1-1,POINTS]++;
					_points[t2-1,POINTS]++;
				}
			}
		}// done for 6 games

		sortPointsTable();
	}

	private void sortPointsTable()
	{
		for(int i=0;i<4;i++)
		{
			for(int j=i+1;j<4;j++)
			{
				if(comparePoints(i,j) < 0)
				{
					swapPoints(i,j);
				}
			}
		}
	}

	private void swapPoints(int p1,int p2)
	{
		int temp;
		for(int i=0;i<9;i++)
		{
			temp = _points[p1, i];
			_points[p1, i] = _points[p2, i];
			_points[p2, i] = temp;
		}
	}

	private int comparePoints(int p1, int p2)
	{
		int[] order = {POINTS, GOAL_DIFF, GOAL_FOR, WON};
		for(int i=0;i<order.Length;i++)
		{
			if(_points[p1,order[i]] != _points[p2,order[i]])
			{
				return _points[p1,order[i]] < _points[p2,order[i]] ? -1 : 1;
			}
		}
		return 0;
	}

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

	void OnGUI()
	{
		if(checkMessage())
		{return;}

		for(int i=0;i<6;i++)
		{
			int j = i % 3;
			int t = i / 3;
			string team1 = getTeamName("lg_game" + (i+1) + "_team1");
			string team2 = getTeamName("lg_game" + (i+1) + "_team2");

			if(_nextGame == i+1)
			{
				if(GUI.Button(new Rect(Screen.width*(j*0.33f+0.04f),Screen.height*(0.1f+(t*0.2f)),Screen.width*0.25f,Screen.height*0.16f),string.Empty))
				{
					startNextGame();
				}
			}else
			{
				GUI.Box(new Rect(Screen.width*(j*0.33f+0.04f),Screen.height*(0.1f+(t*0.2f)),Screen.width*0.25f,Screen.height*0.16f),string.Empty);
			}
			GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f),Screen.height*(0.1f+(t*0.2f)),Screen.width*0.25f,Screen.height*0.04f),"Game " + (i+1),_roundStyle);

			GUI.DrawTexture(new Rect(Screen.width*(j*0.33f+0.04f+0.01f),Screen.height*(0.1f+(t*0.2f)+0.05f),Screen.width*0.04f,Screen.height*0.04f), (Texture2D)_flags[team1]);
			GUI.DrawTexture(new Rect(Screen.width*(j*0.33f+0.04f+0.01f),Screen.height*(0.1f+(t*0.2f)+0.05f+0.05f),Screen.width*0.04f,Screen.height*0.04f), (Texture2D)_flags[team2]);

			GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f+0.01f+0.05f),Screen.height*(0.1f+(t*0.2f)+0.05f),Screen.width*0.1f,Screen.height*0.04f),checkPlayer(team1),_teamStyle);
			GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f+0.01f+0.05f),Screen.height*(0.1f+(t*0.2f)+0.05f+0.05f),Screen.width*0.1f,Screen.height*0.04f),checkPlayer(team2),_teamStyle);

			if(PlayerPrefs.GetInt("lg_game" + (i+1) + "_team1_goals")>-1)
			{
				GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f+0.25f-0.05f),Screen.height*(0.1f+(t*0.2f)+0.05f),Screen.width*0.05f,Screen.height*0.04f),string.Empty + PlayerPrefs.GetInt("lg_game" + (i+1) + "_team1_goals"),_scoreStyle);
				GUI.Label(new Rect(Screen.width*(j*0.33f+0.04f+0.25f-0.05f),Screen.height*(0.1f+(t*0.2f)+0.05f+0.05f),Screen.width*0.05f,Screen.height*0.04f),string.Empty + PlayerPrefs.GetInt("lg_game" + (i+1) + "_team2_goals"),_scoreStyle);
			}
		}

		GUI.Box(new Rect(Screen.width*(0),Screen.height*(0.48f),Screen.width*(1f),Screen.height*(0.51f)),string.Empty);

		GUI.Label(new Rect(Screen.width*(0),Screen.height*(0.5f),Screen.width*(0.2f),Screen.height*(0.1f)),"Teams",_roundStyle);
		for(int k=0;k<8;k++)
		{
			GUI.Label(new Rect(Screen.width*(0.2f+k*0.1f),Screen.height*(0.5f),Screen.width*(0.1f),Screen.height*(0.1f)),columns[k],_roundStyle);
		}

		for(int i=0;i<4;i++)
		{
			string teamName = teamNames[_points[i,TEAM]-1];
			GUI.DrawTexture(new Rect(Screen.width*(0.01f),Screen.height*(0.6f+(i*0.10f)+0.03f),Screen.width*0.04f,Screen.height*0.04f), (Texture2D)_flags[teamName]);
			GUI.Label(new Rect(Screen.width*(0.05f),Screen.height*(0.6f+(i*0.1f)),Screen.width*0.15f,Screen.height*0.1f),checkPlayer(teamName),_teamStyle);
			for(int k=0;k<8;k++)
			{
				GUI.Label(new Rect(Screen.width*(0.2f+k*0.1f),Screen.height*(0.6f+(i*0.1f)),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty + _points[i,k+1],_pointsStyle);
			}
		}

		if(GUI.Button(new Rect(Screen.width*(0.01f),Screen.height*(0.01f),Screen.height*(0.1f),Screen.height*(0.08f)),_homeButtonImage))
		{
			print("pause cliked");
			Application.LoadLevel("Main_Menu");
		}
		if(_nextGame>-1)
		{
			if(GUI.Button(new Rect(Screen.width*(0.99f)-Screen.height*(0.1f),Screen.height*(0.01f),Screen.height*(0.1f),Screen.height*(0.08f)),_nextButtonImage))
			{
				startNextGame();
			}
		}else
		{
			if(GUI.Button(new Rect(Screen.width*(0.99f)-Screen.height*(0.1f),Screen.height*(0.01f),Screen.height*(0.1f),Screen.height*(0.08f)),"Reset"))
			{
				resetLeague();
			}
		}
	}

	private void resetLeague()
	{
		PlayerPrefs.SetInt("isLeaguePreferencesPrepared",0);
		PlayerPrefs.SetInt("total_teams",4);

		Application.LoadLevel("Team_Selection_Menu");
	}

	private void startNextGame()
	{
		if(CoinScript.checkMatchFee(PlayerPrefs.GetString("lg_player_team"))>0)
		{
			msg = "Sorry, you need " + CoinScript.checkMatchFee(PlayerPrefs.GetString("lg_player_team")) + " more coins. Earn or buy coins from the store.";
			return;
		}
		PlayerPrefs.SetString("game_type","league");
		PlayerPrefs.SetString("game_code","lg_game" + _nextGame);
		PlayerPrefs.SetInt("isExtraTime",0);
		PlayerPrefs.SetInt("isWinnerRequired",0);
		PlayerPrefs.SetString("Local",PlayerPrefs.GetString("lg_player_team"));
		if(getTeamName("lg_game" + _nextGame + "_team1").Equals(PlayerPrefs.GetString("lg_player_team")))
		{
			PlayerPrefs.SetString("Visit",getTeamName("lg_game" + _nextGame + "_team2"));
		}else
		{
			PlayerPrefs.SetString("Visit",getTeamName("lg_game" + _nextGame + "_team1"));
		}

		Application.LoadLevel("Football_match");
	}
}
