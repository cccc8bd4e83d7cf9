using UnityEngine;

public class Sphere : MonoBehaviour {

	/// <summary>
	/// Set true when a touch ends on the pass button, false elsewhere.
	/// </summary>
	public bool pressiPhonePassButton;
}
