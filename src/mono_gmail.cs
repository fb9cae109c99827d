using UnityEngine;
using System.Collections;

public class mono_gmail : MonoBehaviour {
	
	/// <summary>
	/// A coroutine so the status text can be cleared five seconds after sending.
	/// </summary>
	IEnumerator OnMouseDown () //Tiklama oldugunda.
	{
		if(PlayerPrefs.GetInt("ses")==1)GameObject.Find("buton").audio.Play();
		GameObject.Find("mesajdurumu").guiText.text="Kelime Gönderiliyor..";
		System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
        mail.From = new System.Net.Mail.MailAddress("feedback@mail.example");
        mail.To.Add("feedback@mail.example");
        mail.Subject = "Kelime Pisti";
        // The word is taken from kelimeyazi's text, so an empty text still sends a mail with no
        // word.
        mail.Body = "Kelime Pisti oyununda eksik gordugum kelime: "+GameObject.Find("kelimeyazi").guiText.text;
 
		//http://msdn.microsoft.com/en-us/library/164cz51e(v=vs.71).aspx
		/// <summary>
		/// SmtpClient, yani protocol istemcisi Google'in. Kendi uzantim smtp server ayarlari.
		/// </summary>
		//alttaki ssl true kullanmamizin sebebi port 587 oldugundandir.
		//587 port ssl tls'li mail icin en iyi kullanilan gmail portudur.
        System.Net.Mail.SmtpClient smtpServer = new System.Net.Mail.SmtpClient(System.Environment.GetEnvironmentVariable("SMTP_SUNUCU") ?? "smtp.gmail.com");
        //Smtpserver degiskenin portu Gmail icin 587 olmak zorunda.
		//Port nedir internet protokulllerinin üzerinde mi altinda mi calistigini belirtir. Sayilardan olusur. Mesela ssl port 443.
        smtpServer.Port = 587;
		//Smtpserver degiskenine userid ve password ekledik.
        smtpServer.Credentials = new System.Net.NetworkCredential("feedback@mail.example", "SMTP_PASSWORD");
		//Ssl true yaptigimiz icin, protokole gereken sertifika gerekli zorunlu kildik.
        smtpServer.EnableSsl = true;
		//http://msdn.microsoft.com/en-us/library/office/system.net.security.remotecertificatevalidationcallback.aspx
		System.Net.ServicePointManager.ServerCertificateValidationCallback= delegate(object s,System.Security.Cryptography.X509Certificates.X509Certificate certificate,System.Security.Cryptography.X509Certificates.X509Chain chain,System.Net.Security.SslPolicyErrors sslPolicyErrors){return sslPolicyErrors==System.Net.Security.SslPolicyErrors.None;};    
		// The mail goes out in the background; the frames go on until it is sent or has failed.
		System.ComponentModel.AsyncCompletedEventArgs sonuc=null;
		smtpServer.SendCompleted+=delegate(object gonderen,System.ComponentModel.AsyncCompletedEventArgs e){sonuc=e;};
        smtpServer.SendAsync(mail,null);
		while(sonuc==null)
			yield return null;
		if(sonuc.Error!=null)
		{
			Debug.Log(sonuc.Error.Message);
			GameObject.Find("mesajdurumu").guiText.text="Kelime Gönderilemedi!";
		}
		else
		{
        Debug.Log("success");
		GameObject.Find("mesajdurumu").guiText.text="Kelime Gönderildi, Teşekkürler!";
		}
		yield return new WaitForSeconds(5f);
		GameObject.Find("mesajdurumu").guiText.text=string.Empty;
	}
}
