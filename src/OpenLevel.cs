/*
 * A level button that hides itself outside x -4 to 4, and on release saves its index and loads the
 * Paint scene in the background.
 */
using UnityEngine;

public class OpenLevel : MonoBehaviour {

	public GameObject Loading;

	void Update () {
		if(transform.position.x < -4 || transform.position.x > 4){
			GetComponent<Collider2D>().enabled=false;
			GetComponent<SpriteRenderer>().enabled=false;
		}
		else{
			GetComponent<Collider2D>().enabled=true;
			GetComponent<SpriteRenderer>().enabled=true;
		}
	}
	
	void OnMouseDown(){
		transform.localScale=new Vector3(0.9f,0.9f,1);
	}
	void OnMouseUp(){
		transform.localScale=new Vector3(1,1,1);
		// The object name must parse as an integer, so an object named "3" stores 2 as a
		// zero-based index.
		PlayerPrefs.SetInt("PaintSelected",int.Parse(gameObject.name)-1);
		PlayerPrefs.Save();
		Screen.lockCursor =true;
		Loading.SetActive(true);
		Application.LoadLevelAsync("Paint");
	}
}
