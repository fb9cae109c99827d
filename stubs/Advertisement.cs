// Stand-in for Unity Ads (UnityEngine.Advertisements.Advertisement). No ad network is reached:
// an ad is ready once initialized, and showing one logs it and counts it.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool hazir;
		public static int gosterilen;

		public static void Initialize(string appId, bool testMode) { hazir = true; }

		public static bool isReady() { return hazir; }

		public static void Show() {
			gosterilen++;
			Debug.Log("Reklam gosterildi");
		}
	}
}
