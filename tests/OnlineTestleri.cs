/*
 * Drives the online race scene through its stages, moving cars past x = 9 by hand. Each test loads
 * the scene, then checks stage scores, the stage counter, end texts, countdown textures and the
 * end buttons.
 */
using UnityEngine;
using Xunit;

// The online race scene; the opponent's car is moved by hand, as the network would.
public class OnlineTestleri : SahneTesti {
	/// <summary>
	/// The countdown step is read from the name of the texture it shows.
	/// </summary>
	static string Geri() { return Bul("gerisayim").guiTexture.texture.name; }

	// One stage: the winner crosses x = 9, the opponent goes back to the start, the countdown ends.
	static void Etap(string kazanan) {
		XYap(kazanan, 9);
		Motor.Kare();
		XYap("oyuncu2", -10);
		// 6.1 s covers the three 2-second countdown steps timed in the first test, so the next
		// stage is ready.
		Motor.Calistir(6.1f);
	}

	[Fact]
	public void EtapKazanilirKaybedilirVeGeriSayimdaIkinciKezSayilmaz() {
		Yukle("online");
		Gonder("EV");
		Gonder("SU");
		XYap("oyuncu", 9);
		Motor.Kare();
		Assert.Equal(("1", "2/3", "1. Etabı Kazandın !"), (Yazi("skor1"), Yazi("etap"), Yazi("bitti")));
		// The winning car is already back at -10, and the countdown shows its first texture.
		Assert.Equal(("uc", -10f), (Geri(), X("oyuncu")));
		Motor.Calistir(2);
		Assert.Equal("iki", Geri());
		Motor.Calistir(2);
		Assert.Equal("bir", Geri());
		Motor.Calistir(2.1f);
		Assert.False(Bul("gerisayim").guiTexture.enabled);
		Assert.Equal("kelime", Assert.Single(GameObject.FindGameObjectsWithTag("kelime")).guiText.text);
		Assert.Equal(0.1f, gonderonline.sayi);

		XYap("oyuncu2", 9);
		Motor.Kare();
		Assert.Equal(("1", "3/3", "2. Etabı Kaybettin !"), (Yazi("skor2"), Yazi("etap"), Yazi("bitti")));
		// Three seconds later, with oyuncu2 still past the line, the second stage is not counted
		// again.
		Motor.Calistir(3);
		Assert.Equal(("1", "3/3"), (Yazi("skor2"), Yazi("etap")));
	}

	[Fact]
	public void UcEtaptanSonraSonuc() {
		Yukle("online");
		Etap("oyuncu");
		Etap("oyuncu2");
		Etap("oyuncu");
		// Two stage wins out of three give the winning text and show the share button; the reverse
		// order below gives the losing text and hides it.
		Assert.Equal("Tebrikler, Kazandın !", Yazi("bitti"));
		Assert.True(Bul("paylasbuton").guiTexture.enabled);

		Yukle("online");
		Etap("oyuncu2");
		Etap("oyuncu2");
		Etap("oyuncu");
		Assert.Equal("Maalesef Kaybettin !", Yazi("bitti"));
		Assert.False(Bul("paylasbuton").guiTexture.enabled);
	}

	[Fact]
	public void YediHarfliKelimeBasarimVeSkorVerir() {
		Yukle("online");
		float x = X("oyuncu");
		Yerlestir("TELEFON");
		Dokun("gonder");
		// A second tap during the flash adds nothing, so the car moves 0.875 + 1.75 + 0.5 = 3.125
		// only once.
		Dokun("gonder");
		Motor.Calistir(1.2f);
		// Sent once: 7 letters, 14 points, and the bonus of slot 7.
		Assert.Equal(x + 0.125f * 7 + 0.125f * 14 + 0.5f, X("oyuncu"), 3);
		Assert.Contains("ACHIEVEMENT_ID_7_LETTERS", GPGSUnityPlugin.basarimlar);
		Assert.Equal(5, PlayerPrefs.GetInt("skor"));
	}

	[Fact]
	public void DegistirUcSaniyedeBirKez() {
		Yukle("online");
		// The swap button sits at (725, 279) here and works again after 3 s.
		Degistir(725, 279, 3);
	}

	[Fact]
	public void BitisDugmeleri() {
		Yukle("online");
		Dokun("menubuton");
		Assert.Equal("menu", Application.loadedLevelName);
		Yukle("online");
		Dokun("tekrarbuton");
		Assert.Equal("gecis", Application.loadedLevelName);

		PlayerPrefs.SetInt("skor", 3);
		Yukle("online");
		Dokun("paylasbuton");
		// A second tap adds nothing: the saved score goes from 3 to 4, and one leaderboard entry
		// holds 4.
		Dokun("paylasbuton");
		Assert.Equal(4, PlayerPrefs.GetInt("skor"));
		Assert.Equal(4, Assert.Single(GPGSUnityPlugin.skorlar).Value);
		Assert.Equal("Skorun Eklendi, Tebrikler !", Yazi("paylasyazi"));
	}
}
