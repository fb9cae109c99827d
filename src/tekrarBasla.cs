using UnityEngine;

[System.Serializable]
public class tekrarBasla : MonoBehaviour {
public GameObject oyuncu1;
public GameObject oyuncu2;
void Start () {

}

void Update () {

}

/// <summary>
/// Replay resets the score, the word and both racers. The word reset repeats kelimeSil's steps,
/// including the kelimeler[0] access that throws when nothing is tagged "kelime".
/// </summary>
void OnMouseDown () {
if(PlayerPrefs.GetInt("ses")==1) GameObject.Find("buton").audio.Play();
 GameObject.Find("skor").guiText.text="0";
gonder.skor=0;
 GameObject[] kelimeler = GameObject.FindGameObjectsWithTag("kelime");
    kelimeler[0].name="kelime1";
  for (int i = 0; i < kelimeler.Length; i++) { if(kelimeler[i].name!="kelime1")  Destroy(kelimeler[i]);}
  if(GameObject.Find("kelime1")){
  GameObject.Find("kelime1").guiText.text="kelime";
  GameObject.Find("kelime1").name="kelime";
  gonder.sayi=0.1f;
  }
  // Calls Yenile on the type named oyun to deal a fresh set of letters.
  oyun.Yenile();
 GameObject.Find("kelimearkasi").guiTexture.enabled =false;
 GameObject.Find("bitisskor").guiText.enabled =false;
 GameObject.Find("bitti").animation.enabled =false;
 GameObject.Find("bitti").guiTexture.enabled =false;
 GameObject.Find("oyunbitti").guiText.enabled =false;
 GameObject.Find("tekrarbuton").guiTexture.enabled =false;
 GameObject.Find("tekrar").guiText.enabled =false;
 Vector3 pos1 = oyuncu1.transform.localPosition;
 // Both racers go back to x = -10, the same start line oyunonline uses.
 pos1.x = -10;
 oyuncu1.transform.localPosition = pos1;
 Vector3 pos2 = oyuncu2.transform.localPosition;
 pos2.x = -10;
 oyuncu2.transform.localPosition = pos2;
}
}
