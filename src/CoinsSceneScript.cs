using UnityEngine;

public class CoinsSceneScript : MonoBehaviour
{
	private GUIStyle coinsLabelStyle;
	private GUIStyle coinsDescStyle;
	private GUIStyle bottomButtonStyles;
	private Texture2D coinTex;
	public Texture2D _homeButtonImage;
	private GUIStyle topCoinsLabelStyle;
	private bool isInAppPurchaseEnabled=false;

	Rect r_PlayFriendlyButton;
	Rect r_FacebookButton;
	Rect r_BuyButton;
	Rect r_PlayFriendlyDesc;
	Rect r_FacebookDesc;
	Rect r_BuyDesc;
	
	private void initRects(){
		
		r_PlayFriendlyButton = new Rect (Screen.width*0.1f, Screen.height*0.2f, Screen.width*0.2f, Screen.height*0.15f);
		r_FacebookButton = new Rect (Screen.width*0.1f, Screen.height*0.5f, Screen.width*0.2f, Screen.height*0.15f);
		r_BuyButton = new Rect (Screen.width*0.1f, Screen.height*0.8f, Screen.width*0.2f, Screen.height*0.15f);
		
		r_PlayFriendlyDesc = new Rect (Screen.width*0.35f, Screen.height*0.2f, Screen.width*0.3f, Screen.height*0.15f);
		r_FacebookDesc = new Rect (Screen.width*0.35f, Screen.height*0.5f, Screen.width*0.3f, Screen.height*0.15f);
		r_BuyDesc = new Rect (Screen.width*0.35f, Screen.height*0.8f, Screen.width*0.3f, Screen.height*0.15f);
		
	}
	
	void Start ()
	{
		initRects ();
		topCoinsLabelStyle = new GUIStyle ();
		topCoinsLabelStyle.fontSize = (int)(Screen.height * 0.08f);
		topCoinsLabelStyle.alignment = TextAnchor.MiddleLeft;
		topCoinsLabelStyle.normal.textColor = Color.yellow;
		topCoinsLabelStyle.padding.left = 2;
		
		coinsLabelStyle = new GUIStyle ();
		coinsLabelStyle.fontSize = (Screen.height / 15);
		coinsLabelStyle.alignment = TextAnchor.MiddleRight;
		coinsLabelStyle.normal.textColor = Color.yellow;
		coinsLabelStyle.padding.right = 2;
		
		coinsDescStyle = new GUIStyle ();
		coinsDescStyle.fontSize = (Screen.height / 25);
		coinsDescStyle.alignment = TextAnchor.MiddleLeft;
		coinsDescStyle.normal.textColor = Color.white;
		
		bottomButtonStyles = new GUIStyle ();
		bottomButtonStyles.fontSize = (Screen.height / 25);
		bottomButtonStyles.normal.textColor = Color.white;
		bottomButtonStyles.alignment = TextAnchor.MiddleCenter;
		bottomButtonStyles.fontStyle = FontStyle.Bold;
		
		coinTex = Resources.Load ("Textures/coins") as Texture2D;
		_homeButtonImage = Resources.Load ("Textures/arrow-left") as Texture2D;
	}
	// Update is called once per frame
	void Update ()
	{
		
		if (Input.GetKeyDown (KeyCode.Escape)) {		
			Application.LoadLevel("Main_Menu");
		}

	}

	void OnGUI ()
	{
		
		if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.01f, Screen.height*0.1f, Screen.height*0.1f), _homeButtonImage)) {
			print ("pause cliked");
			Application.LoadLevel("Main_Menu");
		}
		
		int coinCount = PlayerPrefs.GetInt ("coins");

		GUI.DrawTexture (new Rect (Screen.width * 0.5f-Screen.height*0.08f , Screen.height * 0.02f, Screen.height*0.08f, Screen.height*0.08f), coinTex);
		GUI.Label (new Rect (Screen.width * 0.5f , Screen.height * 0.02f, Screen.width * 0.2f-Screen.height*0.08f, Screen.height*0.08f), string.Empty + coinCount, topCoinsLabelStyle);
		
		if (GUI.Button (r_PlayFriendlyButton, string.Empty )) {
			PlayerPrefs.SetString("game_type", "friendly");
			PlayerPrefs.SetInt("total_teams", 2);
			Application.LoadLevel ("Team_Selection_Menu");
		}
		GUI.Label (r_PlayFriendlyButton, "Play", bottomButtonStyles);
		GUI.Label (r_PlayFriendlyDesc, "Earn coins by winning friendly matches.", coinsDescStyle);

		if(isInAppPurchaseEnabled){
			if (GUI.Button (r_BuyButton, string.Empty)) {
				Application.LoadLevel("Store");
			}
			GUI.Label (r_BuyButton, "Buy", bottomButtonStyles);
			GUI.Label (r_BuyDesc, "Buy coins from the store.", coinsDescStyle);
		}
	}
}
