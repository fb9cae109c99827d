/*
 * Holds a flag a, which Start always sets to false, plus timer fields.
 */
using UnityEngine;

[System.Serializable]
public class tetik : MonoBehaviour {
  public bool a = true;
	public float timer;     public string textTime;

void Start () {
a=false;
}

void Update () {

}
}
