using UnityEngine;

//One level box of the level page
public class _TouchScreenVal {
	public Rect ButtonArea;
	public Texture2D ImgBG;
	public int state;
	public int levelTime;
	public int levelName;
	
	//Empty box
	public void Initial()
	{
		ButtonArea=new Rect(0,0,0,0);
		ImgBG=null;
		state=0;
		levelTime=0;
		levelName=0;
	}
	//Box background
	public void Draw()
	{
		GUI.DrawTexture(ButtonArea,ImgBG);
	}
	//Level number and, under it, its time limit in seconds
	public void Draw(GUIStyle style)
	{
		GUI.Label(ButtonArea,levelName+"\n"+levelTime+" s",style);
	}
	//True when a touch begins inside the box
	public bool OnTouchPress()
	{
		foreach(Touch t in Input.touches)
		{
			// Touch y counts from the bottom, GUI y from the top.
			if(t.phase==TouchPhase.Began && ButtonArea.Contains(new Vector2(t.position.x,Screen.height-t.position.y)))
				return true;
		}
		return false;
	}
}
