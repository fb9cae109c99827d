// Stand-ins for the in-app billing plug-in (AndroidPurchases) and the game's purchase screen
// (Demo_IAB). No store is reached: nothing is ever paid for here. Only a test's own call to
// AndroidPurchases.SatinAlimKaydet records a purchase; neither the game nor the host calls it.
using System.Collections.Generic;

public static class AndroidPurchases {
	static readonly HashSet<string> alinanlar = new HashSet<string>();

	public static bool HasPurchased(string sku) { return alinanlar.Contains(sku); }

	public static void SatinAlimKaydet(string sku) { alinanlar.Add(sku); }
}

public static class Demo_IAB {
	public static bool degistiralindi, turboalindi;
}
