// The start: the Unity host's part, no more. It builds each scene's objects as the editor would hold
// them (blank art), loads the first scene and runs one frame per line of standard input.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main(){
		Begin();
		string line;
		while(!Application.quit&&(line=Console.ReadLine())!=null)Line(line);
	}

	public static void Begin(){
		Screen.width=1024;
		Screen.height=640;
		Player.scenes["Music"]=()=>{
			GameObject o=new GameObject("Music");
			o.AddComponent<Music>();
			o.AddComponent<AudioSource>();
		};
		Player.scenes["Menu"]=()=>{
			Scene("Quit");
			StartGame s=Sprite("Play").AddComponent<StartGame>();
			s.levelName="Main";
			s.down=new Sprite();
			s.up=new Sprite();
		};
		Player.scenes["Main"]=()=>{
			Scene("Menu");
			Transform menu=new GameObject("Menu").transform;
			menu.position=new Vector3(0,-.6f,0);
			GameObject loading=new GameObject("Loading");
			loading.SetActive(false);
			for(int k=-3;k<=8;k++){
				GameObject o=Sprite(((k+8)%8+1).ToString());
				o.transform.parent=menu;
				o.transform.localPosition=new Vector3(4*k,0,0);
				o.AddComponent<OpenLevel>().Loading=loading;
			}
			foreach(string side in new[]{"Left","Right"}){
				MoveMenu m=Sprite(side).AddComponent<MoveMenu>();
				m.Menu=menu;
				m.Forward=side=="Left"?4:-4;
				m.down=new Sprite();
				m.up=new Sprite();
			}
		};
		Player.scenes["Paint"]=()=>{
			Scene("Main");
			GameObject o=new GameObject("Painter");
			o.AddComponent<AudioSource>();
			o.AddComponent<ScreenShot>();
			painter p=o.AddComponent<painter>();
			p.baseTex=new Texture2D(512,320);
			p.backTexs=Blank(8);
			p.Pencil=Blank(24);
			p.WidthTexture2=Blank(75);
			p.BackBottom=p.BackBtn=p.PrintBtn=p.Eraser=p.WidthTexture=new Texture2D(1,1);
			p.Colors=Enumerable.Range(0,24).Select(i=>new Color(i%3/2f,i/3%3/2f,i/9/2f)).ToArray();
			p.firstBtn=new Rect[25];
		};
		Player.objects.Clear();
		Application.quit=false;
		Player.Load("Music");
		Player.Frame();
	}

	// One frame: down X Y, drag X Y, up X Y (mouse, y from the bottom), tap NAME, key Escape or frame.
	public static void Line(string line){
		string[] w=line.Split(' ');
		Input.down.Clear();
		Input.up.Clear();
		if(w.Length>2)Input.mousePosition=new Vector3(int.Parse(w[1]),int.Parse(w[2]),0);
		if(w[0]=="down")Input.down.Add("mouse 0");
		if(w[0]=="down"||w[0]=="drag")Input.held.Add("mouse 0");
		if(w[0]=="up"){Input.held.Clear();Input.up.Add("mouse 0");}
		if(w[0]=="key")Input.down.Add(Enum.Parse<KeyCode>(w[1]));
		if(w[0]=="tap")Player.Tap(w[1]);
		Player.Frame();
	}

	static void Scene(string parent){
		new GameObject("Camera").AddComponent<CameraAspect>();
		new GameObject("Back").AddComponent<BackAndroid>().ParentLeveleName=parent;
	}
	static GameObject Sprite(string name){
		GameObject o=new GameObject(name);
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<Collider2D>();
		return o;
	}
	static Texture2D[] Blank(int n){
		return Enumerable.Range(0,n).Select(i=>new Texture2D(1,1)).ToArray();
	}
}
