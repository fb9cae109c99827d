/*
 * Checks the word spelled in ten letter slots against a dictionary text, and for a found word
 * scores it, moves oyuncu1, adds it to an on-screen list, unlocks an achievement through
 * GPGSUnityPlugin for 7 to 10 letters and clears the slots. OnMouseDown collects the letters and
 * hands them to kelimeBul, and Update keeps the length bonus ekpuan current for it.
 */
using UnityEngine;
using System.Collections;

public class gonderonline : MonoBehaviour {
	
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
		sayi=0.1f;
	}
	void  Update (){
		
		// The bonus comes from the highest filled slot: 5, 2, 1 or 0.5 for slots 10 to 7,
		// otherwise 0; an 8-letter word gets 1.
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
		// Fewer than two letters are never looked up, and while gonderiliyor is set a click still
		// animates but sends nothing.
		if(kelime.Length>1&&!gonderiliyor)
			StartCoroutine(kelimeBul(kelime));
		kelime="";
		
	}
	
	IEnumerator kelimeBul(string sozcuk){
		yazilan=sozcuk;
		sozcuk=sozcuk.ToLowerInvariant();
		
		
		// The lowered text, with every i turned into I, must appear between plus signs; "KITAP" is
		// looked up as "+kItap+".
		if(sozluk.text.Contains("+"+sozcuk.ToLowerInvariant().Replace("i","I")+"+"))
		{
			// Blocks new sends until the slots are cleared, so one word cannot be scored twice
			// during the 0.1-second steps below.
			gonderiliyor=true;
			
			
			for(int j=0;j<10;j++)
			{
				if(harfler[j].guiText.text!="_")
				{
					harfler[j].GetComponentInParent<GUITexture>().color=Color.white;
					yield return new WaitForSeconds(0.1f);
					// Bands by parent x: below -2.4 gray, exactly -2.4 ybes, then elli, yuz and
					// iyelli in 0.1 steps up to -2.1; exact band edges and anything from -2.1 on
					// stay white.
					if(harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x<(-2.4f))	harfler[j].GetComponentInParent<GUITexture>().color=Color.gray;
					else if(harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x==(-2.4f))	harfler[j].GetComponentInParent<GUITexture>().color=ybes;
					else if(-2.4f<harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x&&harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x<(-2.3f))harfler[j].GetComponentInParent<GUITexture>().color=elli;
					else if(-2.3f<harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x&&harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x<(-2.2f))harfler[j].GetComponentInParent<GUITexture>().color=yuz;
					else if(-2.2f<harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x&&harfler[j].GetComponentInParent<GUITexture>().transform.localPosition.x<(-2.1f))harfler[j].GetComponentInParent<GUITexture>().color=iyelli;
				}
			}
			
			if(GameObject.Find("kelime").guiText.text!="kelime")
			{
				sayi+=0.1f;
				Debug.Log(sayi);
				// sayi starts at 0.1 from Start and the first word fills the placeholder, so the
				// second word lands at x 0.2 and the third at 0.3.
				Instantiate(kelimeobje,new Vector3(sayi,kelimeobje.transform.localPosition.y,0),Quaternion.identity);
				kelimeobje.guiText.text=yazilan;
				GameObject[] kelimeler = GameObject.FindGameObjectsWithTag("kelime");
				
				for (int i =0;i<kelimeler.Length;i++)
				{				
					// At most eight tagged words are kept; indices 1 to 7 each get a fixed colour
					// and index 0 is left as it is.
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
			// Example: 9 letters, tile points 8 and ekpuan 2 give 1.125 + 1 + 2 = 4.125 units and
			// 17 points.
			float x=oyuncu1.transform.localPosition.x+((0.125f)*sozcuk.Length+(0.125f)*toplamkelimepuan+ekpuan);
			Vector3 pos=oyuncu1.transform.localPosition;
			pos.x=x;
			oyuncu1.transform.localPosition=pos;
			
			skor+=toplamkelimepuan+sozcuk.Length;
			GameObject.Find("skor").guiText.text=skor.ToString();
			
			//Achievement Kodları
			if(sozcuk.Length==7)
			{
				GPGSUnityPlugin.UnlockAchievement("ACHIEVEMENT_ID_7_LETTERS");
				PlayerPrefs.SetInt("skor",PlayerPrefs.GetInt("skor")+5);
				PlayerPrefs.Save();
				
			}
			else if(sozcuk.Length==8)
			{
				GPGSUnityPlugin.UnlockAchievement("ACHIEVEMENT_ID_8_LETTERS");
				PlayerPrefs.SetInt("skor",PlayerPrefs.GetInt("skor")+10);
				PlayerPrefs.Save();
			}
			else if(sozcuk.Length==9)
			{
				GPGSUnityPlugin.UnlockAchievement("ACHIEVEMENT_ID_9_LETTERS");
				PlayerPrefs.SetInt("skor",PlayerPrefs.GetInt("skor")+15);
				PlayerPrefs.Save();
			}
			else if(sozcuk.Length==10)
			{
				GPGSUnityPlugin.UnlockAchievement("ACHIEVEMENT_ID_10_LETTERS");
				PlayerPrefs.SetInt("skor",PlayerPrefs.GetInt("skor")+20);
				PlayerPrefs.Save();
			}
			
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
			// Nothing is cleared and gonderiliyor stays false, so the player can adjust the word
			// and send it again.
			for(int i=0;i<10;i++)
			{
				if(harfler[i].guiText.text!="_")
					harfler[i].GetComponentInParent<GUITexture>().color=yanlis;
			}
		}
		
		
	}
}
