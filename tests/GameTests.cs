using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so every test stays in this one class and they run one after another.
public class GameTests {
	[Fact]
	public void DrawingBlendsEdgePixelsBySamples(){
		foreach(Samples s in new[]{Samples.Samples4,Samples.None}){
			Texture2D t=new Texture2D(8,8);
			Drawing.NumSamples=s;
			Drawing.PaintLine(new Vector2(2,4),new Vector2(6,4),3.2f,Color.white,50,t);
			Assert.Equal(Color.white,t.GetPixel(4,4));
			Assert.Equal(Color.clear,t.GetPixel(4,6));
			// Row 5 lies across the edge: two of four samples are inside, but None's one sample is.
			Assert.Equal(s==Samples.None?1:.5f,t.GetPixel(4,5).a);
		}
	}
}
