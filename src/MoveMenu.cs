/*
 * A button that shrinks and swaps to the down sprite while held, then on release moves Menu
 * sideways by Forward, wrapping at either end.
 */
using UnityEngine;

public class MoveMenu : MonoBehaviour {
	public Transform Menu;
	public float Forward;
	public Sprite down,up;
	
	void OnMouseDown(){
		transform.localScale=new Vector3(0.9f,0.9f,1);
		GetComponent<SpriteRenderer>().sprite=down;
	}
	void OnMouseUp(){
		transform.localScale=new Vector3(1,1,1);
		GetComponent<SpriteRenderer>().sprite=up;
		// Exact x values -28 and 8 mark the ends, so pressing Right at -28 jumps to 0 and pressing
		// Left at 8 jumps to -20.
		if(Menu.position.x==-28 && name=="Right"){
			Menu.position=new Vector3(0,-.6f,0);
		}
		else if(Menu.position.x==8 && name=="Left"){
			Menu.position=new Vector3(-20,-.6f,0);
		}
		else{
			Menu.position=new Vector3(Menu.position.x+Forward,-.6f,0);
		}
	}
	
}
