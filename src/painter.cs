/*
 * A painting screen: Update turns mouse input into pixel coordinates on baseTex, and Brush draws a
 * line on that texture from the previous frame's point to the current one. OnGUI draws the
 * enlarged canvas, then a full-screen overlay over it, then a bottom bar with colour pencils, an
 * eraser, a width selector, a print button and a back button. index chooses the width-preview
 * image: SetBtn sets its base from brushWidth, and the button handlers then change it. Start
 * relies on zoom, which Awake sets first.
 */
using UnityEngine;

[System.Serializable]
public class painter : MonoBehaviour {
	public Texture2D backTex;
	public Texture2D[] backTexs;
	public Texture2D baseTex;
	private Vector2 dragStart;
	private Vector2 dragEnd;

	public Texture2D BackBottom;
	public Texture2D BackBtn;
	public Texture2D PrintBtn;
	public Texture2D Eraser;
	public Texture2D WidthTexture;
	public Texture2D[] WidthTexture2;
	public int index=0;
	public Texture2D[] Pencil;
	public Color[] Colors;
	public Rect[] firstBtn;
	
	private Samples AntiAlias=Samples.Samples4;
	private Tool tool=Tool.Brush;
	public Color col=Color.white;
	public int brushWidth=5;
	private int zoom=1;
	private Vector2 preDrag;
	
	// Methods //-------------------------------
	public virtual void  Awake (){
		// Integer division, then one is added. For example, 1280/512 gives 2, so zoom is 3.
		zoom=Mathf.RoundToInt(Screen.width/baseTex.width);
		zoom++;
	}
	
	public virtual void  Start (){
		backTex=backTexs[PlayerPrefs.GetInt("PaintSelected",0)];
		Clear ();
		// Pencils sit in columns Screen.width/34 wide, starting at column 3. Element 24 is the
		// eraser and is moved after the loop.
		for(int i=0;i<firstBtn.Length;i++){
			firstBtn[i].x=(Screen.width/34)*(3+i);
			firstBtn[i].y=Screen.height*4/5;
			firstBtn[i].width=(Screen.width/34);
			firstBtn[i].height=(Screen.height/2.5f);
		}
		firstBtn[0].y=Screen.height*3.8f/5;
		firstBtn[24].x=Screen.width*28/34;
		firstBtn[24].width=Screen.width/17;
		firstBtn[24].y=Screen.height*4.2f/5;
		// With zoom 3 this is 16/3 = 5, the middle width. It matches index 24, the middle-width
		// row used by SetBtn.
		brushWidth=16/zoom;
		index=24;
	}
	
	public virtual void  Clear (){
		Drawing.PaintLine(new Vector2(0,0),new Vector2(baseTex.width,baseTex.height),900,Color.white,50,baseTex);
		baseTex.Apply();
	}
	
	public virtual void  OnGUI (){
		GUI.DrawTexture(new Rect(0,0,(baseTex.width*zoom),(baseTex.height*zoom)),baseTex);
		GUI.DrawTexture(new Rect(0,0,(Screen.width),(Screen.height)),backTex);
		//background
		GUI.DrawTexture(new Rect(0,Screen.height*4/5,Screen.width,Screen.height/5),BackBottom);
		// Clear button backgrounds let only the drawn textures show.
		GUI.backgroundColor=Color.clear;
		GUI.DrawTexture(new Rect(Screen.width*0/34,Screen.height*4/5,Screen.width/15,Screen.height/5/2),PrintBtn);
		if(GUI.Button(new Rect(Screen.width*0/34,Screen.height*4/5,Screen.width/15,Screen.height/5/2),string.Empty,GUIStyle.none)){
			GetComponent<AudioSource>().Play();
			GetComponent<ScreenShot>().screenShot();
		}
		GUI.DrawTexture(new Rect(Screen.width*0/34,Screen.height*9/10,Screen.width
		/15,Screen.height/5/2),BackBtn);
		if(GUI.Button (new Rect(Screen.width*0/34,Screen.height*9/10,Screen.width/15,Screen.height/5/2),string.Empty,GUIStyle.none))Application.LoadLevel("Main");
		
		for(int i=0;i<firstBtn.Length-1;i++){
			GUI.DrawTexture(firstBtn[i],Pencil[i]);
			if(GUI.Button (firstBtn[i],string.Empty,GUIStyle.none)){
				col=Colors[i];
				SetBtn();
				firstBtn[i].y=Screen.height*3.8f/5;
				// SetBtn has just set the base to 0, 24 or 48 by width, so adding i picks this
				// colour's preview. For example, the middle width with pencil 5 gives 29.
				index+=i;
			}
		}	
		GUI.DrawTexture(firstBtn[24],Eraser);
		if(GUI.Button (firstBtn[24],string.Empty,GUIStyle.none)){
			col=Color.white;
			SetBtn();
			firstBtn[24].y=Screen.height*4.0f/5;
			// Eraser previews are 72, 73 and 74 for small, middle and large widths.
			if(brushWidth==8/zoom)index=72;
			else if(brushWidth==16/zoom)index=73;
			else index=74;
		}

		GUI.DrawTexture(new Rect(Screen.width*31/34,Screen.height*4/5,Screen.width/17,Screen.height/5),WidthTexture2[index]);
		GUI.DrawTexture(new Rect(Screen.width*31/34,Screen.height*4/5,Screen.width/17,Screen.height/5),WidthTexture);
		if(GUI.Button (new Rect(Screen.width*31/34,Screen.height*4/5,Screen.width/17,Screen.height/5),string.Empty,GUIStyle.none)){
			// Widths cycle 8→16→32→8 before the zoom division. The index moves 24 rows with them
			// for a pencil, or to 72–74 for the eraser.
			if(brushWidth==8/zoom){
				brushWidth=16;
				if(index<24)index+=24;
				else index=73;
			}else if(brushWidth==16/zoom){
				brushWidth=32;
				if(index<48)index+=24;
				else index=74;
			}else{
				brushWidth=8;
				if(index<72)index-=48;
				else index=72;
			}
			// Dividing last keeps brushWidth comparable with the 8/zoom and 16/zoom tests.
			brushWidth/=zoom;
		}
	}
	
	public virtual void  SetBtn (){
		for(int i=0;i<firstBtn.Length-1;i++)firstBtn[i].y=Screen.height*4/5;
		firstBtn[24].y=Screen.height*4.2f/5;
		if(brushWidth==8/zoom)index=0;
		else if(brushWidth==16/zoom)index=24;
		else index=48;		
	}
	
	public virtual void  Update (){
		Rect canvas=new Rect(0,0,(baseTex.width*zoom),(baseTex.height*zoom));
		Vector2 offsetPos=Input.mousePosition;
		// Input.mousePosition counts y from the bottom, but GUI rects count it from the top, so y
		// is flipped before the canvas test.
		offsetPos.y=Screen.height-offsetPos.y;
		
		if(Input.GetKeyDown("mouse 0")){
			if(canvas.Contains(offsetPos)){
				dragStart=offsetPos-new Vector2(canvas.x,canvas.y);
				// Flips back to bottom-origin texture rows, then scales screen pixels down to
				// texture pixels.
				dragStart.y=canvas.height-dragStart.y;
				dragStart.x=Mathf.Round(dragStart.x/zoom);
				dragStart.y=Mathf.Round(dragStart.y/zoom);
				dragEnd=offsetPos-new Vector2(canvas.x,canvas.y);
				dragEnd.x=Mathf.Clamp(dragEnd.x,0,canvas.width);
				dragEnd.y=canvas.height-Mathf.Clamp(dragEnd.y,0,canvas.height);
				dragEnd.x=Mathf.Round(dragEnd.x/zoom);
				dragEnd.y=Mathf.Round(dragEnd.y/zoom);
			}else dragStart=Vector2.zero;
		}
		
		if(Input.GetKey("mouse 0")){
			// Vector2.zero means no stroke, so a press outside the canvas draws nothing. A press
			// on the exact origin pixel is treated the same way.
			if(dragStart==Vector2.zero)return;
			dragEnd=offsetPos-new Vector2(canvas.x,canvas.y);
			dragEnd.x=Mathf.Clamp(dragEnd.x,0,canvas.width);
			dragEnd.y=canvas.height-Mathf.Clamp(dragEnd.y,0,canvas.height);
			dragEnd.x=Mathf.Round(dragEnd.x/zoom);
			dragEnd.y=Mathf.Round(dragEnd.y/zoom);
			// preDrag holds last frame's dragEnd (set at the end of Update), so each frame's
			// segment joins the one before.
			if(tool==Tool.Brush)Brush(dragEnd,preDrag);
		}
		
		if(Input.GetKeyUp("mouse 0")&&dragStart!=Vector2.zero){
			dragStart=Vector2.zero;
			dragEnd=Vector2.zero;
		}
		
		preDrag=dragEnd;
	}
	
	public virtual void  Brush (Vector2 p1,Vector2 p2){
		// NumSamples is set on Drawing itself, not per call, so it is set before each paint.
		Drawing.NumSamples=AntiAlias;

		// On the first frame of a stroke preDrag is zero, so the segment becomes a single dot.
		if(p2==Vector2.zero)p2=p1;
		Drawing.PaintLine(p1,p2,brushWidth,col,50,baseTex);

		baseTex.Apply();
	}
	
	public virtual void  Main (){
	}
	
}

[System.Serializable]
public enum  Tool {
	Brush,
}

[System.Serializable]
public enum  Samples {
	None,
	Samples2,
	Samples4,
	Samples8,
	Samples16,
	Samples32,
	RotatedDisc,
}
