// The example host: loads the sign-in scene, then reads one command a line from standard input
// (see README.md) and prints the scene loads, the game's logs and the texts that change.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main() {
		// Motor.Yukle calls SahneKurucu to build the scene, so Sahneler.Yukle sets it first;
		// without it a null SahneKurucu would leave every scene empty.
		Sahneler.Yukle("giris");
		string satir;
		while ((satir = Console.ReadLine()) != null) {
			// Splitting at the first space only keeps the rest as one argument, so "yaz Ayse
			// Yilmaz" passes "Ayse Yilmaz"; tikla and konum split that argument again themselves.
			string[] s = satir.Trim().Split(' ', 2);
			if (s[0] == "" || s[0].StartsWith("#")) continue;
			string arg = s.Length > 1 ? s[1] : "";
			// The scene name and the texts are taken before the command, so afterwards only the
			// texts that changed are printed.
			string sahne = Application.loadedLevelName;
			Dictionary<string, string> once = Yazilar();
			try {
				Komut(s[0], arg);
			}
			catch (Exception e) {
				// The game's methods run through MethodInfo.Invoke in Motor.Cagir, which wraps
				// their exceptions in a TargetInvocationException, so one level is unwrapped to
				// print the game's own message.
				Console.WriteLine("hata: " + (e.InnerException ?? e).Message);
			}
			// After a scene change the old objects are gone and nothing is compared; a text that
			// is new, with its name not in once, is never printed, only one that was there before
			// with another value.
			if (sahne == Application.loadedLevelName)
				foreach (KeyValuePair<string, string> y in Yazilar())
					if (once.TryGetValue(y.Key, out string eski) && eski != y.Value) Console.WriteLine("  " + y.Key + " = \"" + y.Value + "\"");
		}
	}

	static Dictionary<string, string> Yazilar() {
		Dictionary<string, string> yazilar = new Dictionary<string, string>();
		// Keyed by object name, so of two objects with the same name only the later one's text is
		// kept; objects tagged puan, such as harf1puan, are not in this list and are not watched.
		foreach (string etiket in new[] { "harf", "bosluk", "kelimepuani", "kelime", "Untagged" })
			foreach (GameObject g in GameObject.FindGameObjectsWithTag(etiket))
				if (g.guiText != null) yazilar[g.name] = g.guiText.text;
		return yazilar;
	}

	/// <summary>
	/// The invariant culture reads "0.5" the same whatever the machine's locale is.
	/// </summary>
	static float Sayi(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Nesne(string ad) {
		// GameObject.Find gives null for an unknown name, which becomes the message "hata: nesne
		// yok: ad".
		return GameObject.Find(ad) ?? throw new Exception("nesne yok: " + ad);
	}

	static void Komut(string komut, string arg) {
		switch (komut) {
			case "sahne": Sahneler.Yukle(arg); break;
			// Seconds are rounded to 0.02-second frames: "bekle 1" runs 50 frames.
			case "bekle": Motor.Calistir(Sayi(arg)); break;
			case "dokun":
				// An object with neither a GUIText nor a GUITexture gives null, which is not
				// false, so it still receives OnMouseDown.
				GameObject g = Nesne(arg);
				// A hidden GUI element takes no tap.
				if ((g.guiText ?? (Behaviour)g.guiTexture)?.enabled == false) Console.WriteLine("gizli: " + arg);
				else g.SendMessage("OnMouseDown");
				// One frame after the tap lets Update see what the tap changed and carries out a
				// LoadLevel it asked for.
				Motor.Kare();
				break;
			case "tikla":
				string[] xy = arg.Split(' ');
				// Two numbers in pixels from the top left, as in "tikla 400 211".
				Motor.Tikla(Sayi(xy[0]), Sayi(xy[1]));
				break;
			case "esc": Motor.TusaBas(KeyCode.Escape); break;
			case "yaz": Motor.Yaz(arg); break;
			case "konum":
				string[] ax = arg.Split(' ');
				GameObject n = Nesne(ax[0]);
				// Only x changes; y and z are kept.
				n.transform.localPosition = new Vector3(Sayi(ax[1]), n.transform.localPosition.y, n.transform.localPosition.z);
				break;
			case "ag":
				// Any argument other than "kapali" turns the network back on.
				Application.internetReachability = arg == "kapali" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
				break;
			case "goster":
				GameObject o = Nesne(arg);
				// x is shown with up to three decimals (0.3 prints as "0.3"); the text and texture
				// parts are added only when the object has them.
				Console.WriteLine(o.name + ": x=" + o.transform.localPosition.x.ToString("0.###", CultureInfo.InvariantCulture)
					+ (o.guiText != null ? " yazi=\"" + o.guiText.text + "\" renk=" + o.guiText.color + " acik=" + o.guiText.enabled : "")
					+ (o.guiTexture != null ? " doku=" + o.guiTexture.texture?.name + " renk=" + o.guiTexture.color + " acik=" + o.guiTexture.enabled : ""));
				break;
			default: Console.WriteLine("bilinmeyen komut: " + komut); break;
		}
	}
}
