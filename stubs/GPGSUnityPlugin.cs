// Stand-in for the Google Play Games plug-in (GPGSUnityPlugin): sign-in, achievements and
// leaderboards. No Google service is reached: sign-in succeeds at once, and what the game unlocks
// or submits is kept in the lists below (where a test can read it) and logged.
using System.Collections.Generic;
using UnityEngine;

public static class GPGSUnityPlugin {
	public static string response;
	public static List<string> basarimlar = new List<string>();
	public static List<KeyValuePair<string, long>> skorlar = new List<KeyValuePair<string, long>>();

	public static void StartPlay(bool debug) { }

	public static void EnableDebugLog(bool enable) { }

	public static void StartConnections() { }

	public static void BeginUserInitiatedSignIn() {
		response = "girisyapildi";
		Debug.Log("GPGS: giris yapildi");
	}

	public static void SignOut() {
		response = null;
		Debug.Log("GPGS: cikis yapildi");
	}

	public static void UnlockAchievement(string id) {
		basarimlar.Add(id);
		Debug.Log("GPGS: basarim acildi " + id);
	}

	public static void SubmitScore(string id, long skor) {
		skorlar.Add(new KeyValuePair<string, long>(id, skor));
		Debug.Log("GPGS: skor gonderildi " + id + " " + skor);
	}
}
