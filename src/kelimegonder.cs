/*
 * Runs a settings screen through transparent buttons drawn over textures. The sound and music
 * flags are kept in PlayerPrefs as 1 or 0 under "ses" and "muzik". Each toggle saves its flag at
 * once and swaps the matching icon. Other buttons sign out of Google Play and show a timed
 * message, load the "hakkinda" scene, or open the touch keyboard to type a word into "kelimeyazi".
 * Escape returns to the "menu" scene.
 */
using UnityEngine;
using System.Collections;

public class kelimegonder : MonoBehaviour {
	public bool ses;
	public bool muzik;
	public Texture sesacik;
	public Texture seskapali;
	public Texture muzikacik;
	public Texture muzikkapali;
	public string kelime=string.Empty;
	/// <summary>
	/// Mobil klavyelerde kullanılmak üzere TouchScreenKeyboard tipinde bir değişken oluşturduk.
	/// </summary>
	private TouchScreenKeyboard keyboard;
	
	// Use this for initialization
	void Start () {
			// Integer division: a screen 1080 wide gives size 27.
			GetComponent<GUIText>().fontSize=Screen.width/40;
			// GetInt returns 0 for a missing key, so both sound and music start off on a first
			// run.
			if(PlayerPrefs.GetInt("ses")==1)
			{
				ses=true;
				GameObject.Find("ses").guiTexture.texture=sesacik;
			}
			else
			{
				ses=false;
				GameObject.Find("ses").guiTexture.texture=seskapali;
			}
		
			if(PlayerPrefs.GetInt("muzik")==1)
			{
				muzik=true;
				GameObject.Find("muzik").guiTexture.texture=muzikacik;
			}
			else
			{
				muzik=false;
				GameObject.Find("muzik").guiTexture.texture=muzikkapali;
			}
	}
	void LateUpdate()
	{
		if(Input.GetKeyDown(KeyCode.Escape)) 
			Application.LoadLevel("menu");//Merkez giris ekranina dönüs.
	}
	
	
	void OnGUI ()
	{
		GUI.backgroundColor=Color.clear;
		
		if (GUI.Button(new Rect (Screen.width/6.75f, Screen.height/6, Screen.width/2.92f, Screen.height/6f), ""))
		{
			// The pref is read before it is toggled. Turning sound on is therefore silent, and
			// turning it off still plays the click.
			if(PlayerPrefs.GetInt("ses")==1)
				GameObject.Find("buton").audio.Play();
			//Button1!!!
			if(ses==true)
			{
				ses=false;
				PlayerPrefs.SetInt("ses",0);
				PlayerPrefs.Save();
				GameObject.Find("ses").guiTexture.texture=seskapali;
			}
			else
			{
				ses=true;
				PlayerPrefs.SetInt("ses",1);
				PlayerPrefs.Save();
				GameObject.Find("ses").guiTexture.texture=sesacik;
			}
		}
		
		if (GUI.Button(new Rect (Screen.width/6.75f, Screen.height/2.4f, Screen.width/2.92f, Screen.height/6f), ""))
		{
			if(PlayerPrefs.GetInt("ses")==1)
				GameObject.Find("buton").audio.Play();
			//Button2!!!
			if(muzik==true)
			{
				muzik=false;
				PlayerPrefs.SetInt("muzik",0);
				PlayerPrefs.Save();
				GameObject.Find("muzik").guiTexture.texture=muzikkapali;
				// Find returns null when no active object has that name, so the music is only
				// stopped where it exists.
				if(GameObject.Find("menumuzik")!=null)
					GameObject.Find("menumuzik").audio.Stop();
			}
			else
			{
				muzik=true;
				PlayerPrefs.SetInt("muzik",1);
				PlayerPrefs.Save();
				GameObject.Find("muzik").guiTexture.texture=muzikacik;
				if(GameObject.Find("menumuzik")!=null)
					GameObject.Find("menumuzik").audio.Play();
			}
		}
		
		if (GUI.Button(new Rect (Screen.width/1.967f, Screen.height/6, Screen.width/2.92f, Screen.height/6f), ""))
		{
			if(PlayerPrefs.GetInt("ses")==1)
				GameObject.Find("buton").audio.Play();
			//Button3!!!
			if(PlayerPrefs.GetInt("gpgiris")==1)
			{
				GPGSUnityPlugin.SignOut();
				StartCoroutine(cik());
				PlayerPrefs.SetInt("gpgiris",0);
				PlayerPrefs.Save();
			}
		}
		
		if (GUI.Button(new Rect (Screen.width/1.967f, Screen.height/2.4f, Screen.width/2.92f, Screen.height/6f), ""))
		{
			if(PlayerPrefs.GetInt("ses")==1)
				GameObject.Find("buton").audio.Play();
			Application.LoadLevel("hakkinda");
		}
		
		// The buttons form two columns, with x at width/6.75 and width/1.967, and three rows, with
		// y at height/6, height/2.4 and height/1.5. On a screen 1080 wide the columns start near
		// 160 and 549, and each is about 370 wide.
		if (GUI.Button(new Rect (Screen.width/6.75f, Screen.height/1.5f, Screen.width/2.92f, Screen.height/6.2f), ""))
		{
			if(PlayerPrefs.GetInt("ses")==1)
				GameObject.Find("buton").audio.Play();
			keyboard = TouchScreenKeyboard.Open(kelime, TouchScreenKeyboardType.Default);
		}
		if(keyboard!=null && keyboard.done==true)
		{	
			// The typed word goes into "kelimeyazi", which mono_gmail reads as the body of the
			// mail it sends.
			GameObject.Find("kelimeyazi").guiText.text=keyboard.text;
		}
	}
	
	/// <summary>
	/// As a coroutine, this leaves the message up for 5 seconds and then clears it without blocking
	/// OnGUI.
	/// </summary>
	IEnumerator cik()
	{
		GameObject.Find("mesajdurumu").guiText.text="Çıkış Yapıldı !";
		yield return new WaitForSeconds(5f);
		GameObject.Find("mesajdurumu").guiText.text=string.Empty;
	}
}
