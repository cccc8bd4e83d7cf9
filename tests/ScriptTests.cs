using UnityEngine;
using Xunit;

public class ScriptTests : GameTest
{
	[Fact]
	public void FeeIsTakenOnlyWhenTheCoinsCoverItAndTheMatchFeeGoesByGrade()
	{
		PlayerPrefs.SetInt("coins", 250);
		// With 250 the fee of 200 is taken and 0 returned; with 50 left it returns the 150 still
		// due and takes nothing.
		Assert.Equal(0, CoinScript.payKnockoutFee());
		Assert.Equal(50, CoinScript.getCount());
		Assert.Equal(150, CoinScript.payKnockoutFee());
		Assert.Equal(50, CoinScript.getCount());

		PlayerPrefs.SetInt("Brazil_Grade", 1);
		PlayerPrefs.SetInt("USA_Grade", 4);
		// Grade 1 pays 50 to play, grade 4 nothing.
		Assert.Equal(50, CoinScript.checkMatchFee("Brazil"));
		Assert.Equal(0, CoinScript.checkMatchFee("USA"));
	}

	[Fact]
	public void ATouchEndingOnThePassButtonPressesItAndOneElsewhereClearsIt()
	{
		Sphere ball = null;
		PlayerLoop.levels["Pass"] = () =>
		{
			ball = new GameObject("Sphere").AddComponent<Sphere>();
			GameObject button = new GameObject("Pass");
			// The inset spans 700-780 by 20-100, so (740, 60) is inside and (100, 60) outside.
			button.AddComponent<GUITexture>().pixelInset = new Rect(700, 20, 80, 80);
			button.AddComponent<Pass_Script>().sphere = ball.gameObject;
		};
		PlayerLoop.Load("Pass");

		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(740, 60) } };
		PlayerLoop.Frame();
		Assert.True(ball.pressiPhonePassButton);

		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(100, 60) } };
		PlayerLoop.Frame();
		Assert.False(ball.pressiPhonePassButton);

		// Only the ended touch counts; a moved touch elsewhere does not clear the press.
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(740, 60) }, new Touch { phase = TouchPhase.Moved, position = new Vector2(100, 60) } };
		PlayerLoop.Frame();
		Assert.True(ball.pressiPhonePassButton);
	}
}
