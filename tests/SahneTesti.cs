using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads its scenes with the example host's builders and drives the frame loop.
public abstract class SahneTesti {
	protected static readonly string[] sesliler = { "A", "E", "I", "İ", "O", "Ö", "U", "Ü" };

	static SahneTesti() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_DOSYASI", Path.Combine(Path.GetTempPath(), "oyun-test-playerprefs.txt"));
	}

	protected SahneTesti() {
		PlayerPrefs.DeleteAll();
		GPGSUnityPlugin.response = null;
		GPGSUnityPlugin.basarimlar.Clear();
		GPGSUnityPlugin.skorlar.Clear();
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
	}

	// Loads the scene and runs its first frame (Awake, Start, Update).
	protected static void Yukle(string sahne) {
		Sahneler.Yukle(sahne);
		Motor.Kare();
	}

	protected static GameObject Bul(string ad) { return GameObject.Find(ad); }

	protected static string Yazi(string ad) { return Bul(ad).guiText.text; }

	protected static float X(string ad) { return Bul(ad).transform.localPosition.x; }

	protected static void XYap(string ad, float x) { Bul(ad).transform.localPosition = new Vector3(x, 0, 0); }

	protected static Color Arka(int bosluk) { return Bul("bosluk" + bosluk + "arka").guiTexture.color; }

	protected static void Dokun(string ad) {
		Bul(ad).SendMessage("OnMouseDown");
		Motor.Kare();
	}

	// Puts the word's letters on tiles harf1.. and taps them into the slots, as a player would.
	protected static void Yerlestir(string kelime) {
		for (int i = 0; i < kelime.Length; i++) Bul("harf" + (i + 1)).guiText.text = kelime[i].ToString();
		Motor.Kare();
		for (int i = 1; i <= kelime.Length; i++) Dokun("harf" + i);
	}

	// Places the word and sends it, then waits for the tiles to flash.
	protected static void Gonder(string kelime) {
		Yerlestir(kelime);
		Dokun("gonder");
		Motor.Calistir(1.2f);
	}

	// The letter-swap button at that point re-deals (a consonant on vowel tile harf1 is replaced),
	// then does nothing until its cooldown has passed.
	protected static void Degistir(float x, float y, float bekleme) {
		Bul("harf1").guiText.text = "J";
		Motor.Tikla(x, y);
		Assert.Contains(Yazi("harf1"), sesliler);
		Bul("harf1").guiText.text = "J";
		Motor.Tikla(x, y);
		Assert.Equal("J", Yazi("harf1"));
		Motor.Calistir(bekleme);
		Motor.Tikla(x, y);
		Assert.Contains(Yazi("harf1"), sesliler);
	}
}
