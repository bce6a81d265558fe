/*
 * At scene start, initializes AppsFlyer with a developer key and app ID.
 */
using UnityEngine;

public class StartUp : MonoBehaviour {

	// Use this for initialization
	void Start () {

			AppsFlyer.init ("YOUR_APPSFLYER_DEV_KEY");
			AppsFlyer.setAppID("YOUR_APPSFLYER_APP_ID");

	}
	
	void Update () {
	
	}

}
