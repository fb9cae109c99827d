using UnityEngine;

/// <summary>
/// On the tiles harf1..harf16 and the slots bosluk1..bosluk10. A tapped tile writes its letter into
/// the first slot showing "_" and its points into that slot's label; a tapped filled slot is
/// emptied, so a rejected word can be changed.
/// </summary>
public class harfsec : MonoBehaviour {

	void OnMouseDown () {
		if(tag=="harf")
		{
			for(int i=1;i<=10;i++)
			{
				if(GameObject.Find("bosluk"+i).guiText.text=="_")
				{
					GameObject.Find("bosluk"+i).guiText.text=guiText.text;
					GameObject.Find("bosluk"+i+"puan").guiText.text=GameObject.Find(name+"puan").guiText.text;
					break;
				}
			}
		}
		else if(guiText.text!="_")
		{
			guiText.text="_";
			GameObject.Find(name+"puan").guiText.text="0";
		}
	}
}
