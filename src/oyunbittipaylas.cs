/*
 * On the first click, adds one to the saved "skor", submits it to the leaderboard and shows a
 * message.
 */
using UnityEngine;

public class oyunbittipaylas : MonoBehaviour {

	public bool ekle;
	public int skor;
	void Start () {
		
		// Read once, so the click saves this copy plus one.
		skor = PlayerPrefs.GetInt("skor");
		ekle=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		if(ekle==false)
		{
			PlayerPrefs.SetInt("skor",skor+1);
			PlayerPrefs.Save();
			GPGSUnityPlugin.SubmitScore("LEADERBOARD_ID", PlayerPrefs.GetInt("skor"));
			GameObject.Find("paylasyazi").guiText.text = "Skorun Eklendi, Tebrikler !";
			ekle=true;
		}
	}
}
