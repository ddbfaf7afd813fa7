/*
 * Rate opens the app's store page through a market link.
 */
using UnityEngine;

public class ratetThisApp : MonoBehaviour {


	public void Rate ()
	{
		Application.OpenURL("market://details?id=com.example.soccergame");
	}


}
