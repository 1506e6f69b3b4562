/*
 * Keeps this object alive across scene loads, then opens the Menu scene.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	void Awake () {
		DontDestroyOnLoad(gameObject);
		Application.LoadLevel("Menu");
	}
}
