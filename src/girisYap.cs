/*
 * Lets the player set a username with the touch keyboard and shows it with the saved score on GUI
 * texts. Start and Update both read the keys "kullaniciadi" and "skor" from PlayerPrefs. OnGUI
 * saves the typed name back under "kullaniciadi", and Update shows it on the next frame.
 */
using UnityEngine;

public class girisYap : MonoBehaviour {
	
	/// <summary>
	/// Mobil klavyelerde kullanılmak üzere TouchScreenKeyboard tipinde bir değişken oluşturduk.
	/// </summary>
	private TouchScreenKeyboard keyboard;
	/// <summary>
	/// Starts as a prompt and is the text the keyboard opens with. Start replaces it with the
	/// stored name, and OnGUI replaces it with the typed text.
	/// </summary>
	public string kullanici="Kullanıcı Adınızı Girin";
	// Use this for initialization
	void Awake () {
	}
	void Start () {
		//Kullanici adini textplayerpref'e yaziyoruz.
		if(PlayerPrefs.GetString("kullaniciadi")!=string.Empty)
		{
	        GameObject.Find("kullanici").guiText.text = PlayerPrefs.GetString("kullaniciadi");
	        kullanici=PlayerPrefs.GetString("kullaniciadi");
			GameObject.Find("genelpuan").guiTexture.enabled=true;
			GameObject.Find("genelpuan").animation.Play();
			GameObject.Find("benzinsayi").guiText.text=PlayerPrefs.GetInt("skor").ToString();
		}
		else
		{
			GameObject.Find("kullanici").guiText.text="Kullanici Adi";
			GameObject.Find("benzinsayi").guiText.text=PlayerPrefs.GetInt("skor").ToString();
		}
	}
	// Update is called once per frame
	void Update () {
		// This runs every frame, so a name saved by OnGUI appears here without a scene reload.
		if(PlayerPrefs.GetString("kullaniciadi")!=string.Empty)
		{
	        GameObject.Find("kullanici").guiText.text = PlayerPrefs.GetString("kullaniciadi");
			GameObject.Find("genelpuan").guiTexture.enabled=true;
			GameObject.Find("benzinsayi").guiText.text=PlayerPrefs.GetInt("skor").ToString();
		}
		else
		{
			GameObject.Find("kullanici").guiText.text="Kullanici Adi";
			GameObject.Find("benzinsayi").guiText.text=PlayerPrefs.GetInt("skor").ToString();
		}
	}
	
	void OnGUI ()
	{
		GUI.backgroundColor=Color.clear;
		// The invisible button is only active while the "tavsiye" texture is hidden. On a
		// 1080x1920 screen it covers about x 166, y 686, 797 wide, 320 high.
		if(GameObject.Find("tavsiye").guiTexture.enabled==false)
		{
			//Kullanici butona tiklarsa klavye acilir.
			if (GUI.Button(new Rect (Screen.width/6.5f, Screen.height/2.8f, Screen.width/1.355f, Screen.height/6), ""))
			{
				keyboard = TouchScreenKeyboard.Open(kullanici, TouchScreenKeyboardType.Default);
			}
			// done stays true after the keyboard closes, so this branch runs on every later OnGUI
			// call and saves the same text again.
			if(keyboard!=null && keyboard.done==true)
			{	
				GameObject.Find("kullanici").guiText.text=keyboard.text;
				kullanici=keyboard.text;
				PlayerPrefs.SetString("kullaniciadi",GameObject.Find("kullanici").guiText.text);
				PlayerPrefs.Save();
			}
		}
	}
	
}
