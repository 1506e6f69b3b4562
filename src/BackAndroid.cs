/*
 * Pressing Escape (the Android back button) loads the scene named ParentLeveleName, or quits when
 * the name is "Quit".
 */
using UnityEngine;

public class BackAndroid : MonoBehaviour {
	public string ParentLeveleName;

	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(ParentLeveleName!="Quit")
				Application.LoadLevel(ParentLeveleName);
			else
				Application.Quit();
		}
	}
}
