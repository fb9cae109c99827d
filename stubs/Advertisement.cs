// Stand-in for Unity Ads (UnityEngine.Advertisements.Advertisement). No ad network is reached:
// an ad is ready one second after Initialize, and showing one logs it and counts it.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static float hazir = float.MaxValue;
		public static int gosterilen;

		public static void Initialize(string appId, bool testMode) { hazir = Time.time + 1; }

		public static bool isReady() { return Time.time >= hazir; }

		public static void Show() {
			gosterilen++;
			Debug.Log("Reklam gosterildi");
		}
	}
}
