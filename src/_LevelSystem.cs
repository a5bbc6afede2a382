/*
 * Builds a grid of level buttons from progress kept in PlayerPrefs and draws them, loading a
 * level's scene when an unlocked one is pressed. Start runs levelCountCalculater once to fill
 * levelList, and OnGUI reads that list every frame.
 */
using UnityEngine;
using System.Collections.Generic;


public class _LevelSystem : MonoBehaviour {
	public List<_TouchScreenVal> levelList = new List<_TouchScreenVal>();
	public Texture2D gameBackGroundTexture;
	public GUIStyle textStyle;
	public Texture2D _Close;
	public Texture2D _Open;
	public Texture2D _Star1;
	public Texture2D _Star2;
	public Texture2D _Star3;
	//Level Count
	public int startLevel=0;
	public int levelCount=18;
	private float boxSize=80f;
	public GameObject banner;
	// Use this for initialization
	void Start () {
		
		banner.SetActive(true);
		textStyleConfig();
		levelCountCalculater();
	}
	private void textStyleConfig()
	{
		textStyle.fontSize= Screen.width/30;
		textStyle.alignment= TextAnchor.UpperCenter;
	}
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),gameBackGroundTexture);
		for (int i=0;i<levelList.Count;i++)
		{
			levelList[i].Draw();
			levelList[i].Draw(textStyle);
			// Only levels with a state above zero can be pressed; a press saves the level number
			// and loads scene levelName+1.
			if(levelList[i].state>0)
				if(levelList[i].OnTouchPress())
			{
				PlayerPrefs.SetInt("CurrentLevel",levelList[i].levelName);
				Application.LoadLevel(levelList[i].levelName+1);
			}
		}
	}
	private void levelCountCalculater()
	{
		
		boxSize=boxSize*Screen.width/NewMenu.scrWidth;
		
		
		int k=0;
		int l=1;
		for(int i=1;i<=levelCount;i++)
		{
			_TouchScreenVal tm=new _TouchScreenVal();
			tm.Initial();
			
			// Rows hold six levels: i=1 sets l=2 and k=2, i=6 reaches k=7, and i=7 starts row l=3
			// back at k=2.
			if((i-1)%6==0)
			{
				l++;
				k=1;
			}
			k++;
			
			
			// Saved values are read only after a first run has set the IsLoaded flag at the end of
			// this method. Otherwise defaults are written, for example a time of 76 for level 3
			// when startLevel is 0.
			if(PlayerPrefs.GetInt("IsLoaded"+startLevel)!=0)
			{
				tm.state=PlayerPrefs.GetInt("HGAMEEEEE"+(i+startLevel));
				tm.levelTime=PlayerPrefs.GetInt("HGAMETimeee"+(i+startLevel));
			}else
			{
				tm.state=0;
				int tempTime=70+startLevel+i*2;
				tm.levelTime=tempTime;
				
				PlayerPrefs.SetInt("HGAMEEEEE"+(i+startLevel),0);
				PlayerPrefs.SetInt("HGAMETimeee"+(i+startLevel),tempTime);
				
				if(startLevel==0 && i==1)
				{
					// Level one starts at state 4, which selects the open texture below.
					tm.state=4;
					tm.levelTime=70;
					PlayerPrefs.SetInt("HGAMEEEEE1",4);
					PlayerPrefs.SetInt("HGAMETimeee1",70);
				}
				
			}
			
			
			tm.ButtonArea.x=boxSize*(k);
			tm.ButtonArea.y=boxSize*l;
			tm.ButtonArea.height=boxSize;
			tm.ButtonArea.width=boxSize;
			
			if(tm.state==0)
			{
				tm.ImgBG=_Close;
			}else if(tm.state==1)
			{
				tm.ImgBG=_Star1;
			}else if(tm.state==2)
			{
				tm.ImgBG=_Star2;
			}else if(tm.state==3)
			{
				tm.ImgBG=_Star3;
			}else
			{
				tm.ImgBG=_Open;
			}
			tm.levelName=i+startLevel;
			
			levelList.Add(tm);
		}
		PlayerPrefs.SetInt("IsLoaded"+startLevel,2);
	}
}
