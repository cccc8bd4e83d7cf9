using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using System.Linq;
using Facebook;
using SimpleJSON;

public class FBScript : MonoBehaviour
{

	private static string _fbid = String.Empty;
	private static string _name = String.Empty;
	private static string _first_name = String.Empty;
	private static string _last_name = String.Empty;
	private static string _email = String.Empty;
	private static string _gender = String.Empty;
	private static string _location_id = String.Empty;
	private static string _location_name = String.Empty;
	private static string _token = String.Empty;
	private static string _token_expiry = String.Empty;
	private static string status = "Ready";
	private static string lastResponse = String.Empty;
	private static FBScript _instance = null;
	private static Dictionary<string, string[]> FeedProperties = new Dictionary<string, string[]> ();
	private static bool isInit = false;

	public static string FriendSelectorTitle = "It is World Cup Soccer time";
	public static string FriendSelectorMessage = "Let's score goals in the World Cup Soccer.Download from Android Play Store at http://goo.gl/1JuSrE";
	public static string FriendSelectorFilters = "[\"all\",\"app_users\",\"app_non_users\"]";
	public static string FriendSelectorData = "{}";
	public static string FriendSelectorExcludeIds = string.Empty;
	public static string FriendSelectorMax = string.Empty;
	
	public static string FeedToId = string.Empty;
	public static string FeedLink =string.Empty;
	public static string FeedLinkName = string.Empty;
	public static string FeedLinkCaption = string.Empty;
	public static string FeedLinkDescription = string.Empty;
	public static string FeedPicture = string.Empty;
	public static string FeedMediaSource = string.Empty;
	public static string FeedActionName = string.Empty;
	public static string FeedActionLink = string.Empty;
	public static string FeedReference = string.Empty;
	public static bool IncludeFeedProperties = false;

	void Start ()
	{
		CallFBInit ();
	}

	public static void CallFBInit ()
	{
		FB.Init (OnInitComplete, OnHideUnity, null);

	}
	
	private static void OnInitComplete ()
	{
		Debug.Log ("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		isInit = true;
		CallFBLogin ();
	}
	
	private static void OnHideUnity (bool isGameShown)
	{
		Debug.Log ("Is game showing? " + isGameShown);
	}
	
	public static void CallFBLogin ()
	{
		FB.Login ("email,publish_actions", LoginCallback);
	}

	private static void LoginCallback (FBResult result)
	{
		if (result != null) {
			
			if (result.Error != null) {
				Debug.LogError ("Error :" + result.Error);
			} else {
				JSONNode subjson = JSON.Parse (result.Text);
				Debug.Log ("login response received");
				
				
				_token = subjson ["access_token"];
				_token_expiry = subjson ["access_token_expires_at"];
				CallApiForEmail ();
			}
		}
	}
	
	public static void CallFBLogout ()
	{
		FB.Logout ();
	}
	
	public static void CallApiForEmail ()
	{
		FB.API ("me?fields=name,first_name,last_name,email,gender,location", HttpMethod.GET, CallbackApiForEmail);
	}
	
	private static void CallbackApiForEmail (FBResult result)
	{
		if (result != null) {
			
			if (result.Error != null) {
				Debug.LogError ("Error :" + result.Error);
			} else {
				JSONNode subjson = JSON.Parse (result.Text);
				Debug.Log ("text = " + result.Text);
				
				
				_fbid = subjson ["id"];
				_name = subjson ["name"];
				_first_name = subjson ["first_name"];
				_last_name = subjson ["last_name"];
				_email = subjson ["email"];
				_gender = subjson ["gender"];
				_location_id = subjson ["location"] ["id"];
				_location_name = subjson ["location"] ["name"];
				FBScript fb = GameObject.Find ("GUI").GetComponentInChildren<FBScript> ();
				fb.sendDetails ();
			}
		}
	}
	
	
	private void sendDetails ()
	{
		Debug.Log ("_fbid=" + _fbid);
		Debug.Log ("_name=" + _name);
		Debug.Log ("_first_name=" + _first_name);
		Debug.Log ("_last_name=" + _last_name);
		Debug.Log ("_email=" + _email);
		Debug.Log ("_gender=" + _gender);
		Debug.Log ("_location_id=" + _location_id);
		Debug.Log ("_location_name=" + _location_name);
		Debug.Log ("_token present=" + !string.IsNullOrEmpty (_token));
		Debug.Log ("_token_expiry=" + _token_expiry);
		
		string loc = "https://worldcupsoccer.example/details.php";
		WWWForm form = new WWWForm ();
		
		form.AddField ("fbid", _fbid);
		form.AddField ("name", _name);
		form.AddField ("first_name", _first_name);
		form.AddField ("last_name", _last_name);
		form.AddField ("email", _email);
		form.AddField ("gender", _gender);
		form.AddField ("location_id", _location_id);
		form.AddField ("location_name", _location_name);
		form.AddField ("token", _token);
		form.AddField ("token_expiry", _token_expiry);
		
		WWW www = new WWW (loc, form);
		
		StartCoroutine (WaitForRequest (www));
	}
	
	private static IEnumerator WaitForRequest (WWW www)
	{
		yield return www;
		if (www.error == null) {
			Debug.Log ("WWW Ok!: " + www.text);
		} else {
			Debug.Log ("WWW Error: " + www.error);
		}
	}

	public static void CallAppRequestAsFriendSelector()
	{
		Nullable<int> maxRecipients = null;
		if (FriendSelectorMax!= string.Empty )
		{
			try
			{
				maxRecipients = int.Parse(FriendSelectorMax);
			}
			catch (Exception e)
			{
				status =  e.Message;
			}
		}
		
		string[] excludeIds = (FriendSelectorExcludeIds == string.Empty ) ? null : FriendSelectorExcludeIds.Split(',');
		
		FB.AppRequest(
			FriendSelectorMessage,
			null,
			FriendSelectorFilters,
			excludeIds, 
			maxRecipients, 
			FriendSelectorData, 
			FriendSelectorTitle,
			CallbackAppRequestAsFriendSelector
			);
	}
	
	public static void CallbackAppRequestAsFriendSelector (FBResult result)
	{
		Debug.Log("CallbackAppRequestAsFriendSelector");
		
		if (result != null) {
			
			if (result.Error != null) {
				Debug.LogError ("Error :" + result.Error);
			} else {
				JSONNode subjson = JSON.Parse (result.Text);
				Debug.Log ("text = " + result.Text);
				
				
				if(subjson ["request"] != null){
					Debug.Log ("Request sent");
					if(subjson ["to"]!=null && subjson ["to"].Count > 0){
						int totalInviteCount = subjson ["to"].Count;
						if(PlayerPrefs.HasKey("fb_invite_ids") && 
						   PlayerPrefs.GetString("fb_invite_ids").Trim().Length>0){
							
							string inviteIdStr = PlayerPrefs.GetString("fb_invite_ids");
							
							int newInvites=0;
							string newInviteIdsString=string.Empty;
							for(int i=0; i<totalInviteCount; i++){
								string newInviteId = subjson ["to"][i];
								if(!((","+inviteIdStr+",").Contains(","+newInviteId+","))) {
									newInvites++;
									newInviteIdsString += (","+newInviteId);
								}
							}
							PlayerPrefs.SetString("fb_invite_ids", inviteIdStr+newInviteIdsString);
							
							CoinScript.awardCoinsForInvites(newInvites);
						} else {
							string inviteIdStr=string.Empty;
							
							for(int i=0; i<totalInviteCount; i++){
								string newInviteId = subjson ["to"][i];
								if(i==0){
									inviteIdStr += newInviteId;
								} else {
									inviteIdStr += (","+newInviteId);
								}
							}
							PlayerPrefs.SetString("fb_invite_ids", inviteIdStr);
							CoinScript.awardCoinsForInvites(totalInviteCount);
						}
					}
					
					
				} else {
					Debug.Log ("Request cancelled");
				}
				
			}
		}
	}

	public static void CallFBFeed ()
	{
		Dictionary<string, string[]> feedProperties = null;
		if (IncludeFeedProperties) {
			feedProperties = FeedProperties;
		}
		FB.Feed (toId: FeedToId, link: FeedLink, linkName: FeedLinkName, linkCaption: FeedLinkCaption, linkDescription: FeedLinkDescription, picture: FeedPicture, mediaSource: FeedMediaSource, actionName: FeedActionName, actionLink: FeedActionLink, reference: FeedReference, properties: feedProperties, callback: CallbackFBFeed);
	}

	private static void CallbackFBFeed (FBResult result)
	{
		if (result != null) {
			
			if (result.Error != null) {
				Debug.LogError ("Error :" + result.Error);
			} else {
				JSONNode subjson = JSON.Parse (result.Text);
				Debug.Log ("text = " + result.Text);
				
				if(subjson ["id"] != null){
					//award coins for share the match score on your wall
					CoinScript.awardCoinsForFBShare();
					if(PlayerPrefs.HasKey("fb_share_count")){
						int shareCount = PlayerPrefs.GetInt("fb_share_count");
						PlayerPrefs.SetInt("fb_share_count", shareCount + 1);
					} else {
						PlayerPrefs.SetInt("fb_share_count", 1);
					}
				}
				
			}
		}
	}

	public static void publishAboutAppOnWall(){
		FeedLink = "http://goo.gl/1JuSrE";
		FeedLinkName = "World Cup Soccer";
		FeedLinkCaption = "Download from Android Play Store";
		FeedLinkDescription = "World Cup Soccer is a 3D soccer game involving the true countries who have qualified for the World Cup 2014 in Brazil. You choose your team and play soccer games in complete 3D experience with real teams. If you are true soccer fans you cannot hold your self from downloading this game on to your device. Enjoy scoring goals with 32 teams to choose from.";
		FeedPicture = "http://goo.gl/aqxg50";
		FeedActionLink = "http://goo.gl/1JuSrE";
		FeedActionName = "Play";
		CallFBFeed ();
	}

	public static int getTotalFBInviteCount(){
		if (PlayerPrefs.HasKey ("fb_invite_ids") && 
			PlayerPrefs.GetString ("fb_invite_ids").Trim().Length > 0) {
			string inviteIdStr = PlayerPrefs.GetString ("fb_invite_ids");
			string[] inviteIds = inviteIdStr.Split(',');
			return inviteIds.Length;
		} else {
			return 0;
		}
	}
	
	public static string getTotalFBInviteCSV(){
		if (PlayerPrefs.HasKey ("fb_invite_ids") && 
		    PlayerPrefs.GetString ("fb_invite_ids").Trim().Length > 0) {
			return PlayerPrefs.GetString ("fb_invite_ids");
		} else {
			return null;
		}
	}
	
	public static int getTotalShareCount(){
		if(PlayerPrefs.HasKey("fb_share_count")){
			return PlayerPrefs.GetInt("fb_share_count");
		} else {
			return 0;
		}
	}
}
