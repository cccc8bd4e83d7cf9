/*
 * Draws a coin store screen with Unity's immediate-mode GUI, sizing and placing everything as
 * fractions of the screen so the layout scales with resolution. Start builds the text styles and
 * loads the coin and arrow textures once. OnGUI then redraws every element on each GUI event and
 * reads the balance from PlayerPrefs each time, so any award shows at once. Escape and the
 * top-left button leave by loading named scenes.
 */
using UnityEngine;

public class StoreGUIScript : MonoBehaviour
{
	GUIStyle coinsLabelStyle;
	GUIStyle coinsDescStyle;
	Texture2D coinTex;
	public Texture2D _homeButtonImage;
	GUIStyle topCoinsLabelStyle;

	/// <summary>
	/// Gates the six purchase rows and their coin icons in OnGUI; when false, only the Invite and
	/// Share rows are laid out.
	/// </summary>
	private bool isInAppPurchaseEnabled = false;

	// Use this for initialization
	void Start()
	{
		topCoinsLabelStyle = new GUIStyle();
		// Sizes are computed once here, so a later resolution change keeps them. On a
		// 600-pixel-high screen this gives 48, matching the 0.08 height of the top coin icon.
		topCoinsLabelStyle.fontSize = (int)(Screen.height * 0.08f);
		topCoinsLabelStyle.alignment = TextAnchor.MiddleLeft;
		topCoinsLabelStyle.normal.textColor = Color.yellow;
		topCoinsLabelStyle.padding.left = 2;
		
		coinsLabelStyle = new GUIStyle ();
		// Integer division, for example 600 / 15 = 40; OnGUI also uses this value as the side of
		// each row's coin icon.
		coinsLabelStyle.fontSize = Screen.height / 15;
		coinsLabelStyle.alignment = TextAnchor.MiddleRight;
		coinsLabelStyle.normal.textColor = Color.yellow;
		coinsLabelStyle.padding.right = 2;

		coinsDescStyle = new GUIStyle ();
		coinsDescStyle.fontSize = Screen.height / 25;
		coinsDescStyle.alignment = TextAnchor.MiddleLeft;
		coinsDescStyle.normal.textColor = Color.white;

		coinTex = Resources.Load ("Textures/coins") as Texture2D;

		// Overwrites any value assigned to this public field before Start runs.
		_homeButtonImage = Resources.Load ("Textures/arrow-left") as Texture2D;
	}
	
	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape goes to the "Coins" scene, while the on-screen button goes to "Main_Menu".
			Application.LoadLevel("Coins");
		}
	}

	void OnGUI () {

		if(GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.01f, Screen.height * 0.1f, Screen.height * 0.1f), _homeButtonImage)) {
			print("pause cliked");
			Application.LoadLevel("Main_Menu");
		} 

		// GetInt returns 0 for a missing key, so a new player sees 0.
		int coins = PlayerPrefs.GetInt("coins");

		// The icon ends at the horizontal centre and the balance starts there; on 800x600 the icon
		// spans x 352 to 400.
		GUI.DrawTexture ( new Rect(Screen.width * 0.5f - Screen.height * 0.08f, Screen.height * 0.02f, Screen.height * 0.08f, Screen.height * 0.08f), coinTex);
		GUI.Label ( new Rect (Screen.width * 0.5f, Screen.height * 0.02f, Screen.width * 0.2f - Screen.height * 0.08f, Screen.height * 0.08f), "" + coins, topCoinsLabelStyle);

		GUI.Label (new Rect(Screen.width * 0.0f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.1f), "50", coinsLabelStyle);
		if (GUI.Button (new Rect( Screen.width * 0.22f, Screen.height * 0.21f, Screen.width * 0.15f, Screen.height * 0.08f ), "Invite"))
		{
			Debug.Log("cheating = " + PlayerPrefs.GetInt("cheating"));
			
			// A positive "cheating" value awards invite coins directly with a count of 1 instead
			// of opening the friend selector.
			if (PlayerPrefs.GetInt("cheating") > 0)
			{
				CoinScript.awardCoinsForInvites(1);
			} else {
				FBScript.CallAppRequestAsFriendSelector();
			}
		}
		GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.1f), "50 coins each for every new friend you invite", coinsDescStyle);

		GUI.Label (new Rect(Screen.width * 0.0f, Screen.height * 0.3f, Screen.width * 0.15f, Screen.height * 0.1f), "100", coinsLabelStyle);
		if (GUI.Button (new Rect( Screen.width * 0.22f, Screen.height * 0.31f, Screen.width * 0.15f, Screen.height * 0.08f ), "Share"))
		{
			FBScript.publishAboutAppOnWall();
		}
		GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.width * 0.6f, Screen.height * 0.1f), "100 coins for sharing on Facebook", coinsDescStyle);

		if (isInAppPurchaseEnabled)
		{
			GUI.Label (new Rect(Screen.width * 0.0f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.1f), "500", coinsLabelStyle);
			GUI.Button (new Rect( Screen.width * 0.22f, Screen.height * 0.41f, Screen.width * 0.15f, Screen.height * 0.08f ), "Buy");
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.6f, Screen.height * 0.1f), "Buy for $ 0.99", coinsDescStyle);

			GUI.Label (new Rect(Screen.width * 0.0f, Screen.height * 0.5f, Screen.width * 0.15f, Screen.height * 0.1f), "1200", coinsLabelStyle);
			GUI.Button (new Rect( Screen.width * 0.22f, Screen.height * 0.51f, Screen.width * 0.15f, Screen.height * 0.08f ), "Buy");
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.5f, Screen.width * 0.6f, Screen.height * 0.1f), "Buy for $ 1.99", coinsDescStyle);
			
			GUI.Label (new Rect(Screen.width * 0.0f, Screen.height * 0.6f, Screen.width * 0.15f, Screen.height * 0.1f), "2500", coinsLabelStyle);
			GUI.Button (new Rect( Screen.width * 0.22f, Screen.height * 0.61f, Screen.width * 0.15f, Screen.height * 0.08f ), "Buy");
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.6f, Screen.height * 0.1f), "Buy for $ 2.99", coinsDescStyle);
			
			GUI.Label (new Rect(Screen.width * 0.0f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.1f), "4000", coinsLabelStyle);
			GUI.Button (new Rect( Screen.width * 0.22f, Screen.height * 0.71f, Screen.width * 0.15f, Screen.height * 0.08f ), "Buy");
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.7f, Screen.width * 0.6f, Screen.height * 0.1f), "Buy for $ 3.99", coinsDescStyle);
			
			GUI.Label (new Rect(Screen.width * 0.0f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.1f), "10000", coinsLabelStyle);
			GUI.Button (new Rect( Screen.width * 0.22f, Screen.height * 0.81f, Screen.width * 0.15f, Screen.height * 0.08f ), "Buy");
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.8f, Screen.width * 0.6f, Screen.height * 0.1f), "Buy for $ 4.99", coinsDescStyle);
			
			GUI.Label (new Rect(Screen.width * 0.0f, Screen.height * 0.9f, Screen.width * 0.15f, Screen.height * 0.1f), "40000", coinsLabelStyle);
			GUI.Button (new Rect( Screen.width * 0.22f, Screen.height * 0.91f, Screen.width * 0.15f, Screen.height * 0.08f ), "Buy");
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.6f, Screen.height * 0.1f), "Buy for $ 9.99", coinsDescStyle);
		}

		// Indexes 0 and 1 are Invite and Share, and 2 to 7 are the purchase rows; the break keeps
		// icons beside drawn rows only.
		for(int i = 0; i < 8; i++)
		{
			if (i > 1 && !isInAppPurchaseEnabled)
			{
				break;
			}
			// Centres a font-sized square in its 0.1-high row. On a 600-pixel screen with fontSize
			// 40, i = 1 gives y = 180 + (60 - 40) / 2 = 190.
			GUI.DrawTexture ( new Rect( Screen.width * 0.15f, Screen.height * (0.2f + (0.1f * i)) + (Screen.height * 0.1f - coinsLabelStyle.fontSize) / 2, coinsLabelStyle.fontSize, coinsLabelStyle.fontSize), coinTex);
		}
	}


}
