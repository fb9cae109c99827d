/*
 * Runs one letter game screen. Start sizes the on-screen texts from the screen width, places the
 * first player and deals letters through Yenile. Each Update checks whether either player has
 * reached x of 8; if so it shows the end panel, records hard wins and moves both players back. It
 * then rewrites every letter's point value from that letter's current text. Yenile is static, so
 * any script can deal a fresh set; it fills six slots from sesliharfler and ten from
 * sessizharfler. Every object is found by name or tag when needed, so the scene must contain all
 * of them.
 */
using UnityEngine;

public class oyun : MonoBehaviour {

	public GameObject oyuncu1;
	public GameObject oyuncu2;
	[System.NonSerialized]
	public static int random1;
	[System.NonSerialized]
	public static int random2;
	[System.NonSerialized]
	public static string[] sessizharfler = new string[] {"B","C","Ç","D","F","G","Ğ","J","K","L","M","N","P","R","S","Ş","T","V","Y","Z"};
	[System.NonSerialized]
	public static string[] sesliharfler = new string[] {"A","E","I","İ","O","Ö","U","Ü"};
	void Start () {
		// An unset "ilkoyun" key reads 0, so the info image appears on the first run only and the
		// key is then set to 1.
		if(PlayerPrefs.GetInt("ilkoyun")!=1)
		{
			GameObject.Find("bilgiresim").guiTexture.enabled = true;
			PlayerPrefs.SetInt("ilkoyun",1);
		}
		// Puts the first player on the start line x = -10, the same value Update resets to after a
		// finish.
		Vector3 oyuncuxpos = oyuncu1.transform.localPosition;
		oyuncuxpos.x = -10;
		oyuncu1.transform.localPosition = oyuncuxpos;
		//------------------------------------------------------
		GameObject.Find("oyuncuismi").GetComponent<TextMesh>().text =  PlayerPrefs.GetString("kullaniciadi");
		// Keeps the screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Font sizes are integer fractions of the screen width: an 800-pixel-wide screen gives 32
		// for width/25, 10 for width/80, 20 for width/40 and 26 for width/30.
		GameObject.Find("skor").guiText.fontSize = Screen.width/25;
		GameObject.Find("+25").guiText.fontSize = Screen.width/80;
		GameObject.Find("+50").guiText.fontSize = Screen.width/80;
		GameObject.Find("+100").guiText.fontSize = Screen.width/80;
		GameObject.Find("+250").guiText.fontSize = Screen.width/80;
		GameObject.Find("harf1").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf2").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf3").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf4").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf5").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf6").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf7").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf8").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf9").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf10").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf11").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf12").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf13").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf14").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf15").guiText.fontSize = Screen.width/25;
		GameObject.Find("harf16").guiText.fontSize = Screen.width/25;
		GameObject.Find("bosluk1").guiText.fontSize = Screen.width/25;
		GameObject.Find("bosluk2").guiText.fontSize = Screen.width/25;
		GameObject.Find("bosluk3").guiText.fontSize = Screen.width/25;
		GameObject.Find("bosluk4").guiText.fontSize = Screen.width/25;
		GameObject.Find("bosluk5").guiText.fontSize = Screen.width/25;
		GameObject.Find("bosluk6").guiText.fontSize = Screen.width/25;
		GameObject.Find("bosluk7").guiText.fontSize = Screen.width/25;
		GameObject.Find("bosluk8").guiText.fontSize = Screen.width/25;
		GameObject.Find("bosluk9").guiText.fontSize = Screen.width/25;
		GameObject.Find("bosluk10").guiText.fontSize = Screen.width/25;
		GameObject[] gos = GameObject.FindGameObjectsWithTag ("puan");
		// Indexes exactly 16 objects tagged "puan", so the scene needs at least that many. Their
		// order does not matter because all get the same size.
		for(int x=0;x<16;x++)
			gos[x].guiText.fontSize = Screen.width/40;
		GameObject[] gos1 = GameObject.FindGameObjectsWithTag ("kelime"); 
		for(int i=0; i < gos1.Length; i ++ )
			gos1[i].guiText.fontSize = Screen.width/30;
		//-------------------------------------------------
		Yenile();
		
	}
	
	
	void Update () {
		// Escape, which Unity also reports for the Android back button, returns to the menu scene.
		if(Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("menu");
		//-------------------------------------------------
		if(oyuncu1.transform.localPosition.x>=8||(oyuncu2.transform.localPosition.x)>=8)
		{
			// Runs when either player's x is 8 or more. Both players are moved back to -10 at the
			// end of this block, so the panel is set up in a single frame unless something moves
			// them forward again.
			GameObject.Find("bitti").animation.Play();
			GameObject.Find("bitti").guiTexture.enabled = true;
			GameObject.Find("oyunbitti").guiText.enabled = true;
			GameObject.Find("tekrarbuton").guiTexture.enabled = true;
			GameObject.Find("tekrar").guiText.enabled = true;
			GameObject.Find("kelimearkasi").guiTexture.enabled = true;
			GameObject.Find("bitisskor").guiText.enabled = true;
			GameObject.Find("tekrar").guiText.fontSize = Screen.width/12;
			GameObject.Find("oyunbitti").guiText.fontSize = Screen.width/10;
			// Copies the live score text onto the end panel.
			GameObject.Find("bitisskor").guiText.text = GameObject.Find("skor").guiText.text;
			GameObject.Find("bitisskor").guiText.fontSize = Screen.width/10;
			// Player 1 is tested first, so if both reach 8 in the same frame the result counts as
			// a win.
			if((oyuncu1.transform.localPosition.x)>=8)
			{
				GameObject.Find("oyunbitti").guiText.text =  "Kazandınız !";
				if(PlayerPrefs.GetInt("ses")==1) GameObject.Find("kazandin").audio.Play();
				// A win counts toward "toplamzorgalibiyeti" only when yaris.r2 equals 10.
				if(yaris.r2==10)
				{
					PlayerPrefs.SetInt("toplamzorgalibiyeti",PlayerPrefs.GetInt("toplamzorgalibiyeti")+1);
					// The equality tests make each reward fire once. The 20th counted win unlocks
					// one achievement and adds 20 to "skor", the 50th adds 50, and the 21st adds
					// nothing. Save writes the prefs at once.
					if(PlayerPrefs.GetInt("toplamzorgalibiyeti")==20)
					{
						GPGSUnityPlugin.UnlockAchievement("ACHIEVEMENT_ID_20_HARD_WINS");
						PlayerPrefs.SetInt("skor",PlayerPrefs.GetInt("skor")+20);
						PlayerPrefs.Save();
					}
					else if(PlayerPrefs.GetInt("toplamzorgalibiyeti")==50)
					{
						GPGSUnityPlugin.UnlockAchievement("ACHIEVEMENT_ID_50_HARD_WINS");
						PlayerPrefs.SetInt("skor",PlayerPrefs.GetInt("skor")+50);
						PlayerPrefs.Save();
					}
				}
			}
			else if((oyuncu2.transform.localPosition.x)>=8)
			{
				GameObject.Find("oyunbitti").guiText.text =  "Kaybettiniz !";
				if(PlayerPrefs.GetInt("ses")==1) GameObject.Find("kaybettin").audio.Play();
			}
			//-------
			Vector3 oyuncuxpos = GameObject.Find("oyuncu").transform.localPosition;
			oyuncuxpos.x = -10;
			GameObject.Find("oyuncu").transform.localPosition = oyuncuxpos;
			Vector3 oyuncu2xpos = GameObject.Find("oyuncu2").transform.localPosition;
			oyuncu2xpos.x = -10;
			GameObject.Find("oyuncu2").transform.localPosition = oyuncu2xpos;
			GameObject[] gos1 = GameObject.FindGameObjectsWithTag ("kelime"); 
			for(int i=0; i < gos1.Length; i ++ )
			{
				Vector3 k1pos = gos1[i].transform.localPosition;
				// Every object tagged "kelime" is set to z of 16.
				k1pos.z = 16;
				gos1[i].transform.localPosition = k1pos;
			}
		}
		//-------------------------------------------------
		GameObject[] harfgos = GameObject.FindGameObjectsWithTag ("harf"); 
		// Runs every frame. For each object tagged "harf", the point value is written into the
		// object named by its own name plus "puan": harf3 showing "Ç" makes harf3puan read "4".
		// Text missing from the table, such as "_", leaves that label unchanged.
		for(int a=0; a < harfgos.Length; a ++ )
		{
			GameObject go = harfgos[a];
			if((go.guiText.text=="A")||(go.guiText.text=="E")||(go.guiText.text=="İ")||(go.guiText.text=="K")||(go.guiText.text=="L")||(go.guiText.text=="N")||(go.guiText.text=="R")||(go.guiText.text=="T")) GameObject.Find(go.name+"puan").guiText.text = "1";
			else if((go.guiText.text=="I")||(go.guiText.text=="M")||(go.guiText.text=="O")||(go.guiText.text=="S")||(go.guiText.text=="U")) GameObject.Find(go.name+"puan").guiText.text = "2";
			else if((go.guiText.text=="B")||(go.guiText.text=="D")||(go.guiText.text=="Ü")||(go.guiText.text=="Y")) GameObject.Find(go.name+"puan").guiText.text = "3";
			else if((go.guiText.text=="C")||(go.guiText.text=="Ç")||(go.guiText.text=="Ş")||(go.guiText.text=="Z")) GameObject.Find(go.name+"puan").guiText.text = "4";
			else if((go.guiText.text=="G")||(go.guiText.text=="H")||(go.guiText.text=="P")) GameObject.Find(go.name+"puan").guiText.text = "5";
			else if((go.guiText.text=="F")||(go.guiText.text=="Ö")||(go.guiText.text=="V")) GameObject.Find(go.name+"puan").guiText.text = "7";
			else if((go.guiText.text=="Ğ")) GameObject.Find(go.name+"puan").guiText.text = "8";
			else if((go.guiText.text=="J")) GameObject.Find(go.name+"puan").guiText.text = "10";
		}
	}
	
	public static void Yenile()
	{
		// Random.Range with int arguments excludes the upper bound, so indices run from 0 to 7
		// here and from 0 to 19 for sessizharfler.
		random1 = Random.Range(0,sesliharfler.Length);
		GameObject.Find("harf1").guiText.text = sesliharfler[random1];
		// Each h animation restarts as its slot's letter changes.
		GameObject.Find("h1").animation.Play();
		random1 = Random.Range(0,sesliharfler.Length);
		GameObject.Find("harf12").guiText.text = sesliharfler[random1];
		GameObject.Find("h12").animation.Play();
		random1 = Random.Range(0,sesliharfler.Length);
		GameObject.Find("harf9").guiText.text = sesliharfler[random1];
		GameObject.Find("h9").animation.Play();
		random1 = Random.Range(0,sesliharfler.Length);
		GameObject.Find("harf5").guiText.text = sesliharfler[random1];
		GameObject.Find("h5").animation.Play();
		random1 = Random.Range(0,sesliharfler.Length);
		GameObject.Find("harf8").guiText.text = sesliharfler[random1];
		GameObject.Find("h8").animation.Play();
		random1 = Random.Range(0,sesliharfler.Length);
		GameObject.Find("harf6").guiText.text = sesliharfler[random1];
		GameObject.Find("h6").animation.Play();
		random2 = Random.Range(0,sessizharfler.Length);
		GameObject.Find("harf2").guiText.text = sessizharfler[random2];
		GameObject.Find("h2").animation.Play();
		random2 = Random.Range(0,sessizharfler.Length);
		GameObject.Find("harf3").guiText.text = sessizharfler[random2];
		GameObject.Find("h3").animation.Play();
		random2 = Random.Range(0,sessizharfler.Length);
		GameObject.Find("harf4").guiText.text = sessizharfler[random2];
		GameObject.Find("h4").animation.Play();
		random2 = Random.Range(0,sessizharfler.Length);
		GameObject.Find("harf10").guiText.text = sessizharfler[random2];
		GameObject.Find("h10").animation.Play();
		random2 = Random.Range(0,sessizharfler.Length);
		GameObject.Find("harf11").guiText.text = sessizharfler[random2];
		GameObject.Find("h11").animation.Play();
		random2 = Random.Range(0,sessizharfler.Length);
		GameObject.Find("harf7").guiText.text = sessizharfler[random2];
		GameObject.Find("h7").animation.Play();
		random2 = Random.Range(0,sessizharfler.Length);
		GameObject.Find("harf13").guiText.text = sessizharfler[random2];
		GameObject.Find("h13").animation.Play();
		random2 = Random.Range(0,sessizharfler.Length);
		GameObject.Find("harf14").guiText.text = sessizharfler[random2];
		GameObject.Find("h14").animation.Play();
		random2 = Random.Range(0,sessizharfler.Length);
		GameObject.Find("harf15").guiText.text = sessizharfler[random2];
		GameObject.Find("h15").animation.Play();
		random2 = Random.Range(0,sessizharfler.Length);
		GameObject.Find("harf16").guiText.text = sessizharfler[random2];
		GameObject.Find("h16").animation.Play();
		
		// Resets every "kelimepuani" label to "0".
		GameObject[] kellepgos = GameObject.FindGameObjectsWithTag ("kelimepuani"); 
		for(int a=0; a < kellepgos.Length; a ++ )
			kellepgos[a].guiText.text = "0";
		GameObject[] boslukgos = GameObject.FindGameObjectsWithTag ("bosluk"); 
		for(int b=0; b < boslukgos.Length; b ++ )
		{
			// Blanks each "bosluk" slot back to "_".
			boslukgos[b].guiText.text = "_";
			// GetComponentInParent checks the slot itself before its parents. Slots whose
			// GUITexture sits left of x = -2.4 turn gray, and nothing here restores the colour of
			// the others.
			if(boslukgos[b].GetComponentInParent<GUITexture>().transform.localPosition.x < -2.4f)
				boslukgos[b].GetComponentInParent<GUITexture>().color = Color.gray;
		}
	}
}
