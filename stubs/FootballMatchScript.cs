// Stand-in for the Football_match level: the match itself (3D play with the ball, Sphere, and the players)
// is not part of this project. It shows the Local and Visit teams with the score, a goal button for each team
// and "Full time", which stores ScoreLocal and ScoreVisit and loads Match_Result.
using UnityEngine;

public class FootballMatchScript : MonoBehaviour
{
	private int scoreLocal;
	private int scoreVisit;

	void OnGUI()
	{
		string localTeamName = PlayerPrefs.GetString("Local");
		string visitingTeamName = PlayerPrefs.GetString("Visit");
		GUI.Label(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.1f), localTeamName + " " + scoreLocal + " - " + scoreVisit + " " + visitingTeamName);
		if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.4f, Screen.width * 0.35f, Screen.height * 0.1f), "Goal " + localTeamName))
		{
			scoreLocal++;
		}
		if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.4f, Screen.width * 0.35f, Screen.height * 0.1f), "Goal " + visitingTeamName))
		{
			scoreVisit++;
		}
		if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.6f, Screen.width * 0.3f, Screen.height * 0.1f), "Full time"))
		{
			PlayerPrefs.SetInt("ScoreLocal", scoreLocal);
			PlayerPrefs.SetInt("ScoreVisit", scoreVisit);
			Application.LoadLevel("Match_Result");
		}
	}
}
