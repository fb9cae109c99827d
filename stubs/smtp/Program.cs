// Stand-in for the mail server the word-suggestion form (mono_gmail) sends to, smtp.gmail.com,
// which can't be reached here: an SMTP server on 127.0.0.1 port 587 with STARTTLS that accepts
// any login and prints each mail it receives. Its certificate is made at start and trusted for
// this user while it runs. Start: dotnet run --project stubs/smtp (port 587 needs root); point
// the game at it with SMTP_SUNUCU=localhost.
using System;
using System.Buffers;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MimeKit;
using SmtpServer;
using SmtpServer.Authentication;
using SmtpServer.ComponentModel;
using SmtpServer.Protocol;
using SmtpServer.Storage;

using (SmtpSunucu sunucu = new SmtpSunucu()) {
	ManualResetEventSlim dur = new ManualResetEventSlim();
	Action<PosixSignalContext> durdur = c => { c.Cancel = true; dur.Set(); };
	using PosixSignalRegistration kes = PosixSignalRegistration.Create(PosixSignal.SIGINT, durdur);
	using PosixSignalRegistration bitir = PosixSignalRegistration.Create(PosixSignal.SIGTERM, durdur);
	Console.WriteLine("SMTP 127.0.0.1:587 dinleniyor (durdurmak icin Ctrl+C)");
	dur.Wait();
}

public sealed class SmtpSunucu : IDisposable {
	public readonly List<MimeMessage> gelenler = new List<MimeMessage>();
	readonly X509Certificate2 sertifika;
	readonly CancellationTokenSource iptal = new CancellationTokenSource();
	readonly Task calisma;

	public SmtpSunucu() {
		using (RSA anahtar = RSA.Create(2048)) {
			CertificateRequest istek = new CertificateRequest("CN=SMTP stand-in", anahtar, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			SubjectAlternativeNameBuilder adlar = new SubjectAlternativeNameBuilder();
			adlar.AddDnsName("localhost");
			adlar.AddIpAddress(IPAddress.Loopback);
			istek.CertificateExtensions.Add(adlar.Build());
			sertifika = istek.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(30));
		}
		Depo(d => d.Add(X509CertificateLoader.LoadCertificate(sertifika.RawData)));
		ISmtpServerOptions secenekler = new SmtpServerOptionsBuilder().ServerName("localhost")
			.Endpoint(b => b.Endpoint(new IPEndPoint(IPAddress.Loopback, 587)).IsSecure(false).Certificate(sertifika))
			.Build();
		ServiceProvider servisler = new ServiceProvider();
		// Any user name and password is accepted, unlike smtp.gmail.com, which turns away logins
		// it does not know.
		servisler.Add(new DelegatingUserAuthenticator((kullanici, sifre) => true));
		servisler.Add(new Posta(this));
		calisma = new SmtpServer.SmtpServer(secenekler, servisler).StartAsync(iptal.Token);
	}

	static void Depo(Action<X509Store> islem) {
		using (X509Store depo = new X509Store(StoreName.Root, StoreLocation.CurrentUser)) {
			depo.Open(OpenFlags.ReadWrite);
			islem(depo);
		}
	}

	public void Dispose() {
		iptal.Cancel();
		try { calisma.Wait(); } catch (AggregateException) { }
		Depo(d => d.Remove(X509CertificateLoader.LoadCertificate(sertifika.RawData)));
	}

	sealed class Posta : MessageStore {
		readonly SmtpSunucu sunucu;
		public Posta(SmtpSunucu sunucu) { this.sunucu = sunucu; }

		public override Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken) {
			MimeMessage posta = MimeMessage.Load(new MemoryStream(buffer.ToArray()));
			Console.WriteLine("posta geldi: kimden " + posta.From + ", kime " + posta.To + ", konu \"" + posta.Subject + "\"");
			Console.WriteLine(posta.TextBody);
			lock (sunucu.gelenler) sunucu.gelenler.Add(posta);
			// Every mail is answered Ok and only kept in gelenler, unlike smtp.gmail.com, which
			// delivers it on.
			return Task.FromResult(SmtpResponse.Ok);
		}
	}
}
