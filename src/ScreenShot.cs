using UnityEngine;

public class ScreenShot : MonoBehaviour {
	// A new file name at each press, so no print overwrites another.
	public void screenShot(){
		Application.CaptureScreenshot("Paint"+System.DateTime.Now.ToString("yyyyMMdd-HHmmss-fff")+".png");
	}
}
