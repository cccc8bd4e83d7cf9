using System;
using System.IO;
using Facebook;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest, IDisposable
{
	private readonly StringWriter log = new StringWriter();
	private readonly TextWriter console = Console.Out;

	public StoreTests()
	{
		// Each test gets its own account file, deleted in Dispose.
		FB.accountFile = Path.GetTempFileName();
		Account("\"301\", \"302\"");
		// Console output is captured because the sent details are read from it.
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(FB.accountFile);
	}

	private static void Account(string friends)
	{
		File.WriteAllText(FB.accountFile, "{ \"id\": \"42\", \"name\": \"Rui Costa\", \"first_name\": \"Rui\", \"last_name\": \"Costa\", \"email\": \"rui@example.com\", \"gender\": \"male\", \"location\": { \"id\": \"7\", \"name\": \"Porto\" }, \"friends\": [" + friends + "] }");
	}

	[Fact]
	public void OpeningTheStoreSendsTheAccountsDetails()
	{
		Start("Store");
		string sent = log.ToString();
		foreach (string detail in new[] { "_fbid=42", "_name=Rui Costa", "_first_name=Rui", "_last_name=Costa", "_email=rui@example.com", "_gender=male", "_location_id=7", "_location_name=Porto", "_token present=True" })
		{
			Assert.Contains(detail, sent);
		}
		Assert.Matches("_token_expiry=\\d{4}-", sent);
		Assert.Contains("WWW POST https://worldcupsoccer.example/details.php fields: fbid,name,first_name,last_name,email,gender,location_id,location_name,token,token_expiry", sent);
	}

	[Fact]
	public void InviteAwardsFiftyForEachFriendNotInvitedBefore()
	{
		Start("Store");
		Click("Invite");
		// Two new friends give 100; a repeat Invite gives nothing, and a third friend gives 50
		// more.
		Assert.Equal(100, CoinScript.getCount());
		Click("Invite");
		Assert.Equal(100, CoinScript.getCount());
		Account("\"301\", \"302\", \"303\"");
		Click("Invite");
		Assert.Equal(150, CoinScript.getCount());
		// Invited ids are kept comma-joined so the same friend is never paid twice.
		Assert.Equal("301,302,303", PlayerPrefs.GetString("fb_invite_ids"));
	}

	[Fact]
	public void InviteWhenCheatingAwardsWithoutFacebook()
	{
		Start("Store");
		PlayerPrefs.SetInt("cheating", 1);
		Click("Invite");
		Assert.Equal(50, CoinScript.getCount());
		// Cheating pays 50 without reading the friends and stores no ids.
		Assert.False(PlayerPrefs.HasKey("fb_invite_ids"));
	}

	[Fact]
	public void ShareAwardsAHundredAndCountsTheShare()
	{
		Start("Store");
		Click("Share");
		Click("Share");
		Assert.Equal(200, CoinScript.getCount());
		Assert.Equal(2, PlayerPrefs.GetInt("fb_share_count"));
	}
}
