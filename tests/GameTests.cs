using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so every test stays in this one class and they run one after another.
public class GameTests {
	static GameObject Find(string name)=>Player.objects.FirstOrDefault(o=>o.name==name);
	static void Run(params string[] lines){foreach(string l in lines)Program.Line(l);}
	static painter Paint(){
		Program.Begin();
		Run("tap Play","tap 2","frame");
		return Find("Painter").GetComponent<painter>();
	}

	[Fact]
	public void DrawingBlendsEdgePixelsBySamples(){
		foreach(Samples s in new[]{Samples.Samples4,Samples.None}){
			Texture2D t=new Texture2D(8,8);
			Drawing.NumSamples=s;
			Drawing.PaintLine(new Vector2(2,4),new Vector2(6,4),3.2f,Color.white,50,t);
			// Row 5 lies across the edge: two of four samples are inside, and None's one sample.
			Assert.Equal((Color.white,Color.clear,s==Samples.None?1:.5f),(t.GetPixel(4,4),t.GetPixel(4,6),t.GetPixel(4,5).a));
		}
	}

	[Fact]
	public void StartLandsOnMenuAndKeepsTheMusic(){
		Program.Begin();
		Assert.NotNull(Find("Play"));
		Run("tap Play");
		Assert.NotNull(Find("Left"));
		Assert.NotNull(Find("Music"));
	}

	[Fact]
	public void SceneSetsAspectCursorAndSleep(){
		Program.Begin();
		Screen.lockCursor=true;
		Run("frame");
		Assert.Equal((1.6f,false,SleepTimeout.NeverSleep),(Camera.main.aspect,Screen.lockCursor,Screen.sleepTimeout));
	}

	[Fact]
	public void PlayOpensMainAndBackKeyWalksBack(){
		Program.Begin();
		StartGame play=Find("Play").GetComponent<StartGame>();
		Run("tap Play");
		Assert.Equal((1f,play.up),(play.transform.localScale.x,play.GetComponent<SpriteRenderer>().sprite));
		Assert.NotNull(Find("Left"));
		Run("key Escape");
		Assert.NotNull(Find("Play"));
		Run("key Escape");
		Assert.True(Application.quit);
	}

	[Fact]
	public void CarouselStepsAndWraps(){
		Program.Begin();
		Run("tap Play");
		Transform menu=Find("Menu").transform;
		foreach((string side,int taps,float x) in new[]{("Right",7,-28f),("Right",1,0),("Left",2,8),("Left",1,-20)}){
			Run(Enumerable.Repeat("tap "+side,taps).ToArray());
			Assert.Equal((x,-.6f),(menu.position.x,menu.position.y));
		}
	}

	[Fact]
	public void OnlyCentreItemsOpenThePaintScreen(){
		Program.Begin();
		Run("tap Play","frame","tap 6");
		GameObject loading=Find("Loading");
		foreach(OpenLevel o in Player.objects.Select(g=>g.GetComponent<OpenLevel>()).Where(o=>o!=null)){
			bool shown=Math.Abs(o.transform.position.x)<=4;
			Assert.Equal((shown,shown),(o.GetComponent<Collider2D>().enabled,o.GetComponent<SpriteRenderer>().enabled));
		}
		Assert.False(loading.activeSelf);
		Run("tap Right","tap 2");
		Assert.Equal((1,true,true),(PlayerPrefs.GetInt("PaintSelected",0),loading.activeSelf,Screen.lockCursor));
		Run("frame");
		painter p=Find("Painter").GetComponent<painter>();
		Assert.Same(p.backTexs[1],p.backTex);
	}

	[Fact]
	public void StrokePaintsThePencilColourWhereDrawn(){
		painter p=Paint();
		Run("up 250 100","down 300 400","drag 600 300","up 600 300");
		// From texture (100,240) to (200,207): screen x over zoom 3, rows from the canvas bottom.
		foreach(int x in new[]{100,150,200})Assert.Equal(p.Colors[5],p.baseTex.GetPixel(x,240-(x-100)/3));
		Assert.Equal(Color.white,p.baseTex.GetPixel(150,260));
	}

	[Fact]
	public void PencilEraserAndWidthButtons(){
		painter p=Paint();
		Run("up 250 100");
		Assert.Equal((p.Colors[5],640*3.8f/5),(p.col,p.firstBtn[5].y));
		foreach((string line,int index,int width) in new[]{("up 960 50",53,10),("up 960 50",5,2),("up 960 50",29,5),("up 870 50",73,5),("up 960 50",74,10),("up 960 50",72,2)}){
			Run(line);
			Assert.Equal((index,width),(p.index,p.brushWidth));
		}
		Assert.Equal(Color.white,p.col);
	}

	[Fact]
	public void PrintPlaysTheSoundAndWritesANewPicture(){
		painter p=Paint();
		Run("up 250 100");
		int pictures=Directory.GetFiles(".","*.png").Length;
		StringWriter output=new StringWriter();
		Console.SetOut(output);
		Run("up 34 100");
		Assert.Equal((true,pictures+1),(output.ToString().Contains("sound played"),Directory.GetFiles(".","*.png").Length));
		// The picked pencil stays picked.
		Assert.Equal((p.Colors[5],29),(p.col,p.index));
	}

	[Fact]
	public void BackButtonOpensMain(){
		Paint();
		Run("up 34 10");
		Assert.NotNull(Find("Left"));
	}
}
