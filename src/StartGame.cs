/*
 * A button that shrinks and shows the down sprite while held, then restores its size and sprite
 * and loads levelName on release.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {
	public string levelName;
	public Sprite down,up;

	void OnMouseDown(){
		transform.localScale=new Vector3(0.9f,0.9f,1);
		GetComponent<SpriteRenderer>().sprite=down;
	}
	void OnMouseUp(){
		transform.localScale=new Vector3(1,1,1);
		GetComponent<SpriteRenderer>().sprite=up;
		Application.LoadLevel(levelName);
	}
}
