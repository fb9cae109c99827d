/*
 * Draws two invisible buttons for purchasable helpers: degistir calls oyun.Yenile() with a
 * 10-second cooldown, and turbo pushes oyuncu 2 units right with a 15-second cooldown. Start
 * enables each one from an Android purchase, a Demo_IAB flag or a PlayerPrefs value of 1. Update
 * colours a button's texture and icon pasif whenever its flag is false.
 */
using UnityEngine;
using System.Collections;

public class degistirturbo : MonoBehaviour {
	public bool degistir,turbo;
	public Color pasif,orj,degiconorj,turboiconorj;
	public GameObject oyuncu;

	void Start (){

		// Without any of the three sources the flag stays false, so the button does nothing and is
		// drawn the same as during a cooldown.
		if(AndroidPurchases.HasPurchased("harf_degistir") || Demo_IAB.degistiralindi==true || PlayerPrefs.GetInt("degistir")==1) 
			this.degistir=true;

		if(AndroidPurchases.HasPurchased("turbo") || Demo_IAB.turboalindi==true || PlayerPrefs.GetInt("turbo")==1) 
			turbo=true;
	}
	
	// Update is called once per frame
	void  Update (){
		if(this.degistir==true)
		{
			GameObject.Find("degistir").guiTexture.color =orj;
			GameObject.Find("degistiricon").guiTexture.color=degiconorj;
		}
		else{
			GameObject.Find("degistir").guiTexture.color =pasif;
			GameObject.Find("degistiricon").guiTexture.color=pasif;
		}
		if(turbo==true)
		{
			GameObject.Find("turbo").guiTexture.color =orj;
			GameObject.Find("turboicon").guiTexture.color=turboiconorj;
		}
		else{
			GameObject.Find("turbo").guiTexture.color =pasif;
			GameObject.Find("turboicon").guiTexture.color=pasif;
		}

	}

	void  OnGUI (){
		GUI.backgroundColor  = Color.clear;
		if(GUI.Button(new Rect(Screen.width/1.22f, Screen.height/1.94f, Screen.width / 12.5f, Screen.height/7.5f),""))
			StartCoroutine(degistirfonk());

		// Sits right of the first button; both are width/12.5 wide, for example about 102 pixels
		// on a 1280-wide screen.
		if(GUI.Button(new Rect(Screen.width/1.092f, Screen.height/1.94f, Screen.width / 12.5f, Screen.height/7.5f),""))
			StartCoroutine(turbofonk());
		
	}
	
	IEnumerator degistirfonk(){
		
		if(this.degistir==true)
		{
			this.degistir=false;
			oyun.Yenile();
			yield return new WaitForSeconds(10);
			this.degistir=true;
		}
	}

	IEnumerator turbofonk(){
		
		if(turbo==true)
		{
			turbo=false;
			float x=oyuncu.transform.localPosition.x+2;
			Vector3 pos=oyuncu.transform.localPosition;
			pos.x=x;
			oyuncu.transform.localPosition=pos;
			yield return new WaitForSeconds(15);
			turbo=true;
		}
	}
	
}
