using UnityEngine;

public class oyunbittitekrar : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Loads the "gecis" scene when the replay button is clicked.
	/// </summary>
	void OnMouseDown()
	{
		Application.LoadLevel("gecis");
	}
}
