/*
 * Draws an invisible button that, while ad is true, calls oyun.Yenile() and greys out the
 * "degistir" texture and label for a three-second cooldown.
 */
using UnityEngine;
using System.Collections;

public class degistir : MonoBehaviour {
	public bool ad;
	public Color pasif,orj,yaziorj;

	// Use this for initialization
	public degistir (){
		ad=true;
	}

	void  Start (){
	
	}
	
	// Update is called once per frame
	void  Update (){
		if(ad==true)
		{
			GameObject.Find("degistir").guiTexture.color =orj;
			GameObject.Find("degistiryazi").guiText.color=yaziorj;
		}
		else{
			GameObject.Find("degistir").guiTexture.color =pasif;
			GameObject.Find("degistiryazi").guiText.color=pasif;
		}
	}

	void  OnGUI (){
		GUI.backgroundColor  = Color.clear;
		// On a 1280x720 screen the button sits at about (1049, 371) and is 225 by 96 pixels.
		if(GUI.Button(new Rect(Screen.width/1.22f, Screen.height/1.94f, Screen.width / 5.7f, Screen.height/7.5f),""))
		 StartCoroutine(degistirfonk());
		
	}

	IEnumerator degistirfonk(){

		// Clicks during the cooldown do nothing.
		if(ad==true)
		{
		ad=false;
		oyun.Yenile();
		yield return new WaitForSeconds(3);
		ad=true;
		}
	}


}
