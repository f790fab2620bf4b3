using UnityEngine;

public class applovinEvents : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Event callbacks such as onAppLovinEventReceived go to the object with this name, so the
		// listener object must carry exactly that name.
		AppLovin.SetUnityAdListener("applovinListner");
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void onAppLovinEventReceived(string ev) {


		// Matches by substring, so the DISPLAYEDINTER branch runs for any event text containing
		// it.
		if(ev.Contains("DISPLAYEDINTER")) {
			GameObject.Find("Game").SendMessage ("unlockItem");

		}else if(ev.Contains("HIDDENINTER")) {

			// Preloading right after an interstitial closes keeps the next one ready.
			AppLovin.PreloadInterstitial();

	
		}else if(ev.Contains("LOADEDINTER")) {
			// An ad was successfully received and is now cached for display.
		}
		else if(ev.Equals("LOADINTERFAILED")) {
		}

	}




}
