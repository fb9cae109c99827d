/*
 * Checks the word spelled in ten letter slots against a dictionary text and, if it is found,
 * scores it, moves oyuncu1 forward, adds it to an on-screen list and clears the slots. OnMouseDown
 * gathers the letters and starts kelimeBul, Update keeps the length bonus ekpuan current, and
 * gonderiliyor keeps a second send out until a valid word is finished. skor and sayi are static,
 * so every instance shares them.
 */
using UnityEngine;
using System.Collections;

public class gonder : MonoBehaviour {

	public GameObject oyuncu1;
	public GameObject[] harfler=new GameObject[10];
	public string kelime="",sozcuk="";
	public GameObject kelimeobje;
	public Color yesil;
	[System.NonSerialized]
	static public int skor;
	public string yazilan="";
	public GUISkin skin;
	public TextAsset sozluk;
	[System.NonSerialized]
	static public float sayi=0.88f;
	public Color ybes,elli,yuz,iyelli,yanlis;
	public float ekpuan;

	public int toplamkelimepuan;
	bool gonderiliyor;

	void Start (){
		// Resets the shared x position of the word list whenever a gonder starts, replacing the
		// 0.88 initializer.
		sayi=0.1f;
	}
	void  Update (){
		
		// Bonus goes to the last filled slot from 10 down to 7: 5, 2, 1 or 0.5 for a word reaching
		// slot 10, 9, 8 or 7; under seven letters it is 0.
		if(GameObject.Find("bosluk10").guiText.text!="_")ekpuan=5;
		else if(GameObject.Find("bosluk9").guiText.text!="_")ekpuan=2;
		else if(GameObject.Find("bosluk8").guiText.text!="_")ekpuan=1;
		else if(GameObject.Find("bosluk7").guiText.text!="_")ekpuan=0.5f;
		else ekpuan=0;
		
	}

	void  OnMouseDown (){
		animation.Play();
		if(PlayerPrefs.GetInt("ses")==1)GameObject.Find("buton").audio.Play();
		for(int i=0;i<10;i++)
		{	
			if(harfler[i].guiText.text!="_")
				kelime+=harfler[i].guiText.text;
		}
		// Single letters and empty selections are never checked against the dictionary, nor is
		// anything sent while the last valid word is still flashing.
		if(kelime.Length>1&&!gonderiliyor)
		 StartCoroutine(kelimeBul(kelime));
		// Cleared on every click so the next send rebuilds the word from the slots alone.
		kelime="";
		
	}

	IEnumerator kelimeBul(string sozcuk){
		yazilan=sozcuk;
		// yazilan keeps the original case for display; only the lookup uses the lowered form.
		sozcuk=sozcuk.ToLowerInvariant();
		
		
		if(sozluk.text.Contains("+"+sozcuk.ToLowerInvariant().Replace("i","I")+"+"))
		 {
			// The tiles stay until the flash below ends; a send meanwhile is ignored, or the word
			// would be scored twice.
			gonderiliyor=true;
			
			
			for(int j=0;j<10;j++)
			{
				if(harfler[j].guiText.text!="_")
				{
						harfler[j].GetComponentInParent<GUITexture>().color=Color.white;
						yield return new WaitForSeconds(0.1f);
						// Each tile is coloured by its parent's x: left of -2.4 gray, exactly -2.4
						// ybes, then elli, yuz and iyelli for the next three 0.1 bands; a tile
						// exactly on a band edge or at -2.1 and beyond stays white.
						if(harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x<(-2.4f))	harfler[j].GetComponentInParent<GUITexture>().color=Color.gray;
						else if(harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x==(-2.4f))	harfler[j].GetComponentInParent<GUITexture>().color=ybes;
						else if(-2.4f<harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x&&harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x<(-2.3f))harfler[j].GetComponentInParent<GUITexture>().color=elli;
						else if(-2.3f<harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x&&harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x<(-2.2f))harfler[j].GetComponentInParent<GUITexture>().color=yuz;
						else if(-2.2f<harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x&&harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x<(-2.1f))harfler[j].GetComponentInParent<GUITexture>().color=iyelli;
				}
			}
			
			// While the placeholder still reads "kelime" the first word replaces it; after that
			// each word adds a copy 0.1 further right.
			if(GameObject.Find("kelime").guiText.text!="kelime")
			{
			sayi+=0.1f;
			Debug.Log(sayi);
			 Instantiate(kelimeobje,new Vector3(sayi,kelimeobje.transform.localPosition.y,0),Quaternion.identity);
			 kelimeobje.guiText.text=yazilan;
			 GameObject[] kelimeler = GameObject.FindGameObjectsWithTag("kelime");
			
			for (int i =0;i<kelimeler.Length;i++)
			{				
			 // The list is kept to eight: a ninth entry is destroyed, and entries 1 to 7 get fixed
			 // colours while entry 0 keeps its own.
			 if(kelimeler.Length >8)
			  		Destroy(kelimeler[8]);
			 if(i>=1)kelimeler[1].guiText.color=Color.cyan;
			 if(i>=2)kelimeler[2].guiText.color=Color.green;
			 if(i>=3)kelimeler[3].guiText.color=Color.yellow;
			 if(i>=4)kelimeler[4].guiText.color=Color.blue;
			 if(i>=5)kelimeler[5].guiText.color=Color.magenta;
			 if(i>=6)kelimeler[6].guiText.color=Color.red;
			 if(i>=7)kelimeler[7].guiText.color=Color.white;

			}
			}
			else GameObject.Find("kelime").guiText.text=yazilan;
			

			
			GameObject[] kelimepuanlari = GameObject.FindGameObjectsWithTag("kelimepuani");
			for (int i =0;i<kelimepuanlari.Length;i++)
			 toplamkelimepuan+=UnityScript.Lang.UnityBuiltins.parseInt(kelimepuanlari[i].guiText.text);
			
			Debug.Log(toplamkelimepuan);
			
			if(PlayerPrefs.GetInt("ses")==1)GameObject.Find("gidis").audio.Play();
			// Example: an 8-letter word with tile points 12 and ekpuan 1 moves 1 + 1.5 + 1 = 3.5
			// units and adds 20 to skor.
			float x=oyuncu1.transform.localPosition.x+((0.125f)*sozcuk.Length+(0.125f)*toplamkelimepuan+ekpuan);
			Vector3 pos=oyuncu1.transform.localPosition;
			pos.x=x;
			oyuncu1.transform.localPosition=pos;
			
			if(oyuncu1.transform.localPosition.x>GameObject.Find("oyuncu2").transform.localPosition.x && PlayerPrefs.GetInt("ses")==1)
				GameObject.Find("korna").audio.PlayDelayed(1.5f);
			skor+=toplamkelimepuan+sozcuk.Length;
			GameObject.Find("skor").guiText.text=skor.ToString();
			toplamkelimepuan=0;
			 oyun.Yenile();
			 
			 for(int i=0;i<10;i++)
			 {
			 	if(harfler[i].guiText.text!="_")
				 {
						harfler[i].guiText.text="_";
						if(harfler[i].transform.localPosition.x<(-2.4f))	harfler[i].guiText.color=yesil;
				 }
			 }
			 gonderiliyor=false;
			 
			}
		   else{
			// A rejected word stays in the slots tinted yanlis, and gonderiliyor is untouched, so
			// it can be edited and sent again.
			for(int i=0;i<10;i++)
			{
				if(harfler[i].guiText.text!="_")
				 harfler[i].GetComponentInParent<GUITexture>().color=yanlis;
			}
		   }
		 
		
	}


}
