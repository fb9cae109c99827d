using UnityEngine;

public class giris : MonoBehaviour {
	/// <summary>
	/// Sign-in is started only when a network is reachable; offline, response never changes and
	/// this scene stays put.
	/// </summary>
	void Awake()
	{
		//Internet varsa aksiyon baslasin.
		if(Application.internetReachability!=NetworkReachability.NotReachable)
		{
			GPGSUnityPlugin.StartPlay(true);
			GPGSUnityPlugin.EnableDebugLog(true);//Debugada log ekleme.
		}
	}
	void Start () {
		//Internet varsa aksiyon baslasin.
		if(Application.internetReachability!=NetworkReachability.NotReachable)
		{
			GPGSUnityPlugin.StartConnections();//Oyunun basinda google play ile baglanti var yok bak.
			GPGSUnityPlugin.BeginUserInitiatedSignIn();
		}
	}
	// Update is called once per frame
	void Update () {
		// Polled every frame; only the exact string "girisyapildi" moves on to menu.
		if(GPGSUnityPlugin.response=="girisyapildi")
		{
			PlayerPrefs.SetInt("gpgiris",1);
			PlayerPrefs.Save();
			Application.LoadLevel("menu");
		}
	}
}
