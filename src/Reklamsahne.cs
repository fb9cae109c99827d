using UnityEngine;

public class Reklamsahne : MonoBehaviour {
	public int skor;
	// Use this for initialization
	void Start () {
		skor=PlayerPrefs.GetInt("skor");
	}
	
	// Update is called once per frame
	void Update () {
		// Update runs on this scene's first frame, so each visit adds exactly one to skor before
		// returning to menu.
		skor++;
		PlayerPrefs.SetInt("skor",skor);
		PlayerPrefs.Save();
		
		Application.LoadLevel("menu");
	}
}
