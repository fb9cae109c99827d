/*
 * Runs a three-stage race with dealt letter tiles, where each stage is won or lost by where
 * oyuncu1 stands when any racer reaches x >= 9. Start shows the intro UI, sizes fonts to the
 * screen and deals letters through Yenile. Update scores a finished stage once, guarded by oyun,
 * and then starts the gerisay coroutine. After a six-second countdown, gerisay clears the word
 * through kelimeSil and sets oyun back to true. After the third stage, Update shows the final
 * screen instead, and on every frame it rewrites each letter's point label. Stage flags are shared
 * through statics here and in MultiPlayerGame and gonderonline.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class oyunonline : MonoBehaviour {
[System.NonSerialized]
public static int random1;
[System.NonSerialized]
public static int random2;
/// <summary>
/// Counts stages that ended with oyuncu1 at x &gt;= 9, while skor2 counts the others; each scored
/// stage raises exactly one of them.
/// </summary>
public int skor1;
public int skor2;
public GameObject oyuncu;
public GameObject oyuncu1;
public GameObject[] oyuncular;
/// <summary>
/// One-based stage counter, raised once per scored stage; a value above 3 ends the match and shows
/// the final screen.
/// </summary>
public int etap = 1;
/// <summary>
/// True while the current stage can still be scored; Update clears it on scoring and gerisay sets
/// it again after the countdown.
/// </summary>
public bool oyun = true;
[System.NonSerialized]
public static bool etapbitti;
[System.NonSerialized]
public static string[] sessizharfler = new string[] {"B","C","Ç","D","F","G","Ğ","J","K","L","M","N","P","R","S","Ş","T","V","Y","Z"};
[System.NonSerialized]
public static string[] sesliharfler = new string[] {"A","E","I","İ","O","Ö","U","Ü"};
/// <summary>
/// Countdown images, which gerisay shows in the order uc, iki, bir for two seconds each.
/// </summary>
public Texture bir;
public Texture iki;
public Texture uc;
public bool bitti;
/// <summary>
/// Set once a racer reaches x &gt;= 9; together with etapbitti and !oyun it lets Update start the
/// next-stage countdown.
/// </summary>
public bool forbitti;

void Start () {
	if(PlayerPrefs.GetInt("ilkoyun")!=1)
		PlayerPrefs.SetInt("ilkoyun", 1);
 Vector3 oyuncuPos = oyuncu1.transform.localPosition;
 oyuncuPos.x = -10;
 oyuncu1.transform.localPosition = oyuncuPos;
 // Stops the device screen from dimming while the race runs.
 Screen.sleepTimeout = SleepTimeout.NeverSleep;
 GameObject.Find("basla").guiText.enabled = true;
 GameObject.Find("yol").guiTexture.enabled = true;
 GameObject.Find("bilgi").guiText.enabled = true;
 GameObject.Find("araba").guiTexture.enabled = true;
 GameObject.Find("giris").guiTexture.enabled = true;
 GameObject.Find("gerisayim").guiTexture.enabled = false;
 GameObject.Find("bitti").guiText.enabled = false;
 GameObject.Find("bittiarka").guiTexture.enabled = false;
 GameObject.Find("tekrarbuton").guiTexture.enabled = false;
 GameObject.Find("menu").guiText.enabled = false;
 GameObject.Find("tekrar").guiText.enabled = false;
 GameObject.Find("menubuton").guiTexture.enabled = false;
 GameObject.Find("paylasyazi").guiText.enabled = false;
 GameObject.Find("paylasbuton").guiTexture.enabled = false;
 // Font sizes follow the screen width with integer division: at 1280 pixels, width/25 gives 51,
 // width/80 gives 16 and width/40 gives 32.
 GameObject.Find("skor").guiText.fontSize = Screen.width/25;
 GameObject.Find("bilgi").guiText.fontSize = Screen.width/25;
 GameObject.Find("skor1").guiText.fontSize = Screen.width/25;
 GameObject.Find("skor2").guiText.fontSize = Screen.width/25;
  GameObject.Find("etap").guiText.fontSize = Screen.width/25;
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
 GameObject[] gos = GameObject.FindGameObjectsWithTag("puan");
 // Assumes at least 16 objects tagged "puan"; with fewer, gos[q] throws once q passes the end of the
 // array.
 for (int q=0;q<16;q++)  gos[q].guiText.fontSize = Screen.width/40;
 Yenile();
}


void Update () {
 string kul = PlayerPrefs.GetString("kullaniciadi");
 // Racers are looked up on every frame, so the set follows objects tagged "oyuncu" as they appear
 // or vanish.
 oyuncular = GameObject.FindGameObjectsWithTag("oyuncu");

  // Any racer reaching x >= 9 ends the stage, but the outcome depends only on oyuncu1: at or past
  // 9 it is a win, otherwise a loss.
  foreach (GameObject yarisci in oyuncular) {
            if(yarisci.transform.localPosition.x>=9)
            {
				if(oyuncu1.transform.localPosition.x>=9)

				 {
					 // The message uses etap before it is raised, so ending stage 1 shows "1." and
					 // leaves etap at 2.
					 GameObject.Find("bitti").guiText.text = (etap)+". Etabı Kazandın !";
					 // The oyun guard scores each stage once, even though this loop runs on many
					 // frames and several racers may be past 9.
					 if(this.oyun)
					  {
					   skor1=skor1+1;
					    etap=etap+1;
					   this.oyun=false;
					    etapbitti=true;
					  }
					 GameObject.Find("skor1").guiText.text=skor1.ToString();
				}
				else if(oyuncu1.transform.localPosition.x<9)
                 {
					 GameObject.Find("bitti").guiText.text = (etap)+". Etabı Kaybettin !";
					  if(this.oyun)
					  {
					   skor2=skor2+1;
					    etap=etap+1;
					   this.oyun=false;
					   etapbitti=true;
					  }
                   GameObject.Find("skor2").guiText.text=skor2.ToString();
                }
                forbitti=true;
			}
      }
    // After the third stage etap is 4, so this block is skipped and the final screen below takes
    // over instead of a countdown.
    if(etapbitti==true&& etap<=3 && forbitti==true && !oyun)

    {

    MultiPlayerGame.basadon=true;
    // oyuncu1 goes back to the start line right away, and gerisay moves it there again after the
    // countdown.
    Vector3 oyuncuPos = oyuncu1.transform.localPosition;
    oyuncuPos.x = -10;
    oyuncu1.transform.localPosition = oyuncuPos;
     GameObject.Find("bitti").guiText.enabled = true;
     Vector3 bittiPos = GameObject.Find("bitti").transform.localPosition;
     // bitti is shown lower during the countdown; gerisay hides it and puts it back at y 0.7.
     bittiPos.y = 0.42f;
     GameObject.Find("bitti").transform.localPosition = bittiPos;
	 GameObject.Find("giris").guiTexture.enabled = true;
     Vector3 girisScale = GameObject.Find("giris").transform.localScale;
     girisScale.y = 0.5f;
     GameObject.Find("giris").transform.localScale = girisScale;
     GameObject.Find("giris").animation.enabled = true;
     GameObject.Find("gerisayim").guiTexture.enabled = true;
      // The countdown runs over later frames, while the flags below are reset right away. oyun
      // stays false until gerisay ends, so a racer still past x >= 9 during the countdown scores
      // no second stage.
      StartCoroutine(gerisay());
     GameObject.Find("etap").guiText.text = etap+"/3";

   etapbitti=false;
    MultiPlayerGame.basadon=false;
    forbitti=false;
    }

 // Runs on every frame once the match is over. Each stage raises exactly one score, so three
 // stages give a total of 3 and one side always leads, for example 2 to 1.
 if(etap>3)
     {

    GameObject.Find("bitti").guiText.enabled = true;
     GameObject.Find("bitti").guiText.fontSize = Screen.width/15;
     GameObject.Find("bittiarka").guiTexture.enabled = true;
     GameObject.Find("menubuton").guiTexture.enabled = true;
     GameObject.Find("tekrarbuton").guiTexture.enabled = true;
          GameObject.Find("menu").guiText.enabled = true;
     GameObject.Find("menu").guiText.fontSize = Screen.width/25;
     GameObject.Find("tekrar").guiText.enabled = true;
     GameObject.Find("tekrar").guiText.fontSize = Screen.width/25;
     // The score labels move to the centre of the final screen, and z 20 lifts them above GUI
     // elements with a lower z.
     Vector3 skor1Pos = GameObject.Find("skor1").transform.localPosition;
     skor1Pos.z = 20;
     skor1Pos.x = 0.42f;
     skor1Pos.y = 0.57f;
     GameObject.Find("skor1").transform.localPosition = skor1Pos;
     GameObject.Find("skor1").guiText.fontSize = Screen.width/15;
     GameObject.Find("skor2").guiText.fontSize = Screen.width/15;
     Vector3 skor2Pos = GameObject.Find("skor2").transform.localPosition;
     skor2Pos.z = 20;
     skor2Pos.x = 0.57f;
     skor2Pos.y = 0.57f;
     GameObject.Find("skor2").transform.localPosition = skor2Pos;
	 if(skor1>skor2){
	 GameObject.Find("bitti").guiText.text = "Tebrikler, Kazandın !";
     // The share button and its label appear only when oyuncu1 won more stages.
     GameObject.Find("paylasbuton").guiTexture.enabled = true;
     GameObject.Find("paylasyazi").guiText.enabled = true;
     GameObject.Find("paylasyazi").guiText.fontSize = Screen.width/35;
     }
     if(skor2>skor1)
	  GameObject.Find("bitti").guiText.text = "Maalesef Kaybettin !";

     }
 // Each object tagged "harf" needs a partner whose name is its own with "puan" appended, and that
 // partner gets the point value of the shown letter. For example, harf3 showing "Ş" sets harf3puan
 // to "4". Text matching no list leaves the partner unchanged.
 GameObject[] harf = GameObject.FindGameObjectsWithTag("harf");
   for (int z = 0; z < harf.Length; z++) {
   GameObject go=harf[z];
   if(go.guiText.text=="A"||go.guiText.text=="E"||go.guiText.text=="İ"||go.guiText.text=="K"||go.guiText.text=="L"||go.guiText.text=="N"||go.guiText.text=="R"||go.guiText.text=="T")
     GameObject.Find(go.name+"puan").guiText.text="1";
   else if(go.guiText.text=="I"||go.guiText.text=="M"||go.guiText.text=="O"||go.guiText.text=="S"||go.guiText.text=="U")
     GameObject.Find(go.name+"puan").guiText.text="2";
   else if(go.guiText.text=="B"||go.guiText.text=="D"||go.guiText.text=="Ü"||go.guiText.text=="Y")
     GameObject.Find(go.name+"puan").guiText.text="3";
   else if(go.guiText.text=="C"||go.guiText.text=="Ç"||go.guiText.text=="Ş"||go.guiText.text=="Z")
     GameObject.Find(go.name+"puan").guiText.text="4";
   else if(go.guiText.text=="G"||go.guiText.text=="H"||go.guiText.text=="P")
     GameObject.Find(go.name+"puan").guiText.text="5";
   else if(go.guiText.text=="F"||go.guiText.text=="Ö"||go.guiText.text=="V")
     GameObject.Find(go.name+"puan").guiText.text="7";
   else if(go.guiText.text=="Ğ")
     GameObject.Find(go.name+"puan").guiText.text="8";
   else if(go.guiText.text=="J")
     GameObject.Find(go.name+"puan").guiText.text="10";
  }
}
public void kelimeSil()
{

  // Keeps one "kelime" object and destroys the rest. If no object has that tag, kelimeler[0] throws.
  GameObject[] kelimeler = GameObject.FindGameObjectsWithTag("kelime");
    // Naming the survivor first lets the loop spare it. Destroy only takes effect at the end of
    // the frame, so the destroyed objects can still be found until then, which is why the survivor
    // is picked out by name.
    kelimeler[0].name="kelime1";
  for (int i = 0; i < kelimeler.Length; i++) { if(kelimeler[i].name!="kelime1")  Destroy(kelimeler[i]);}
  if(GameObject.Find("kelime1")){
  GameObject.Find("kelime1").guiText.text="kelime";
  GameObject.Find("kelime1").name="kelime";
  gonderonline.sayi=0.1f;
  }
}

/// <summary>
/// Shows uc, iki and bir for two seconds each, six seconds in all. It then restores the stage
/// layout, plays the giris animation, clears the word and reopens scoring. oyuncu1 and the named
/// objects must still exist when it resumes.
/// </summary>
public IEnumerator gerisay(){
     GameObject.Find("gerisayim").guiTexture.texture=uc;
	  yield return new WaitForSeconds(2);
     GameObject.Find("gerisayim").guiTexture.texture=iki;
	  yield return new WaitForSeconds(2);
     GameObject.Find("gerisayim").guiTexture.texture=bir;
	  yield return new WaitForSeconds(2);
     GameObject.Find("gerisayim").guiTexture.enabled = false;
     GameObject.Find("bitti").guiText.enabled = false;
     Vector3 bittiPos = GameObject.Find("bitti").transform.localPosition;
     bittiPos.y = 0.7f;
     GameObject.Find("bitti").transform.localPosition = bittiPos;
     GameObject.Find("giris").animation.Play();
     Vector3 oyuncuPos = oyuncu1.transform.localPosition;
     oyuncuPos.x = -10;
     oyuncu1.transform.localPosition = oyuncuPos;
      MultiPlayerGame.basadon=true;
    kelimeSil();
    // Reopened last, so no stage is scored until the word is cleared and oyuncu1 is back at x -10.
    oyun=true;
}

/// <summary>
/// Deals six slots from sesliharfler and ten from sessizharfler, each drawn on its own, so letters
/// may repeat, and plays each slot's matching h animation. Random.Range with ints excludes the
/// upper bound, so indexes run from 0 to Length - 1, which is 0 to 7 for the eight entries of
/// sesliharfler. random1 and random2 keep only the last index drawn.
/// </summary>
public static void Yenile(){
 oyunonline.random1 = Random.Range(0, sesliharfler.Length);
 GameObject.Find("harf1").guiText.text = sesliharfler[random1];

 GameObject.Find("h1").animation.Play();
 oyunonline.random1 = Random.Range(0, sesliharfler.Length);
 GameObject.Find("harf12").guiText.text = sesliharfler[random1];

 GameObject.Find("h12").animation.Play();
  oyunonline.random1 = Random.Range(0, sesliharfler.Length);
 GameObject.Find("harf9").guiText.text = sesliharfler[random1];

 GameObject.Find("h9").animation.Play();
  oyunonline.random1 = Random.Range(0, sesliharfler.Length);
 GameObject.Find("harf5").guiText.text = sesliharfler[random1];

 GameObject.Find("h5").animation.Play();
  oyunonline.random1 = Random.Range(0, sesliharfler.Length);
 GameObject.Find("harf8").guiText.text = sesliharfler[random1];

 GameObject.Find("h8").animation.Play();
  oyunonline.random1 = Random.Range(0, sesliharfler.Length);
 GameObject.Find("harf6").guiText.text = sesliharfler[random1];
 GameObject.Find("h6").animation.Play();
 oyunonline.random2 = Random.Range(0, sessizharfler.Length);
 GameObject.Find("harf2").guiText.text = sessizharfler[random2];
 GameObject.Find("h2").animation.Play();
  oyunonline.random2 = Random.Range(0, sessizharfler.Length);
 GameObject.Find("harf3").guiText.text = sessizharfler[random2];
 GameObject.Find("h3").animation.Play();
  oyunonline.random2 = Random.Range(0, sessizharfler.Length);
 GameObject.Find("harf4").guiText.text = sessizharfler[random2];

 GameObject.Find("h4").animation.Play();
  oyunonline.random2 = Random.Range(0, sessizharfler.Length);
 GameObject.Find("harf10").guiText.text = sessizharfler[random2];
 GameObject.Find("h10").animation.Play();
  oyunonline.random2 = Random.Range(0, sessizharfler.Length);
 GameObject.Find("harf11").guiText.text = sessizharfler[random2];

 GameObject.Find("h11").animation.Play();
  oyunonline.random2 = Random.Range(0, sessizharfler.Length);
 GameObject.Find("harf7").guiText.text = sessizharfler[random2];

 GameObject.Find("h7").animation.Play();

  oyunonline.random2 = Random.Range(0, sessizharfler.Length);
 GameObject.Find("harf13").guiText.text = sessizharfler[random2];

 GameObject.Find("h13").animation.Play();
  oyunonline.random2 = Random.Range(0, sessizharfler.Length);
 GameObject.Find("harf14").guiText.text = sessizharfler[random2];

 GameObject.Find("h14").animation.Play();
  oyunonline.random2 = Random.Range(0, sessizharfler.Length);
 GameObject.Find("harf15").guiText.text = sessizharfler[random2];

 GameObject.Find("h15").animation.Play();
  oyunonline.random2 = Random.Range(0, sessizharfler.Length);
 GameObject.Find("harf16").guiText.text = sessizharfler[random2];

 GameObject.Find("h16").animation.Play();

 // Word score labels restart at "0" and every blank at "_".
 GameObject[] kellepgos = GameObject.FindGameObjectsWithTag("kelimepuani");
 for(int x=0;x<kellepgos.Length;x++)
       	kellepgos[x].guiText.text="0";
 GameObject[] boslukgos = GameObject.FindGameObjectsWithTag("bosluk");
 for(int l=0;l<boslukgos.Length;l++)
 {
 boslukgos[l].guiText.text="_";
  // GetComponentInParent checks the object itself before its ancestors; a blank whose GUITexture
  // sits left of x -2.4 is greyed out.
  if(boslukgos[l].GetComponentInParent<GUITexture>().transform.localPosition.x<-2.4f)
    boslukgos[l].GetComponentInParent<GUITexture>().color=Color.gray;
 }
}
}
