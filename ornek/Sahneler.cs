// The host's part of each scene: no engine scene file exists here, so each builder creates the
// objects its scripts look up (names, tags, components, parents) and sets their inspector fields.
// Textures are blank placeholders.
using System;
using System.IO;
using UnityEngine;

public static class Sahneler {
	/// <summary>
	/// The dimmed and the normal colour, given below to degistirturbo and degistir as their
	/// inspector fields.
	/// </summary>
	static readonly Color pasif = new Color(0.3f, 0.3f, 0.3f), orj = Color.white;

	// Loads a scene now; Application.LoadLevel reaches here at the end of its frame.
	public static void Yukle(string ad) {
		Motor.SahneKurucu = Kur;
		Motor.Yukle(ad);
	}

	/// <summary>
	/// A name with no case here, such as "hakkinda", builds nothing: the scene stays empty, yet
	/// loadedLevelName already holds the new name.
	/// </summary>
	static void Kur(string ad) {
		Console.WriteLine("sahne: " + ad);
		switch (ad) {
			case "giris": new GameObject("yonetici").AddComponent<giris>(); break;
			case "menu": Menu(); break;
			case "ayarlar": Ayarlar(); break;
			case "reklam": new GameObject("yonetici").AddComponent<Reklamsahne>(); break;
			case "oyun": Oyun(); break;
			case "online": Online(); break;
		}
	}

	/// <summary>
	/// The default tag Untagged is one the example host watches, so these texts are printed when
	/// they change; acik false starts the text hidden.
	/// </summary>
	static GameObject Yazi(string ad, string metin = "", string etiket = "Untagged", bool acik = true) {
		GameObject g = new GameObject(ad) { tag = etiket };
		GUIText yazi = g.AddComponent<GUIText>();
		yazi.text = metin;
		yazi.enabled = acik;
		return g;
	}

	/// <summary>
	/// The GUITexture has no texture, so its texture is null until a script sets one.
	/// </summary>
	static GameObject Resim(string ad, bool acik = true) {
		GameObject g = new GameObject(ad);
		g.AddComponent<GUITexture>().enabled = acik;
		return g;
	}

	/// <summary>
	/// Gives the object an Animation whose Play does nothing here.
	/// </summary>
	static GameObject Canli(GameObject g) {
		g.AddComponent<Animation>();
		return g;
	}

	static void Sesler(params string[] adlar) {
		foreach (string ad in adlar) new GameObject(ad).AddComponent<AudioSource>();
	}

	/// <summary>
	/// A blank texture told apart only by its name, which goster prints and the tests compare.
	/// </summary>
	static Texture Doku(string ad) { return new Texture { name = ad }; }

	/// <summary>
	/// Cars start at x = -10, the start of the track that yaris drives.
	/// </summary>
	static GameObject Arac(string ad, string etiket = "Untagged") {
		GameObject g = new GameObject(ad) { tag = etiket };
		g.transform.localPosition = new Vector3(-10, 0, 0);
		return g;
	}

	/// <summary>
	/// girisYap and Reklam share one object, so both receive a message sent to yonetici.
	/// </summary>
	static void Menu() {
		GameObject yonetici = new GameObject("yonetici");
		yonetici.AddComponent<girisYap>();
		yonetici.AddComponent<Reklam>();
		Yazi("kullanici");
		Canli(Resim("genelpuan", false));
		Yazi("benzinsayi");
		Resim("tavsiye", false);
	}

	static void Ayarlar() {
		// The settings script sits on a text object named ayarlar, so its own guiText is that
		// text.
		kelimegonder ayarlar = Yazi("ayarlar").AddComponent<kelimegonder>();
		ayarlar.sesacik = Doku("sesacik");
		ayarlar.seskapali = Doku("seskapali");
		ayarlar.muzikacik = Doku("muzikacik");
		ayarlar.muzikkapali = Doku("muzikkapali");
		Resim("ses");
		Resim("muzik");
		Sesler("buton");
		Yazi("mesajdurumu");
		Yazi("kelimeyazi");
		Resim("gonder").AddComponent<mono_gmail>();
	}

	// The letter board both races share: tiles, their points, slots on their coloured tiles, the
	// word list and the send button with its script (gonder or gonderonline, the same fields).
	static void Tahta<T>(GameObject oyuncu) where T : MonoBehaviour, new() {
		// Each of the 16 tiles gets a tappable letter text tagged harf, a points text tagged puan
		// and an object hN with an Animation.
		for (int i = 1; i <= 16; i++) {
			Yazi("harf" + i, "", "harf").AddComponent<harfsec>();
			Yazi("harf" + i + "puan", "", "puan");
			Canli(new GameObject("h" + i));
		}
		// Slot backgrounds are placed by x, rising from left to right; each slot text is made a
		// child of its background so a search up the parent chain from the slot reaches it.
		float[] xler = { -2.9f, -2.8f, -2.7f, -2.6f, -2.5f, -2.45f, -2.4f, -2.35f, -2.25f, -2.15f };
		GameObject[] bosluklar = new GameObject[10];
		for (int i = 1; i <= 10; i++) {
			GameObject arka = Resim("bosluk" + i + "arka");
			arka.transform.localPosition = new Vector3(xler[i - 1], 0, 0);
			// "_" marks an empty slot for harfsec, and the slot's points label starts at "0".
			bosluklar[i - 1] = Yazi("bosluk" + i, "_", "bosluk");
			bosluklar[i - 1].transform.parent = arka.transform;
			bosluklar[i - 1].AddComponent<harfsec>();
			Yazi("bosluk" + i + "puan", "0", "kelimepuani");
		}
		// Each bonus text is named after its own text, so "+50" is found by the name "+50".
		foreach (string ad in new[] { "+25", "+50", "+100", "+250" }) Yazi(ad, ad);
		Yazi("skor", "0");
		Sesler("buton", "gidis");
		// dynamic because gonder and gonderonline share field names but no type; a misspelt field
		// fails only when the scene is built, with a RuntimeBinderException.
		dynamic gonder = Canli(Resim("gonder")).AddComponent<T>();
		gonder.oyuncu1 = oyuncu;
		gonder.harfler = bosluklar;
		gonder.kelimeobje = Yazi("kelime", "kelime", "kelime");
		// The word list is read from sozluk.txt in the program's own folder; if the file is not
		// there File.ReadAllText throws and the scene is not finished.
		gonder.sozluk = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sozluk.txt")));
		// The chained assignment makes yesil and ybes both green.
		gonder.yesil = gonder.ybes = Color.green;
		gonder.elli = Color.cyan;
		gonder.yuz = Color.yellow;
		gonder.iyelli = Color.magenta;
		gonder.yanlis = Color.red;
	}

	/// <summary>
	/// Only oyuncu2 gets yaris, so only the opponent's car drives by itself.
	/// </summary>
	static void Oyun() {
		GameObject oyuncu = Arac("oyuncu"), oyuncu2 = Arac("oyuncu2");
		oyuncu2.AddComponent<yaris>();
		GameObject yonetici = new GameObject("yonetici");
		oyun oyun = yonetici.AddComponent<oyun>();
		oyun.oyuncu1 = oyuncu;
		oyun.oyuncu2 = oyuncu2;
		degistirturbo guc = yonetici.AddComponent<degistirturbo>();
		guc.oyuncu = oyuncu;
		guc.pasif = pasif;
		// One chained assignment makes all three normal colours white.
		guc.orj = guc.degiconorj = guc.turboiconorj = orj;
		yonetici.AddComponent<tetik>();
		new GameObject("oyuncuismi").AddComponent<TextMesh>();
		Resim("bilgiresim", false);
		Tahta<gonder>(oyuncu);
		// yaris moves its car only while the GUITexture of bitti is disabled, so bitti must start
		// hidden or the race would not run.
		Canli(Resim("bitti", false));
		Yazi("oyunbitti", "", "Untagged", false);
		tekrarBasla tekrar = Resim("tekrarbuton", false).AddComponent<tekrarBasla>();
		tekrar.oyuncu1 = oyuncu;
		tekrar.oyuncu2 = oyuncu2;
		Yazi("tekrar", "Tekrar", "Untagged", false);
		Resim("kelimearkasi", false);
		Yazi("bitisskor", "", "Untagged", false);
		Sesler("kazandin", "kaybettin", "korna");
		foreach (string ad in new[] { "degistir", "degistiricon", "turbo", "turboicon" }) Resim(ad);
		animasyon bayrak = Resim("bayrak").AddComponent<animasyon>();
		bayrak.bayrak = Doku("bayrak");
		bayrak.frames = new[] { Doku("kare1"), Doku("kare2") };
	}

	static void Online() {
		// Both cars are tagged oyuncu, and oyuncu2 has no yaris here, so the opponent moves only
		// when the host sets its position with konum.
		GameObject oyuncu = Arac("oyuncu", "oyuncu");
		Arac("oyuncu2", "oyuncu");
		GameObject yonetici = new GameObject("yonetici");
		oyunonline oyunonline = yonetici.AddComponent<oyunonline>();
		oyunonline.oyuncu1 = oyuncu;
		oyunonline.uc = Doku("uc");
		oyunonline.iki = Doku("iki");
		oyunonline.bir = Doku("bir");
		degistir degistir = yonetici.AddComponent<degistir>();
		degistir.pasif = pasif;
		degistir.orj = degistir.yaziorj = orj;
		foreach (string ad in new[] { "basla", "bilgi", "bitti", "menu", "tekrar", "paylasyazi", "skor1", "skor2", "etap", "degistiryazi" }) Yazi(ad);
		foreach (string ad in new[] { "yol", "araba", "gerisayim", "bittiarka", "degistir" }) Resim(ad);
		Canli(Resim("giris"));
		Resim("tekrarbuton").AddComponent<oyunbittitekrar>();
		Resim("menubuton").AddComponent<oyunbittimenu>();
		Resim("paylasbuton").AddComponent<oyunbittipaylas>();
		Tahta<gonderonline>(oyuncu);
	}
}
