using UnityEngine;

public class oyunbittimenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Returns to the menu scene when this end-of-game button is clicked.
	/// </summary>
	void OnMouseDown()
	{
		Application.LoadLevel("menu");
	}
}
