using UnityEngine;

public class FriendlyMenuScript : MonoBehaviour {

	public string Selected;
	public string localOrVisit;
	public string[] teamNames={"Blue","Green", "Red","Yellow"};
	public Texture[] teams;
	public float menuX;
	public int selectedTeamIndex;
	private GUIStyle teamTitleStyle;
	
	// Use this for initialization
	void Start () {
		teamTitleStyle = new GUIStyle ();
		teamTitleStyle.fontSize = 30;
		teamTitleStyle.alignment = TextAnchor.MiddleCenter;
		teamTitleStyle.normal.textColor = Color.white;
	}

	void OnGUI(){
		
		//get dynamic width and height using Screen.width and Screen.height
		float btnWidth = Screen.width*0.12f;
		float btnHeight = Screen.height*0.12f;

		if (localOrVisit.Equals ("Local")) {
			menuX=0.05f;
			GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.24f,btnWidth,Screen.height*0.2f),teamNames[selectedTeamIndex],teamTitleStyle);
			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.44f,btnWidth,btnWidth*2/3), teams[selectedTeamIndex]);
		} else {
			menuX=0.83f;
			GUI.Label(new Rect(Screen.width*0.63f,Screen.height*0.24f,btnWidth,Screen.height*0.2f),teamNames[selectedTeamIndex],teamTitleStyle);
			GUI.DrawTexture(new Rect(Screen.width*0.63f,Screen.height*0.44f,btnWidth,btnWidth*2/3), teams[selectedTeamIndex]);
		}
		
		for (int i=0;i<teamNames.Length;i++){
			
			//Detect if a button has been pressed
			if (GUI.Button(new Rect(Screen.width*menuX,Screen.height*0.2f*(i+1),btnWidth,btnHeight),teamNames[i])){
				//Output this strings text to the console
				print(teamNames[i]+" cliked");
				//Remember which button has been clicked.
				selectedTeamIndex=i;
				PlayerPrefs.SetString(localOrVisit, teamNames[selectedTeamIndex]);
			}
		}
		
		PlayerPrefs.SetString(localOrVisit, teamNames[selectedTeamIndex]);
	}
	
}
