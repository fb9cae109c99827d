/*
 * Shows one frame of frames on the GUITexture, then after one second switches to bayrak, moves the
 * object and sets anim false for good.
 */
using UnityEngine;
using System.Collections;

public class animasyon : MonoBehaviour {
	public Texture bayrak;
	public Texture[] frames;
	public int framesPerSecond = 10;
	public bool anim=true;

	// Use this for initialization
	void  Start (){
		Vector3 pos = transform.localPosition;
		pos.x = 0.75f;
		pos.y = 0.92f;
		transform.localPosition = pos;
		anim=true;
	}
	
	// Update is called once per frame
	void  Update (){
		StartCoroutine("basla");
	}

	IEnumerator basla(){

		if(anim == true){
		// Example: 10 fps at 2.35 s of game time with 8 frames gives 23 % 8 = 7.
		int index = (int)(Time.time * framesPerSecond) % frames.Length;
		guiTexture.texture = frames[index];
		yield return new WaitForSeconds(1);
		guiTexture.texture =bayrak;
		Vector3 pos = transform.localPosition;
		pos.x = 0.815f;
		pos.y = 0.88f;
		transform.localPosition = pos;
		anim=false;
		}
	}

}
