/*
 * Sets the sphere's pass flag to true when a touch ends over this GUI texture; every other touch
 * before it clears the flag.
 */
using UnityEngine;

public class Pass_Script : MonoBehaviour {

	public GameObject sphere;

	void Update () {

		Touch[] touches = Input.touches;

		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = touches [i];
			if (touch.phase == TouchPhase.Ended && guiTexture.HitTest (touch.position)) 
			{
				sphere.GetComponent<Sphere>().pressiPhonePassButton = true;
				break;

			}
			else {
				sphere.GetComponent<Sphere>().pressiPhonePassButton = false;
			}
		}
	}
}
