using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class Reklam : MonoBehaviour {
	// Use this for initialization
	IEnumerator Start () {
		Advertisement.Initialize("YOUR_GAME_ID", false);
		// The ad loads over later frames; it is shown once it is ready.
		while (!Advertisement.isReady())
			yield return null;
		Advertisement.Show();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
