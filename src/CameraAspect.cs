/*
 * On start, unlocks the cursor, fixes the camera aspect at 1.6 and keeps the screen awake.
 */
using UnityEngine;

public class CameraAspect : MonoBehaviour {
	void Start () {
		Screen.lockCursor=false;
		Camera.main.aspect=1.6f;
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
	}
}
