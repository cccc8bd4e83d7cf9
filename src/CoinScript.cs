using UnityEngine;

public class CoinScript : MonoBehaviour {
	 
	private static int FRIENDLY_MATCH_FEE;
	private static int KNOCKOUT_FEE=200;
	private static int LEAGUE_FEE=400;
	private static int WORLD_CUP_FEE=1000;

	private static int POST_INSTALL_AWARD=1000;
	private static int INIVITE_AWARD=50;
	private static int FB_SHARE_AWARD=100;

	private static int GRADE_1_MATCH_FEE=100;
	private static int GRADE_2_MATCH_FEE=25*3;
	private static int GRADE_3_MATCH_FEE=25*2;
	private static int GRADE_4_MATCH_FEE=25;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public static void awardCoinsPostInstall(){
		int currentCoins = PlayerPrefs.GetInt("coins");
		Debug.Log("coins previous ="+currentCoins);
		currentCoins+=POST_INSTALL_AWARD;
		PlayerPrefs.SetInt("coins", currentCoins);
		Debug.Log("coins now ="+currentCoins);
	}
	
	public static void awardCoinsForInvites(int inviteCount){
		int currentCoins = PlayerPrefs.GetInt("coins");
		Debug.Log("coins previous ="+currentCoins);
		currentCoins+=inviteCount*INIVITE_AWARD;
		PlayerPrefs.SetInt("coins", currentCoins);
		Debug.Log("coins now ="+currentCoins);
	}
	
	public static void awardCoinsForFBShare(){
		int currentCoins = PlayerPrefs.GetInt("coins");
		Debug.Log("coins previous ="+currentCoins);
		currentCoins+=FB_SHARE_AWARD;
		PlayerPrefs.SetInt("coins", currentCoins);
		Debug.Log("coins now ="+currentCoins);
	}
	
	public static void awardMatchWinnerPurse(int purse){
		int currentCoins = PlayerPrefs.GetInt("coins");
		Debug.Log("coins previous ="+currentCoins);
		currentCoins+=purse;
		PlayerPrefs.SetInt("coins", currentCoins);
		Debug.Log("coins now ="+currentCoins);
	}
	
	public static int getCount(){
		return PlayerPrefs.GetInt("coins");
	}

	public static int payFriendlyMatchFee(){
		int dueAmount = 0;
		int currentCoins = PlayerPrefs.GetInt("coins");
		Debug.Log("coins previous ="+currentCoins);
		if(currentCoins>=FRIENDLY_MATCH_FEE){
			currentCoins-=FRIENDLY_MATCH_FEE;
			PlayerPrefs.SetInt("coins", currentCoins);
		} else {
			dueAmount = FRIENDLY_MATCH_FEE - currentCoins;
		}
		Debug.Log("coins now ="+currentCoins);
		return dueAmount;
	}
	
	public static int payKnockoutFee(){
		int dueAmount = 0;
		int currentCoins = PlayerPrefs.GetInt("coins");
		Debug.Log("coins previous ="+currentCoins);
		if(currentCoins>=KNOCKOUT_FEE){
			currentCoins-=KNOCKOUT_FEE;
			PlayerPrefs.SetInt("coins", currentCoins);
		} else {
			dueAmount = KNOCKOUT_FEE - currentCoins;
		}
		Debug.Log("coins now ="+currentCoins);
		return dueAmount;
	}
	
	public static int payLeagueFee(){
		int dueAmount = 0;
		int currentCoins = PlayerPrefs.GetInt("coins");
		Debug.Log("coins previous ="+currentCoins);
		if(currentCoins>=LEAGUE_FEE){
			currentCoins-=LEAGUE_FEE;
			PlayerPrefs.SetInt("coins", currentCoins);
		} else {
			dueAmount = LEAGUE_FEE - currentCoins;
		}
		Debug.Log("coins now ="+currentCoins);
		return dueAmount;
	}
	
	public static int payWorldCupFee(){
		int dueAmount = 0;
		int currentCoins = PlayerPrefs.GetInt("coins");
		Debug.Log("coins previous ="+currentCoins);
		if(currentCoins>=WORLD_CUP_FEE){
			currentCoins-=WORLD_CUP_FEE;
			PlayerPrefs.SetInt("coins", currentCoins);
		} else {
			dueAmount = WORLD_CUP_FEE - currentCoins;
		}
		Debug.Log("coins now ="+currentCoins);
		return dueAmount;
	}
	
	public static int payMatchFee(int fee){
		int dueAmount = 0;
		int currentCoins = PlayerPrefs.GetInt("coins");
		Debug.Log("coins previous ="+currentCoins);
		if(currentCoins>=fee){
			currentCoins-=fee;
			PlayerPrefs.SetInt("coins", currentCoins);
		} else {
			dueAmount = fee - currentCoins;
		}
		Debug.Log("coins now ="+currentCoins);
		return dueAmount;
	}
	
	public static int checkMatchFee(string localTeamName){
		int fee=(5-PlayerPrefs.GetInt(localTeamName+"_Grade"))*25;

		int dueAmount = 0;
		int currentCoins = PlayerPrefs.GetInt("coins");
		if(currentCoins<fee){
			dueAmount=fee-currentCoins;
		} 
		return dueAmount;
	}
}
