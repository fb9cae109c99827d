using UnityEngine;

/// <summary>
/// The opponent's car (oyuncu2): drives itself to the right while the end screen is hidden.
/// </summary>
public class yaris : MonoBehaviour {
	[System.NonSerialized]
	public static int r2;

	void Start () {
		// The opponent's speed, 1 to 10; 10 is the hard race that oyun counts as a hard win.
		r2 = Random.Range(1,11);
	}
	
	void Update () {
		// At r2 = 10 the car covers 0.2 units a second, the track from -10 to 8 in 90 seconds.
		if(GameObject.Find("bitti").guiTexture.enabled==false)
		{
			Vector3 pos = transform.localPosition;
			pos.x = pos.x+0.02f*r2*Time.deltaTime;
			transform.localPosition = pos;
		}
	}
}
