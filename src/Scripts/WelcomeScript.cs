/*
 * Seeds persistent game data the first time it runs, then routes the player to the Main_Menu
 * scene. Start checks a PlayerPrefs flag; on first run it writes grade and skill values for 32
 * teams, sets the flag and awards install coins through CoinScript. Every time it runs, Start
 * resets the shared "cheating" key to 0. OnGUI draws two invisible tap areas in the top corners;
 * once each has been tapped more than ten times, "cheating" is set to 1 before the menu loads.
 * Update requests the Main_Menu load on each frame and quits on Escape.
 */
using UnityEngine;

public class WelcomeScript : MonoBehaviour
{
    #region Field and Property

    public float countdown = 5.0f;

    /// <summary>
    /// Text for the centred dialog drawn by showMessageDialog; an empty or whitespace-only value
    /// keeps the dialog hidden.
    /// </summary>
    private string msg = string.Empty;

    /// <summary>
    /// Tap count for the top-left hidden area; it is never reset, so taps add up for the life of
    /// this component.
    /// </summary>
    private int _cheatCount1 = 0;

    /// <summary>
    /// Tap count for the top-right hidden area, paired with _cheatCount1 in the same unlock test.
    /// </summary>
    private int _cheatCount2 = 0;

    /// <summary>
    /// Style for the corner buttons, built in Start because GUIStyle objects are created at runtime
    /// here; a default GUIStyle has no background or text colour, so the buttons draw nothing but
    /// still take clicks.
    /// </summary>
    private GUIStyle _hiddenGUIStyle;

    #endregion

    #region MonoBehaviour API

    // Use this for initialization
    void Start()
    {
        _hiddenGUIStyle = new GUIStyle();

        // GetInt returns 0 for a missing key, so a fresh install reads 0 and enters this block;
        // after the flag is set to 1 the block is skipped on later runs.
        if (PlayerPrefs.GetInt("isPreferencesPrepared") < 1)
        {
            preparePlayerSkillPreferences();

            // The flag is written only after all team values are stored, so the seeding must
            // finish before this run counts as prepared.
            PlayerPrefs.SetInt("isPreferencesPrepared", 1);

            // Sits inside the first-run block, so the install coin award happens once per set of
            // saved preferences rather than on every launch.
            CoinScript.awardCoinsPostInstall();
        }

        // Cheat mode does not survive a restart: each time this component starts, the shared flag
        // goes back to 0 until both corners are tapped again.
        PlayerPrefs.SetInt("cheating", 0);
    }

    // Update is called once per frame

    void Update()
    {
        Application.LoadLevel("Main_Menu");

        // Quit the application if press Esc.

        if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
    }

    private void WindowFunction(int windowID)
    {

    }

    /// <summary>
    /// Unity may call OnGUI several times per frame, once per GUI event. A button returns true only
    /// on the event where the click lands, so each tap counts once.
    /// </summary>
    private void OnGUI()
    {

        // Layer 1

        if (GUI.Button(new Rect(0, 0, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, _hiddenGUIStyle))
        {
            // The unlock needs at least 11 taps on each corner, in any order. For example, 11 left
            // taps followed by 11 right taps unlock on the 11th right tap, because each button
            // checks both counters.
            _cheatCount1++;

            if (_cheatCount1 > 10 && _cheatCount2 > 10)
            {
                PlayerPrefs.SetInt("cheating", 1);

                Debug.Log("cheating = " + PlayerPrefs.GetInt("cheating"));

                Application.LoadLevel("Main_Menu");
            }
        }

        // Mirror of the left area: it starts at 70% of the screen width and runs to the right
        // edge. On a 1920x1080 screen it spans x 1344 to 1920 and y 0 to 108, and the left area
        // spans x 0 to 576.
        if (GUI.Button(new Rect(Screen.width * 0.7f, 0, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, _hiddenGUIStyle))
        {
            _cheatCount2++;

            if (_cheatCount1 > 10 && _cheatCount2 > 10)
            {
                PlayerPrefs.SetInt("cheating", 1);

                Debug.Log("cheating = " + PlayerPrefs.GetInt("cheating"));

                Application.LoadLevel("Main_Menu");
            }
        }

        // Called after the hidden buttons so the dialog is drawn on top of them.
        showMessageDialog();
    }

    private void showMessageDialog()
    {
        // The single & evaluates both sides, so the Trim call runs even when msg is null.
        if (msg != null & msg.Trim().Length > 0)
        {
            // Centred rectangle half the screen in each dimension. On a 1920x1080 screen it is
            // drawn at (480, 270) with a size of 960x540. The message text is the button label.
            if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f), msg))
            {
                // Clicking anywhere on the message dismisses it; the dialog stays hidden until msg
                // is set again.
                msg = string.Empty;
            }
        }
    }

    /// <summary>
    /// Writes four keys per team: "&lt;team&gt;_Grade" as an int, and "&lt;team&gt;_Speed",
    /// "&lt;team&gt;_Strong" and "&lt;team&gt;_Control" as floats. Readers must match these strings
    /// exactly, including the spaces in names such as "Costa Rica". There are four groups of eight
    /// teams, and all three skills in a group share one value.
    /// </summary>
    private void preparePlayerSkillPreferences()
    {
        // Algeria_Grade

        PlayerPrefs.SetInt("Algeria_Grade", 4);
        // Grade 4 uses 0.90, the lowest multiplier. Each step down in grade number adds 0.05:
        // grade 3 uses 0.95, grade 2 uses 1.00 and grade 1 uses 1.05.
        PlayerPrefs.SetFloat("Algeria_Speed", 0.90f);
        PlayerPrefs.SetFloat("Algeria_Strong", 0.90f);
        PlayerPrefs.SetFloat("Algeria_Control", 0.90f);

        // Ecuador_Grade

        PlayerPrefs.SetInt("Ecuador_Grade", 4);
        PlayerPrefs.SetFloat("Ecuador_Speed", 0.90f);
        PlayerPrefs.SetFloat("Ecuador_Strong", 0.90f);
        PlayerPrefs.SetFloat("Ecuador_Control", 0.90f);

        // Costa Rica_Grade

        PlayerPrefs.SetInt("Costa Rica_Grade", 4);
        PlayerPrefs.SetFloat("Costa Rica_Speed", 0.90f);
        PlayerPrefs.SetFloat("Costa Rica_Strong", 0.90f);
        PlayerPrefs.SetFloat("Costa Rica_Control", 0.90f);

        // Honduras_Grade

        PlayerPrefs.SetInt("Honduras_Grade", 4);
        PlayerPrefs.SetFloat("Honduras_Speed", 0.90f);
        PlayerPrefs.SetFloat("Honduras_Strong", 0.90f);
        PlayerPrefs.SetFloat("Honduras_Control", 0.90f);

        // Iran_Grade

        PlayerPrefs.SetInt("Iran_Grade", 4);
        PlayerPrefs.SetFloat("Iran_Speed", 0.90f);
        PlayerPrefs.SetFloat("Iran_Strong", 0.90f);
        PlayerPrefs.SetFloat("Iran_Control", 0.90f);

        // Japan_Grade

        PlayerPrefs.SetInt("Japan_Grade", 4);
        PlayerPrefs.SetFloat("Japan_Speed", 0.90f);
        PlayerPrefs.SetFloat("Japan_Strong", 0.90f);
        PlayerPrefs.SetFloat("Japan_Control", 0.90f);

        // Nigeria_Grade

        PlayerPrefs.SetInt("Nigeria_Grade", 4);
        PlayerPrefs.SetFloat("Nigeria_Speed", 0.90f);
        PlayerPrefs.SetFloat("Nigeria_Strong", 0.90f);
        PlayerPrefs.SetFloat("Nigeria_Control", 0.90f);

        // USA_Grade

        PlayerPrefs.SetInt("USA_Grade", 4);
        PlayerPrefs.SetFloat("USA_Speed", 0.90f);
        PlayerPrefs.SetFloat("USA_Strong", 0.90f);
        PlayerPrefs.SetFloat("USA_Control", 0.90f);

        /////////////////////////////////////////////////////////////////////////

        // Level 3

        // Australia_Grade

        PlayerPrefs.SetInt("Australia_Grade", 3);
        // Grade 3 teams get 0.95 for each skill.
        PlayerPrefs.SetFloat("Australia_Speed", 0.95f);
        PlayerPrefs.SetFloat("Australia_Strong", 0.95f);
        PlayerPrefs.SetFloat("Australia_Control", 0.95f);

        // Bosnia and Herzegovina_Grade

        PlayerPrefs.SetInt("Bosnia and Herzegovina_Grade", 3);
        PlayerPrefs.SetFloat("Bosnia and Herzegovina_Speed", 0.95f);
        PlayerPrefs.SetFloat("Bosnia and Herzegovina_Strong", 0.95f);
        PlayerPrefs.SetFloat("Bosnia and Herzegovina_Control", 0.95f);

        // Cameroon_Grade

        PlayerPrefs.SetInt("Cameroon_Grade", 3);
        PlayerPrefs.SetFloat("Cameroon_Speed", 0.95f);
        PlayerPrefs.SetFloat("Cameroon_Strong", 0.95f);
        PlayerPrefs.SetFloat("Cameroon_Control", 0.95f);


        // Chile_Grade

        PlayerPrefs.SetInt("Chile_Grade", 3);
        PlayerPrefs.SetFloat("Chile_Speed", 0.95f);
        PlayerPrefs.SetFloat("Chile_Strong", 0.95f);
        PlayerPrefs.SetFloat("Chile_Control", 0.95f);

        // Ivory Coast_Grade

        PlayerPrefs.SetInt("Ivory Coast_Grade", 3);
        PlayerPrefs.SetFloat("Ivory Coast_Speed", 0.95f);
        PlayerPrefs.SetFloat("Ivory Coast_Strong", 0.95f);
        PlayerPrefs.SetFloat("Ivory Coast_Control", 0.95f);

        // Korea Republic_Grade

        PlayerPrefs.SetInt("Korea Republic_Grade", 3);
        PlayerPrefs.SetFloat("Korea Republic_Speed", 0.95f);
        PlayerPrefs.SetFloat("Korea Republic_Strong", 0.95f);
        PlayerPrefs.SetFloat("Korea Republic_Control", 0.95f);

        // Greece_Grade

        PlayerPrefs.SetInt("Greece_Grade", 3);
        PlayerPrefs.SetFloat("Greece_Speed", 0.95f);
        PlayerPrefs.SetFloat("Greece_Strong", 0.95f);
        PlayerPrefs.SetFloat("Greece_Control", 0.95f);

        // Ghana_Grade

        PlayerPrefs.SetInt("Ghana_Grade", 3);
        PlayerPrefs.SetFloat("Ghana_Speed", 0.95f);
        PlayerPrefs.SetFloat("Ghana_Strong", 0.95f);
        PlayerPrefs.SetFloat("Ghana_Control", 0.95f);

        /////////////////////////////////////////////////////////////////////////

        // Level 2

        // Belgium_Grade

        PlayerPrefs.SetInt("Belgium_Grade", 2);
        // Grade 2 teams use 1.00, the midpoint between the lowest and highest skill values.
        PlayerPrefs.SetFloat("Belgium_Speed", 1.00f);
        PlayerPrefs.SetFloat("Belgium_Strong", 1.00f);
        PlayerPrefs.SetFloat("Belgium_Control", 1.00f);

        // Colombia_Grade

        PlayerPrefs.SetInt("Colombia_Grade", 2);
        PlayerPrefs.SetFloat("Colombia_Speed", 1.00f);
        PlayerPrefs.SetFloat("Colombia_Strong", 1.00f);
        PlayerPrefs.SetFloat("Colombia_Control", 1.00f);

        // Croatia_Grade

        PlayerPrefs.SetInt("Croatia_Grade", 2);
        PlayerPrefs.SetFloat("Croatia_Speed", 1.00f);
        PlayerPrefs.SetFloat("Croatia_Strong", 1.00f);
        PlayerPrefs.SetFloat("Croatia_Control", 1.00f);


        // Netherlands_Grade

        PlayerPrefs.SetInt("Netherlands_Grade", 2);
        PlayerPrefs.SetFloat("Netherlands_Speed", 1.00f);
        PlayerPrefs.SetFloat("Netherlands_Strong", 1.00f);
        PlayerPrefs.SetFloat("Netherlands_Control", 1.00f);

        // Russia_Grade

        PlayerPrefs.SetInt("Russia_Grade", 2);
        PlayerPrefs.SetFloat("Russia_Speed", 1.00f);
        PlayerPrefs.SetFloat("Russia_Strong", 1.00f);
        PlayerPrefs.SetFloat("Russia_Control", 1.00f);

        // Uruguay_Grade

        PlayerPrefs.SetInt("Uruguay_Grade", 2);
        PlayerPrefs.SetFloat("Uruguay_Speed", 1.00f);
        PlayerPrefs.SetFloat("Uruguay_Strong", 1.00f);
        PlayerPrefs.SetFloat("Uruguay_Control", 1.00f);

        // Switzerland_Grade

        PlayerPrefs.SetInt("Switzerland_Grade", 2);
        PlayerPrefs.SetFloat("Switzerland_Speed", 1.00f);
        PlayerPrefs.SetFloat("Switzerland_Strong", 1.00f);
        PlayerPrefs.SetFloat("Switzerland_Control", 1.00f);

        // Mexico_Grade

        PlayerPrefs.SetInt("Mexico_Grade", 2);
        PlayerPrefs.SetFloat("Mexico_Speed", 1.00f);
        PlayerPrefs.SetFloat("Mexico_Strong", 1.00f);
        PlayerPrefs.SetFloat("Mexico_Control", 1.00f);

        /////////////////////////////////////////////////////////////////////////

        // Level 1

        // Argentina_Grade

        PlayerPrefs.SetInt("Argentina_Grade", 1);
        // Grade 1 teams get the highest value, 1.05, for all three skills.
        PlayerPrefs.SetFloat("Argentina_Speed", 1.05f);
        PlayerPrefs.SetFloat("Argentina_Strong", 1.05f);
        PlayerPrefs.SetFloat("Argentina_Control", 1.05f);

        // Brazil_Grade

        PlayerPrefs.SetInt("Brazil_Grade", 1);
        PlayerPrefs.SetFloat("Brazil_Speed", 1.05f);
        PlayerPrefs.SetFloat("Brazil_Strong", 1.05f);
        PlayerPrefs.SetFloat("Brazil_Control", 1.05f);

        // England_Grade

        PlayerPrefs.SetInt("England_Grade", 1);
        PlayerPrefs.SetFloat("England_Speed", 1.05f);
        PlayerPrefs.SetFloat("England_Strong", 1.05f);
        PlayerPrefs.SetFloat("England_Control", 1.05f);

        // France_Grade

        PlayerPrefs.SetInt("France_Grade", 1);
        PlayerPrefs.SetFloat("France_Speed", 1.05f);
        PlayerPrefs.SetFloat("France_Strong", 1.05f);
        PlayerPrefs.SetFloat("France_Control", 1.05f);

        // Germany_Grade

        PlayerPrefs.SetInt("Germany_Grade", 1);
        PlayerPrefs.SetFloat("Germany_Speed", 1.05f);
        PlayerPrefs.SetFloat("Germany_Strong", 1.05f);
        PlayerPrefs.SetFloat("Germany_Control", 1.05f);

        // Italy_Grade

        PlayerPrefs.SetInt("Italy_Grade", 1);
        PlayerPrefs.SetFloat("Italy_Speed", 1.05f);
        PlayerPrefs.SetFloat("Italy_Strong", 1.05f);
        PlayerPrefs.SetFloat("Italy_Control", 1.05f);

        // Spain_Grade

        PlayerPrefs.SetInt("Spain_Grade", 1);
        PlayerPrefs.SetFloat("Spain_Speed", 1.05f);
        PlayerPrefs.SetFloat("Spain_Strong", 1.05f);
        PlayerPrefs.SetFloat("Spain_Control", 1.05f);

        // Portugal_Grade

        PlayerPrefs.SetInt("Portugal_Grade", 1);
        PlayerPrefs.SetFloat("Portugal_Speed", 1.05f);
        PlayerPrefs.SetFloat("Portugal_Strong", 1.05f);
        PlayerPrefs.SetFloat("Portugal_Control", 1.05f);
    }
    #endregion
}
