/*
 * Each test loads a scene with the base class's Yukle, drives the frame loop with Motor's taps,
 * typing, key presses and waits, and then checks the texts on screen, PlayerPrefs and the counters
 * kept by the stubs. The stubs' static state, such as the shown ad count and
 * GPGSUnityPlugin.response, carries over between tests, which is why Reklamlar compares against
 * the count it started with.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Sign-in, name and score, settings, the word suggestion mail and the ads.
public class DigerTestleri : SahneTesti {
	[Fact]
	public void GirisAgVarsaMenuyeGecerYoksaBekler() {
		Application.internetReachability = NetworkReachability.NotReachable;
		Yukle("giris");
		// With the network off, a second of frames must neither leave giris nor sign in.
		Motor.Calistir(1);
		Assert.Equal(("giris", null), (Application.loadedLevelName, GPGSUnityPlugin.response));

		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Checked straight after Yukle, with no frame run in between.
		Yukle("giris");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("gpgiris"));
	}

	[Fact]
	public void KullaniciAdiYazilirVeSaklanir() {
		PlayerPrefs.SetInt("skor", 7);
		Yukle("menu");
		Assert.Equal(("Kullanici Adi", "7"), (Yazi("kullanici"), Yazi("benzinsayi")));
		// The tap at 400,211 falls on a menu button; the name typed is expected both on screen and
		// in PlayerPrefs one frame later.
		Motor.Tikla(400, 211);
		Motor.Yaz("Ayse");
		Motor.Kare();
		Assert.Equal(("Ayse", "Ayse"), (Yazi("kullanici"), PlayerPrefs.GetString("kullaniciadi")));
	}

	[Fact]
	public void Ayarlar() {
		Yukle("giris");
		Yukle("ayarlar");
		Assert.Equal("seskapali", Bul("ses").guiTexture.texture.name);
		// Two taps switch sound and then music from 0 to 1, and each icon changes with it.
		Motor.Tikla(255, 120);
		Motor.Tikla(255, 240);
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("ses"), PlayerPrefs.GetInt("muzik")));
		Assert.Equal(("sesacik", "muzikacik"), (Bul("ses").guiTexture.texture.name, Bul("muzik").guiTexture.texture.name));

		// Signing out shows the message and sets gpgiris to 0; five seconds later the message is
		// gone, and a second tap while signed out shows nothing.
		Motor.Tikla(540, 120);
		Assert.Equal(("Çıkış Yapıldı !", 0), (Yazi("mesajdurumu"), PlayerPrefs.GetInt("gpgiris")));
		Motor.Calistir(5);
		Assert.Equal("", Yazi("mesajdurumu"));
		Motor.Tikla(540, 120);
		Assert.Equal("", Yazi("mesajdurumu"));

		Motor.Tikla(255, 358);
		Motor.Yaz("kalem");
		Assert.Equal("kalem", Yazi("kelimeyazi"));
		Motor.TusaBas(KeyCode.Escape);
		Assert.Equal("menu", Application.loadedLevelName);
		Yukle("ayarlar");
		Motor.Tikla(540, 240);
		Assert.Equal("hakkinda", Application.loadedLevelName);
	}

	// The mail goes out while the frames go on, in real time, until it is sent or has failed.
	static void Gonderilene() {
		for (int i = 0; i < 500 && Yazi("mesajdurumu") == "Kelime Gönderiliyor.."; i++) {
			System.Threading.Thread.Sleep(20);
			Motor.Kare();
		}
	}

	[Fact]
	public void EksikKelimePostaylaGider() {
		// SMTP_SUNUCU points the mail at this machine, so the first send fails with no server
		// running and the second reaches the SmtpSunucu started in the test.
		Environment.SetEnvironmentVariable("SMTP_SUNUCU", "localhost");
		Yukle("ayarlar");
		Motor.Tikla(255, 358);
		Motor.Yaz("kalem");
		// With no server the send fails, and the text says so.
		Dokun("gonder");
		Gonderilene();
		Assert.Equal("Kelime Gönderilemedi!", Yazi("mesajdurumu"));
		using (SmtpSunucu sunucu = new SmtpSunucu()) {
			Dokun("gonder");
			Gonderilene();
			Assert.Contains("kalem", Assert.Single(sunucu.gelenler).TextBody);
			Assert.Equal("Kelime Gönderildi, Teşekkürler!", Yazi("mesajdurumu"));
			Motor.Calistir(5);
			Assert.Equal("", Yazi("mesajdurumu"));
		}
	}

	[Fact]
	public void Reklamlar() {
		int gosterilen = Advertisement.gosterilen;
		Yukle("menu");
		// 1.1 seconds because the ad stub is ready one second after Initialize, and exactly one ad
		// must be shown.
		Motor.Calistir(1.1f);
		Assert.Equal(gosterilen + 1, Advertisement.gosterilen);

		// The ad scene adds one to skor, so 4 becomes 5, and then goes back to the menu.
		PlayerPrefs.SetInt("skor", 4);
		Yukle("reklam");
		Assert.Equal(5, PlayerPrefs.GetInt("skor"));
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
