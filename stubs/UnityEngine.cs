// A plain stand-in for the Unity engine, which this machine lacks: only the members that the game's
// scripts and its start call, doing the host's work plainly. Player runs the frames; the start
// (example/Program.cs) registers the scenes and feeds the input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine {
public class Object {
	public static void DontDestroyOnLoad(GameObject o){o.kept=true;}
}

public class GameObject : Object {
	public string name;
	public bool activeSelf=true;
	public Transform transform;
	internal bool kept;
	internal List<Component> all=new List<Component>();
	public GameObject(string name){this.name=name;transform=AddComponent<Transform>();Player.objects.Add(this);}
	public T AddComponent<T>() where T:Component,new(){T c=new T();c.gameObject=this;all.Add(c);return c;}
	public T GetComponent<T>() where T:Component=>(T)all.FirstOrDefault(c=>c is T);
	public void SetActive(bool a){activeSelf=a;}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform=>gameObject.transform;
	public string name=>gameObject.name;
	public T GetComponent<T>() where T:Component=>gameObject.GetComponent<T>();
}
public class Behaviour : Component {public bool enabled=true;}
public class MonoBehaviour : Behaviour {internal bool started;}
public class Transform : Component {
	public Transform parent;
	public Vector3 localPosition,localScale=new Vector3(1,1,1);
	public Vector3 position{get=>(parent?.position??default)+localPosition;set=>localPosition=value-(parent?.position??default);}
}
public class Sprite {}
public class SpriteRenderer : Behaviour {public Sprite sprite;}
public class Collider2D : Behaviour {}
public class AudioSource : Behaviour {
	public void Play(){Console.WriteLine("sound played on "+name);}
}
public class Camera {
	public static Camera main=new Camera();
	public float aspect;
}
public static class SleepTimeout {public const int NeverSleep=-1;}
public enum KeyCode {Escape}

public struct Vector2 {
	public float x,y;
	public Vector2(float x,float y){this.x=x;this.y=y;}
	public static Vector2 zero=>new Vector2(0,0);
	public static Vector2 operator-(Vector2 a,Vector2 b)=>new Vector2(a.x-b.x,a.y-b.y);
	public static bool operator==(Vector2 a,Vector2 b)=>a.x==b.x&&a.y==b.y;
	public static bool operator!=(Vector2 a,Vector2 b)=>!(a==b);
	public static implicit operator Vector2(Vector3 v)=>new Vector2(v.x,v.y);
}
public struct Vector3 {
	public float x,y,z;
	public Vector3(float x,float y,float z){this.x=x;this.y=y;this.z=z;}
	public static Vector3 operator+(Vector3 a,Vector3 b)=>new Vector3(a.x+b.x,a.y+b.y,a.z+b.z);
	public static Vector3 operator-(Vector3 a,Vector3 b)=>new Vector3(a.x-b.x,a.y-b.y,a.z-b.z);
}
public struct Rect {
	public float x,y,width,height;
	public Rect(float x,float y,float width,float height){this.x=x;this.y=y;this.width=width;this.height=height;}
	public bool Contains(Vector2 p)=>p.x>=x&&p.x<x+width&&p.y>=y&&p.y<y+height;
}
public struct Color {
	public float r,g,b,a;
	public Color(float r,float g,float b,float a=1){this.r=r;this.g=g;this.b=b;this.a=a;}
	public static Color white=>new Color(1,1,1);
	public static Color clear=>new Color(0,0,0,0);
	public static Color Lerp(Color p,Color q,float t)=>new Color(p.r*(1-t)+q.r*t,p.g*(1-t)+q.g*t,p.b*(1-t)+q.b*t,p.a*(1-t)+q.a*t);
}
public static class Mathf {
	public static int RoundToInt(float f)=>(int)Math.Round(f);
	public static float Round(float f)=>(float)Math.Round(f);
	public static float Clamp(float v,float min,float max)=>Math.Clamp(v,min,max);
}

public class Texture2D {
	public int width,height;
	Color[] pixels;
	internal Color[] shown;
	public Texture2D(int width,int height){this.width=width;this.height=height;pixels=new Color[width*height];Apply();}
	public Color GetPixel(int x,int y)=>pixels[y*width+x];
	public void SetPixel(int x,int y,Color c){pixels[y*width+x]=c;}
	public void Apply(){shown=(Color[])pixels.Clone();}
}

public static class Screen {
	public static int width,height,sleepTimeout;
	public static bool lockCursor;
}
public static class PlayerPrefs {
	static Dictionary<string,int> ints=new Dictionary<string,int>();
	public static int GetInt(string key,int value)=>ints.TryGetValue(key,out int v)?v:value;
	public static void SetInt(string key,int value){ints[key]=value;}
	public static void Save(){}
}

public class GUIStyle {public static GUIStyle none=new GUIStyle();}
public static class GUI {
	public static Color backgroundColor;
	// Texture rows count from the bottom, GUI rects from the top.
	public static void DrawTexture(Rect r,Texture2D t){
		for(int y=Math.Max(0,(int)r.y);y<Math.Min(Screen.height,r.y+r.height);y++)
			for(int x=Math.Max(0,(int)r.x);x<Math.Min(Screen.width,r.x+r.width);x++){
				int u=Math.Clamp((int)((x+.5f-r.x)/r.width*t.width),0,t.width-1),v=Math.Clamp((int)((r.y+r.height-y-.5f)/r.height*t.height),0,t.height-1);
				Color c=t.shown[v*t.width+u];
				Player.screen[y*Screen.width+x]=Color.Lerp(Player.screen[y*Screen.width+x],c,c.a);
			}
	}
	public static bool Button(Rect r,string text,GUIStyle style)=>Input.GetKeyUp("mouse 0")&&r.Contains(new Vector2(Input.mousePosition.x,Screen.height-Input.mousePosition.y));
}
public static class Input {
	public static Vector3 mousePosition;
	// What the start set for this frame: keys and mouse buttons pressed, held and released.
	public static HashSet<object> down=new HashSet<object>(),held=new HashSet<object>(),up=new HashSet<object>();
	public static bool GetKeyDown(string k)=>down.Contains(k);
	public static bool GetKey(string k)=>held.Contains(k);
	public static bool GetKeyUp(string k)=>up.Contains(k);
	public static bool GetKeyDown(KeyCode k)=>down.Contains(k);
}
public static class Application {
	public static bool quit;
	static string level,shot;
	public static void LoadLevel(string name){level=name;}
	public static void LoadLevelAsync(string name){level=name;}
	public static void Quit(){Console.WriteLine("quit");quit=true;}
	public static void CaptureScreenshot(string file){shot=file;}

	// The end of a frame: the screenshot, then the scene asked for in it.
	internal static void EndFrame(){
		if(shot!=null){
			using(FileStream f=File.Create(shot))new ImageWriter().WritePng(Player.screen.SelectMany(c=>new[]{c.r,c.g,c.b}).Select(c=>(byte)(c*255+.5f)).ToArray(),Screen.width,Screen.height,ColorComponents.RedGreenBlue,f);
			Console.WriteLine("screenshot "+shot);
			shot=null;
		}
		if(level!=null){string n=level;level=null;Player.Load(n);}
	}
}
public static class Player {
	public static List<GameObject> objects=new List<GameObject>();
	public static Dictionary<string,Action> scenes=new Dictionary<string,Action>();
	public static Color[] screen;
	public static void Load(string name){
		objects.RemoveAll(o=>!o.kept);
		Camera.main=new Camera();
		scenes[name]();
		Console.WriteLine("loaded "+name);
	}
	public static void Frame(){
		List<MonoBehaviour> all=objects.Where(o=>o.activeSelf).SelectMany(o=>o.all.OfType<MonoBehaviour>()).ToList(),fresh=all.Where(b=>!b.started).ToList();
		foreach(MonoBehaviour b in fresh){b.started=true;Call(b,"Awake");}
		foreach(MonoBehaviour b in fresh)Call(b,"Start");
		foreach(MonoBehaviour b in all)Call(b,"Update");
		screen=new Color[Screen.width*Screen.height];
		foreach(MonoBehaviour b in all)Call(b,"OnGUI");
		Application.EndFrame();
	}
	// Unity calls these whether they are private or public.
	public static void Call(MonoBehaviour b,string method){
		b.GetType().GetMethod(method,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic)?.Invoke(b,null);
	}
	public static void Tap(string name){
		foreach(GameObject o in objects.Where(g=>g.name==name&&g.activeSelf&&g.GetComponent<Collider2D>()?.enabled==true).Take(1))
			foreach(string m in new[]{"OnMouseDown","OnMouseUp"})foreach(MonoBehaviour b in o.all.OfType<MonoBehaviour>())Call(b,m);
	}
}
}
