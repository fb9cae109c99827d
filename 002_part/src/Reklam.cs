using UnityEngine;
using UnityEngine.Advertisements;

public class Reklam : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Advertisement.Initialize("YOUR_GAME_ID", false);
		// Show runs only if an ad is already loaded when this first frame starts; otherwise no ad
		// is shown.
		if (Advertisement.isReady())
			Advertisement.Show();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
