/*
 * Shows an eight-team, seven-game knockout bracket kept in PlayerPrefs and lets the player start
 * their next match. Each slot key, such as "ko_game5_team1", stores the name of another key, such
 * as "ko_team1" or "ko_game1_winner", and that second key stores the team name, so every name is
 * read with a nested GetString. On load, getNextGame walks games 1 to 7 in order. It simulates
 * each unplayed game without the player's team using runNextGame and stops at the first one that
 * includes it. OnGUI then redraws the bracket every frame from the stored keys, making only that
 * game's slot clickable, and startNextGame writes the match setup keys and loads the match scene.
 */
using UnityEngine;
using System.Collections;

public class KnockoutMenuScript : MonoBehaviour
{
    private UnityEngine.Random _rnd;
    private GUIStyle _roundStyle;
    private GUIStyle _teamStyle;
    private GUIStyle _scoreStyle;
    private GUIStyle _messageStyle;
    /// <summary>
    /// Index 1 to 7 of the game the player plays next, set once in Start. The value -1 means no
    /// game is left for the player, and OnGUI then swaps the top-right Next button for a Reset
    /// button.
    /// </summary>
    private int _nextGame = -1;
    /// <summary>
    /// Text of the modal message. While it is non-empty, checkMessage draws it and OnGUI draws
    /// nothing else.
    /// </summary>
    private string msg = string.Empty;
    /// <summary>
    /// Flag textures keyed by resolved team name and filled from the eight first-round slots only.
    /// Later rounds look up their winner names in this same table.
    /// </summary>
    private Hashtable _flags;
    public Texture2D _homeButtonImage;
    public Texture2D _nextButtonImage;

    // Use this for initialization
    void Start()
    {
        _rnd = new UnityEngine.Random();
        // Runs first in Start, so any games ahead of the player's that involve only other teams
        // are simulated, with their scores and winners saved, as soon as the menu opens.
        _nextGame = getNextGame();
        _roundStyle = new GUIStyle();
        _roundStyle.alignment = TextAnchor.UpperCenter;
        _roundStyle.fontStyle = FontStyle.Bold;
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
        _flags = new Hashtable();
        // The eight first-round names must be distinct, because Hashtable.Add throws on a
        // duplicate key. Each texture path is built from the team name, and a missing resource
        // comes back as null through the as cast.
        _flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game1_team1")), Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game1_team1"))) as Texture2D);
        _flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game1_team2")), Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game1_team2"))) as Texture2D);
        _flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game2_team1")), Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game2_team1"))) as Texture2D);
        _flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game2_team2")), Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game2_team2"))) as Texture2D);
        _flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game3_team1")), Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game3_team1"))) as Texture2D);
        _flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game3_team2")), Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game3_team2"))) as Texture2D);
        _flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game4_team1")), Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game4_team1"))) as Texture2D);
        _flags.Add(PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game4_team2")), Resources.Load("Textures/Teams/Flags/" + PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game4_team2"))) as Texture2D);
        // These loads replace any images assigned to the two public fields in the Inspector.
        _homeButtonImage = Resources.Load("Textures/arrow-left") as Texture2D;
        _nextButtonImage = Resources.Load("Textures/arrow-right") as Texture2D;
    }

    // Update is called once per frame
    void Update()
    {
        // Escape leaves the bracket and goes straight back to the main menu.
        if (Input.GetKeyDown(KeyCode.Escape) == true)
        {
            Application.LoadLevel("Main_Menu");
        }
    }

    /// <summary>
    /// Returns the first unplayed game that includes the player's team, simulating every unplayed
    /// game before it. A game counts as unplayed while either of its goal keys is -1. The 1-to-7
    /// order matters, because games 5 to 7 take their teams from earlier winner keys, which must be
    /// written first. For example, if the player is in game 3, games 1 and 2 are simulated, 3 is
    /// returned and game 4 stays unplayed. If no unplayed game has the player, all remaining games
    /// are simulated and -1 is returned.
    /// </summary>
    private int getNextGame()
    {
        print("getNextGame");
        for (int i = 1; i <= 7; i++)
        {
            if (PlayerPrefs.GetInt("ko_game" + i + "_team1_goals") == -1 || PlayerPrefs.GetInt("ko_game" + i + "_team2_goals") == -1)
            {
                // Compares resolved team names, not slot keys, against the player's team name.
                if (PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game" + i + "_team1")).Equals(PlayerPrefs.GetString("ko_player_team")) || PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game" + i + "_team2")).Equals(PlayerPrefs.GetString("ko_player_team")))
                {
                    return i;
                }
                // Reached only for games without the player, so each such game is decided by
                // simulation instead of being played.
                runNextGame(i, PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game" + i + "_team1")), PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game" + i + "_team2")));
            }
        }
        return -1;
    }

    /// <summary>
    /// Simulates game i from the two teams' "_Speed" floats and writes both goal counts and the
    /// winner's name. Each pass draws prob in [0, 1]. A draw up to the threshold 0.35 + 2 *
    /// (team1Speed - team2Speed) is a team 1 goal, a draw above the threshold and up to 0.7 is a
    /// team 2 goal, and a draw above 0.7 ends the loop. With equal speeds each draw is 35% team 1,
    /// 35% team 2 and 30% stop; with team 1 faster by 0.1 the threshold is 0.55, giving 55%, 15%
    /// and 30%.
    /// </summary>
    private void runNextGame(int i, string team1Name, string team2Name)
    {
        print("runNextGame");
        // PlayerPrefs.GetFloat returns 0 for a missing key, so a team without a stored speed is
        // treated as speed 0.
        float team1Speed = PlayerPrefs.GetFloat(team1Name + "_Speed");
        float team2Speed = PlayerPrefs.GetFloat(team2Name + "_Speed");
        int team1_goals = 0;
        int team2_goals = 0;
        // Starting at 0.2 only makes the while test pass, so at least one draw always happens.
        float prob = 0.2f;
        while (prob <= 0.7f)
        {
            prob = UnityEngine.Random.Range(0f, 1f);
            // A speed gap of 0.175 or more pushes the threshold to 0.7 or higher, so team 2 can no
            // longer score. A threshold above 0.7 also lets the draw that ends the loop count as a
            // team 1 goal, for example threshold 0.9 with a draw of 0.8. A gap below -0.175 makes
            // the threshold negative, so team 1 never scores.
            if (prob <= 0.35f + 2f * (team1Speed - team2Speed))
            {
                team1_goals++;
            }
            if (prob > 0.35f + 2f * (team1Speed - team2Speed) && prob <= 0.7f)
            {
                team2_goals++;
            }
        }
        // A tied score is never stored. The faster team gets one extra goal, and equal speeds fall
        // to a coin flip, so the two counts always differ afterwards; for example, 2-2 with speeds
        // 0.4 and 0.3 becomes 3-2.
        if (team1_goals == team2_goals)
        {
            if (team1Speed > team2Speed)
            {
                team1_goals++;
            }
            else if (team1Speed < team2Speed)
            {
                team2_goals++;
            }
            else
            {
                // Only equal speeds reach this flip, and a draw of exactly 0.5 goes to team 1.
                prob = UnityEngine.Random.Range(0f, 1f);
                if (prob <= 0.5f)
                {
                    team1_goals++;
                }
                else
                {
                    team2_goals++;
                }
            }
        }
        // Writing values other than -1 marks the game as played, so getNextGame skips it on later
        // calls and OnGUI starts showing its scores.
        PlayerPrefs.SetInt("ko_game" + i + "_team1_goals", team1_goals);
        PlayerPrefs.SetInt("ko_game" + i + "_team2_goals", team2_goals);
        // The winner is stored as a team name, not a key. Games 5 to 7 point their slots at these
        // "_winner" keys, which is how a winner advances to the next round.
        if (team1_goals > team2_goals)
        {
            PlayerPrefs.SetString("ko_game" + i + "_winner", PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game" + i + "_team1")));
        }
        else
        {
            PlayerPrefs.SetString("ko_game" + i + "_winner", PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game" + i + "_team2")));
        }
    }

    /// <summary>
    /// Draws the pending message as a square button 0.6 of the screen height on each side, centred
    /// horizontally and starting at 20% of the height. On 1920x1080 that is a 648-pixel square at x
    /// 636, y 216. Clicking it clears msg, which hides it from the next OnGUI pass. Returns true
    /// whenever a message is showing, so OnGUI can skip the rest of the bracket.
    /// </summary>
    private bool checkMessage()
    {
        if (msg != null && msg.Trim().Length > 0)
        {
            if (GUI.Button(new Rect((Screen.width - Screen.height * 0.6f) / 2f, Screen.height * 0.2f, Screen.height * 0.6f, Screen.height * 0.6f), msg, _messageStyle))
            {
                msg = string.Empty;
            }
            return true;
        }
        return false;
    }

    private void OnGUI()
    {
        // Returning here makes the message modal: no bracket buttons exist while it is shown, so
        // nothing behind it can be clicked.
        if (checkMessage())
        {
            return;
        }
        // Home button in the top-left corner. Both sides are sized from the screen height, so it
        // stays square on any aspect ratio.
        if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.01f, Screen.height * 0.1f, Screen.height * 0.1f), _homeButtonImage))
        {
            print("pause cliked");
            Application.LoadLevel("Main_Menu");
        }

        // First-round slots form a column at 2.5% of the width, spaced 0.2 of the height apart.
        // Each slot is 0.16 high and holds two team rows of 0.08. Only the slot of the player's
        // next game is a button; the others are plain boxes. These are drawn before the flags and
        // labels so that those appear on top.
        if (_nextGame == 1)
        {
            if (GUI.Button(new Rect(Screen.width * 0.025f, Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty))
            {
                startNextGame();
            }
        }
        else
        {
            GUI.Box(new Rect(Screen.width * 0.025f, Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty);
        }
        if (_nextGame == 2)
        {
            if (GUI.Button(new Rect(Screen.width * 0.025f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty))
            {
                startNextGame();
            }
        }
        else
        {
            GUI.Box(new Rect(Screen.width * 0.025f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty);
        }
        if (_nextGame == 3)
        {
            if (GUI.Button(new Rect(Screen.width * 0.025f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty))
            {
                startNextGame();
            }
        }
        else
        {
            GUI.Box(new Rect(Screen.width * 0.025f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty);
        }
        if (_nextGame == 4)
        {
            if (GUI.Button(new Rect(Screen.width * 0.025f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty))
            {
                startNextGame();
            }
        }
        else
        {
            GUI.Box(new Rect(Screen.width * 0.025f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty);
        }
        // Each flag sits 0.02 below the top of its team row and is looked up in _flags by resolved
        // team name.
        GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.22f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game1_team1"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.3f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game1_team2"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.420f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game2_team1"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.5f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game2_team2"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.62f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game3_team1"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.7f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game3_team2"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.820f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game4_team1"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.9f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game4_team2"))]);

        // checkPlayer appends " - You" to the player's team in the first round, while the later
        // rounds below print the plain name.
        GUI.Label(new Rect(Screen.width * 0.075f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.08f), checkPlayer("ko_game1_team1"), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.075f, Screen.height * 0.28f, Screen.width * 0.1f, Screen.height * 0.08f), checkPlayer("ko_game1_team2"), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.075f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.08f), checkPlayer("ko_game2_team1"), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.075f, Screen.height * 0.48f, Screen.width * 0.1f, Screen.height * 0.08f), checkPlayer("ko_game2_team2"), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.075f, Screen.height * 0.6f, Screen.width * 0.1f, Screen.height * 0.08f), checkPlayer("ko_game3_team1"), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.075f, Screen.height * 0.68f, Screen.width * 0.1f, Screen.height * 0.08f), checkPlayer("ko_game3_team2"), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.075f, Screen.height * 0.8f, Screen.width * 0.1f, Screen.height * 0.08f), checkPlayer("ko_game4_team1"), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.075f, Screen.height * 0.88f, Screen.width * 0.1f, Screen.height * 0.08f), checkPlayer("ko_game4_team2"), _teamStyle);

        // Scores are drawn only once a game is played, since an unplayed game stores -1 in both
        // goal keys.
        if (PlayerPrefs.GetInt("ko_game1_team1_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.185f, Screen.height * 0.2f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game1_team1_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game1_team2_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.185f, Screen.height * 0.28f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game1_team2_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game2_team1_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.185f, Screen.height * 0.4f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game2_team1_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game2_team2_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.185f, Screen.height * 0.48f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game2_team2_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game3_team1_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.185f, Screen.height * 0.6f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game3_team1_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game3_team2_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.185f, Screen.height * 0.68f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game3_team2_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game4_team1_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.185f, Screen.height * 0.8f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game4_team1_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game4_team2_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.185f, Screen.height * 0.88f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game4_team2_goals"), _scoreStyle);
        }

        // Semi-final slots at 27.5% of the width sit at 0.3 and 0.7 of the height, halfway between
        // the pairs of first-round slots that feed them.
        if (_nextGame == 5)
        {
            if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.3f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty))
            {
                startNextGame();
            }
        }
        else
        {
            GUI.Box(new Rect(Screen.width * 0.275f, Screen.height * 0.3f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty);
        }
        if (_nextGame == 6)
        {
            if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty))
            {
                startNextGame();
            }
        }
        else
        {
            GUI.Box(new Rect(Screen.width * 0.275f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty);
        }
        // These slots resolve through the winner keys of games 1 to 4, so their flags and names
        // follow whatever those games have written so far.
        GUI.DrawTexture(new Rect(Screen.width * 0.28f, Screen.height * 0.320f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game5_team1"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.28f, Screen.height * 0.40f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game5_team2"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.28f, Screen.height * 0.720f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game6_team1"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.28f, Screen.height * 0.800f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game6_team2"))]);
           
        GUI.Label(new Rect(Screen.width * 0.325f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.08f), PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game5_team1")), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.325f, Screen.height * 0.38f, Screen.width * 0.1f, Screen.height * 0.08f), PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game5_team2")), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.325f, Screen.height * 0.7f, Screen.width * 0.1f, Screen.height * 0.08f), PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game6_team1")), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.325f, Screen.height * 0.78f, Screen.width * 0.1f, Screen.height * 0.08f), PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game6_team2")), _teamStyle);

        if (PlayerPrefs.GetInt("ko_game5_team1_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.435f, Screen.height * 0.3f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game5_team1_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game5_team2_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.435f, Screen.height * 0.38f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game5_team2_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game6_team1_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.435f, Screen.height * 0.7f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game6_team1_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game6_team2_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.435f, Screen.height * 0.78f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game6_team2_goals"), _scoreStyle);
        }

        // The final sits alone at 52.5% of the width, at 0.5 of the height between the two
        // semi-final slots.
        if (_nextGame == 7)
        {
            if (GUI.Button(new Rect(Screen.width * 0.525f, Screen.height * 0.5f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty))
            {
                startNextGame();
            }
        }
        else
        {
            GUI.Box(new Rect(Screen.width * 0.525f, Screen.height * 0.5f, Screen.width * 0.2f, Screen.height * 0.16f), string.Empty);
        }
        GUI.DrawTexture(new Rect(Screen.width * 0.53f, Screen.height * 0.520f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game7_team1"))]);
        GUI.DrawTexture(new Rect(Screen.width * 0.53f, Screen.height * 0.60f, Screen.width * 0.04f, Screen.height * 0.04f), (Texture2D)_flags[PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game7_team2"))]);
        GUI.Label(new Rect(Screen.width * 0.575f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.height * 0.08f), PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game7_team1")), _teamStyle);
        GUI.Label(new Rect(Screen.width * 0.575f, Screen.height * 0.58f, Screen.width * 0.1f, Screen.height * 0.08f), PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game7_team2")), _teamStyle);

        if (PlayerPrefs.GetInt("ko_game7_team1_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.685f, Screen.height * 0.5f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game7_team1_goals"), _scoreStyle);
        }
        if (PlayerPrefs.GetInt("ko_game7_team2_goals") > -1)
        {
            GUI.Label(new Rect(Screen.width * 0.685f, Screen.height * 0.58f, Screen.width * 0.03f, Screen.height * 0.08f), string.Empty + PlayerPrefs.GetInt("ko_game7_team2_goals"), _scoreStyle);
        }
        // Shows whatever "ko_game7_winner" holds, to the right of the bracket.
        GUI.Label(new Rect(Screen.width * 0.775f, Screen.height * 0.5f, Screen.width * 0.2f, Screen.height * 0.16f), PlayerPrefs.GetString("ko_game7_winner"), _teamStyle);

        // While a game remains, a Next button in the top-right corner starts it, the same as
        // clicking the highlighted slot. Once _nextGame is -1, a Reset button takes its place.
        if (_nextGame > -1)
        {
            
            // The x position is 99% of the width minus the button's height-based size, which
            // mirrors the Home button's 1% margin on the right edge.
            if (GUI.Button(new Rect(Screen.width * 0.99f - Screen.height * 0.1f, Screen.height * 0.01f, Screen.height * 0.1f, Screen.height * 0.1f), _nextButtonImage))
            {
                startNextGame();
            }
        }
        else
        {
            if (GUI.Button(new Rect(Screen.width * 0.775f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.16f), "Reset"))
            {
                resetKnockout();
            }
        }
    }

    /// <summary>
    /// Resolves a slot key to its team name through the nested lookup and marks the player's own
    /// team.
    /// </summary>
    private string checkPlayer(string team)
    {
        string name = PlayerPrefs.GetString(PlayerPrefs.GetString(team));
        if (name.Equals(PlayerPrefs.GetString("ko_player_team")))
        {
            return name + " - You";
        }
        return name;
    }

    /// <summary>
    /// Refuses to start while CoinScript.checkMatchFee reports a positive shortfall for the
    /// player's team, and shows that amount in the modal message instead. Otherwise it writes the
    /// match setup keys: a knockout game that needs a winner, extra time reset to 0, a code naming
    /// this slot, the player's team as Local and the other slot's team as Visit.
    /// </summary>
    private void startNextGame()
    {
        if (CoinScript.checkMatchFee(PlayerPrefs.GetString("ko_player_team")) > 0)
        {
            msg = "Sorry, you need " + CoinScript.checkMatchFee(PlayerPrefs.GetString("ko_player_team")) + " more coins. Earn or buy coins from the store.";
            return;
        }
        PlayerPrefs.SetString("game_type", "knockout");
        // The code "ko_game" + _nextGame matches the prefix of this game's goal and winner keys,
        // for example "ko_game5" for the first semi-final.
        PlayerPrefs.SetString("game_code", "ko_game" + _nextGame);
        PlayerPrefs.SetInt("isExtraTime", 0);
        PlayerPrefs.SetInt("isWinnerRequired", 1);        
        PlayerPrefs.SetString("Local", PlayerPrefs.GetString("ko_player_team"));
        // Whichever slot does not hold the player's team supplies the opponent, so the player is
        // Local whatever the slot order.
        if (PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game" + _nextGame + "_team1")).Equals(PlayerPrefs.GetString("ko_player_team")))
        {
            PlayerPrefs.SetString("Visit", PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game" + _nextGame + "_team2")));
        }
        else
        {
            PlayerPrefs.SetString("Visit", PlayerPrefs.GetString(PlayerPrefs.GetString("ko_game" + _nextGame + "_team1")));
        }
        Application.LoadLevel("Football_match");
    }

    /// <summary>
    /// Clears the knockout-prepared flag and sets the team count to 8 before returning to team
    /// selection.
    /// </summary>
    private void resetKnockout()
    {
        PlayerPrefs.SetInt("isKnockoutPreferencesPrepared", 0);
        PlayerPrefs.SetInt("total_teams", 8);
        Application.LoadLevel("Team_Selection_Menu");
    }

    /// <summary>
    /// Writes a full default bracket. Eight team names go in ko_team1 to ko_team8, and ko_team9 to
    /// ko_team15 are emptied. First-round slots point at those team keys, later slots point at
    /// earlier games' winner keys, every goal key is set to -1 so all seven games count as
    /// unplayed, and every winner is cleared.
    /// </summary>
    private void resetKnockoutPreferences()
    {
        // The player's team also fills ko_team8, so in this default bracket the player meets
        // ko_team7's team in game 4.
        PlayerPrefs.SetString("ko_player_team", "USA");
        PlayerPrefs.SetString("ko_team1", "Brazil");
        PlayerPrefs.SetString("ko_team2", "Argentina");
        PlayerPrefs.SetString("ko_team3", "Spain");
        PlayerPrefs.SetString("ko_team4", "Italy");
        PlayerPrefs.SetString("ko_team5", "Croatia");
        PlayerPrefs.SetString("ko_team6", "Germany");
        PlayerPrefs.SetString("ko_team7", "Colombia");
        PlayerPrefs.SetString("ko_team8", "USA");
        PlayerPrefs.SetString("ko_team9", string.Empty);
        PlayerPrefs.SetString("ko_team10", string.Empty);
        PlayerPrefs.SetString("ko_team11", string.Empty);
        PlayerPrefs.SetString("ko_team12", string.Empty);
        PlayerPrefs.SetString("ko_team13", string.Empty);
        PlayerPrefs.SetString("ko_team14", string.Empty);
        PlayerPrefs.SetString("ko_team15", string.Empty);
        
        PlayerPrefs.SetString("ko_game1_team1", "ko_team1");
        PlayerPrefs.SetString("ko_game1_team2", "ko_team2");
        PlayerPrefs.SetInt("ko_game1_team1_goals", -1);
        PlayerPrefs.SetInt("ko_game1_team2_goals", -1);

        PlayerPrefs.SetString("ko_game2_team1", "ko_team3");
        PlayerPrefs.SetString("ko_game2_team2", "ko_team4");
        PlayerPrefs.SetInt("ko_game2_team1_goals", -1);
        PlayerPrefs.SetInt("ko_game2_team2_goals", -1);

        PlayerPrefs.SetString("ko_game3_team1", "ko_team5");
        PlayerPrefs.SetString("ko_game3_team2", "ko_team6");
        PlayerPrefs.SetInt("ko_game3_team1_goals", -1);
        PlayerPrefs.SetInt("ko_game3_team2_goals", -1);

        PlayerPrefs.SetString("ko_game4_team1", "ko_team7");
        PlayerPrefs.SetString("ko_game4_team2", "ko_team8");
        PlayerPrefs.SetInt("ko_game4_team1_goals", -1);
        PlayerPrefs.SetInt("ko_game4_team2_goals", -1);

        // These slots hold winner keys rather than team keys, so they resolve to real names only
        // after the matching game's winner key is written.
        PlayerPrefs.SetString("ko_game5_team1", "ko_game1_winner");
        PlayerPrefs.SetString("ko_game5_team2", "ko_game2_winner");
        PlayerPrefs.SetInt("ko_game5_team1_goals", -1);
        PlayerPrefs.SetInt("ko_game5_team2_goals", -1);

        PlayerPrefs.SetString("ko_game6_team1", "ko_game3_winner");
        PlayerPrefs.SetString("ko_game6_team2", "ko_game4_winner");
        PlayerPrefs.SetInt("ko_game6_team1_goals", -1);
        PlayerPrefs.SetInt("ko_game6_team2_goals", -1);

        PlayerPrefs.SetString("ko_game7_team1", "ko_game5_winner");
        PlayerPrefs.SetString("ko_game7_team2", "ko_game6_winner");
        PlayerPrefs.SetInt("ko_game7_team1_goals", -1);
        PlayerPrefs.SetInt("ko_game7_team2_goals", -1);

        PlayerPrefs.SetString("ko_game1_winner", string.Empty);
        PlayerPrefs.SetString("ko_game2_winner", string.Empty);
        PlayerPrefs.SetString("ko_game3_winner", string.Empty);
        PlayerPrefs.SetString("ko_game4_winner", string.Empty);
        PlayerPrefs.SetString("ko_game5_winner", string.Empty);
        PlayerPrefs.SetString("ko_game6_winner", string.Empty);
        PlayerPrefs.SetString("ko_game7_winner", string.Empty);

        PlayerPrefs.SetInt("isPreferencesPrepared", 1);
    }
}
