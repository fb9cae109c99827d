/*
 * Drives the offline race scene through the shared helpers: dealing and letter points, moving
 * tiles into slots, valid and invalid words, race end and restart, bought power-ups and the flag.
 * Each test loads the scene and edits tile texts or car positions directly. It then runs frames or
 * seconds and checks texts, colours and positions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The offline race scene.
public class OyunTestleri : SahneTesti {
	[Fact]
	public void DagitimSesliHarfleriSabitYerlereKoyarVePuanlariYazar() {
		Yukle("oyun");
		for (int i = 1; i <= 16; i++)
			Assert.Equal(new[] { 1, 5, 6, 8, 9, 12 }.Contains(i), sesliler.Contains(Yazi("harf" + i)));
		Bul("harf1").guiText.text = "J";
		Bul("harf2").guiText.text = "Ğ";
		Bul("harf3").guiText.text = "A";
		// One frame lets the scene rewrite each tile's points from its new letter.
		Motor.Kare();
		Assert.Equal(new[] { "10", "8", "1" }, new[] { Yazi("harf1puan"), Yazi("harf2puan"), Yazi("harf3puan") });
	}

	[Fact]
	public void HarfIlkBosYereGiderDoluBosluguDokunmaBosaltir() {
		Yukle("oyun");
		Dokun("harf3");
		Dokun("harf1");
		// Tapped tiles fill the slots from the left in tap order, and the third slot stays empty.
		Assert.Equal(new[] { Yazi("harf3"), Yazi("harf1"), "_" }, new[] { Yazi("bosluk1"), Yazi("bosluk2"), Yazi("bosluk3") });
		Assert.Equal(Yazi("harf3puan"), Yazi("bosluk1puan"));
		Dokun("bosluk1");
		// Emptying a slot also sets its points to 0, and the next tapped tile refills this first
		// free slot.
		Assert.Equal(("_", "0"), (Yazi("bosluk1"), Yazi("bosluk1puan")));
		Dokun("harf5");
		Assert.Equal(Yazi("harf5"), Yazi("bosluk1"));
	}

	[Fact]
	public void GecerliKelimeOyuncuyuIlerletirSkoruYazarTahtayiYeniler() {
		Yukle("oyun");
		// The score is zeroed so the expected total counts this word alone.
		gonder.skor = 0;
		// Tile 16 is a consonant position, so after the board is re-dealt it must hold a consonant
		// again.
		Bul("harf16").guiText.text = "A";
		float x = X("oyuncu");
		Yerlestir("ARABA");
		Dokun("gonder");
		// White on slot 1 marks the flash right after a valid send.
		Assert.Equal(Color.white, Arka(1));
		// A second send while the tiles flash scores nothing more.
		Dokun("gonder");
		// After one second the car has moved 0.625 + 0.875 = 1.5, and the shown score is 12, the 5
		// letters plus the 7 points.
		Motor.Calistir(1);
		// 5 letters, 7 points, no bonus.
		Assert.Equal(x + 0.125f * 5 + 0.125f * 7, X("oyuncu"), 3);
		Assert.Equal("12", Yazi("skor"));
		Assert.Equal("ARABA", Yazi("kelime"));
		Assert.Equal(Color.gray, Arka(1));
		Assert.All(Enumerable.Range(1, 10), i => Assert.Equal("_", Yazi("bosluk" + i)));
		Assert.DoesNotContain(Yazi("harf16"), sesliler);
		Gonder("KALEM");
		// The newest word is listed first, and the older one sits on a clone of the word object.
		Assert.Equal(new[] { "KALEM", "ARABA" }, GameObject.FindGameObjectsWithTag("kelime").Select(k => k.guiText.text));
		Assert.Equal("kelime(Clone)", GameObject.FindGameObjectsWithTag("kelime")[1].name);
	}

	[Fact]
	public void YanlisKelimeTekHarfVeUzunKelimeBonusu() {
		Yukle("oyun");
		float x = X("oyuncu");
		Gonder("KZ");
		// An invalid word turns its slots red, keeps its letters and leaves the car where it was.
		Assert.Equal(new[] { Color.red, Color.red }, new[] { Arka(1), Arka(2) });
		Assert.Equal(("K", "Z"), (Yazi("bosluk1"), Yazi("bosluk2")));
		Assert.Equal(x, X("oyuncu"));

		// Removing Z leaves a single K, which is refused too.
		Dokun("bosluk2");
		Dokun("gonder");
		Motor.Calistir(1);
		Assert.Equal((Color.red, "K"), (Arka(1), Yazi("bosluk1")));
		Assert.Equal(x, X("oyuncu"));

		Yukle("oyun");
		x = X("oyuncu");
		Gonder("PORTAKAL");
		// 8 letters, 13 points, and the bonus of slot 8.
		Assert.Equal(x + 0.125f * 8 + 0.125f * 13 + 1, X("oyuncu"), 3);
		// After this 8-letter word, slot 7 shows green and slot 8 shows cyan.
		Assert.Equal(new[] { Color.green, Color.cyan }, new[] { Arka(7), Arka(8) });
	}

	[Fact]
	public void YarisSonu() {
		Yukle("oyun");
		Motor.Calistir(1);
		// Offline, the opponent moves on its own.
		Assert.True(X("oyuncu2") > -10);

		yaris.r2 = 10;
		// With 19 hard wins saved, this win makes 20. That sets the saved score to 20 and unlocks
		// the 20-wins achievement.
		PlayerPrefs.SetInt("toplamzorgalibiyeti", 19);
		XYap("oyuncu", 8);
		Motor.Kare();
		Assert.Equal("Kazandınız !", Yazi("oyunbitti"));
		Assert.True(Bul("bitti").guiTexture.enabled);
		// Both cars return to -10 when the race ends, and the opponent stays there afterwards.
		Assert.Equal((-10f, -10f), (X("oyuncu"), X("oyuncu2")));
		Assert.Equal(20, PlayerPrefs.GetInt("toplamzorgalibiyeti"));
		Assert.Equal(20, PlayerPrefs.GetInt("skor"));
		Assert.Contains("ACHIEVEMENT_ID_20_HARD_WINS", GPGSUnityPlugin.basarimlar);
		Motor.Calistir(1);
		Assert.Equal(-10f, X("oyuncu2"));

		Yukle("oyun");
		XYap("oyuncu2", 8);
		Motor.Kare();
		Assert.Equal("Kaybettiniz !", Yazi("oyunbitti"));
		Assert.Equal((-10f, -10f), (X("oyuncu"), X("oyuncu2")));
	}

	[Fact]
	public void TekrarBaslaSkoruKelimeleriVeBitisEkraniniSifirlar() {
		Yukle("oyun");
		Gonder("EV");
		Gonder("SU");
		XYap("oyuncu", 8);
		Motor.Kare();
		// The opponent is moved off the start, so the restart must put it back.
		XYap("oyuncu2", 3);
		Bul("tekrarbuton").SendMessage("OnMouseDown");
		Assert.Equal(("0", 0), (Yazi("skor"), gonder.skor));
		Assert.Equal("kelime", Assert.Single(GameObject.FindGameObjectsWithTag("kelime")).guiText.text);
		Assert.False(Bul("bitti").guiTexture.enabled);
		Assert.Equal((-10f, -10f), (X("oyuncu"), X("oyuncu2")));
	}

	[Fact]
	public void GucArttiricilarYalnizcaSatinAlininca() {
		Yukle("oyun");
		// Before purchase, neither power-up button is white, and clicks at their points change
		// nothing.
		Assert.NotEqual(Color.white, Bul("degistir").guiTexture.color);
		Assert.NotEqual(Color.white, Bul("turbo").guiTexture.color);
		Bul("harf1").guiText.text = "J";
		float x = X("oyuncu");
		Motor.Tikla(687, 279);
		Motor.Tikla(764, 279);
		Assert.Equal(("J", x), (Yazi("harf1"), X("oyuncu")));

		// Recording both purchases and reloading makes the buttons white and usable.
		AndroidPurchases.SatinAlimKaydet("harf_degistir");
		AndroidPurchases.SatinAlimKaydet("turbo");
		Yukle("oyun");
		Assert.Equal(Color.white, Bul("degistir").guiTexture.color);
		Degistir(687, 279, 10);

		x = X("oyuncu");
		Motor.Tikla(764, 279);
		Motor.Tikla(764, 279);
		// The second immediate turbo tap adds nothing, because each use moves the car by 2; after
		// 15 s it works again.
		Assert.Equal(x + 2, X("oyuncu"));
		Motor.Calistir(15);
		Motor.Tikla(764, 279);
		Assert.Equal(x + 4, X("oyuncu"));
	}

	[Fact]
	public void BayrakBirSaniyeSonraYerinde() {
		Yukle("oyun");
		Assert.NotEqual("bayrak", Bul("bayrak").guiTexture.texture.name);
		Motor.Calistir(1.1f);
		Assert.Equal("bayrak", Bul("bayrak").guiTexture.texture.name);
		// After 1.1 s the flag shows its texture at (0.815, 0.88).
		Assert.Equal((0.815f, 0.88f), (X("bayrak"), Bul("bayrak").transform.localPosition.y));
	}
}
