/*
 * Shows one of three level objects at a time under a "Choose Level" label, with left and right
 * buttons that cycle through them. Start adds a bottom banner, sizes the label font and runs
 * onLoad to show level one and lay out the buttons.
 */
using UnityEngine;

public class _LevelControl : MonoBehaviour {

	public GUIStyle gsFont;
	private Rect leftPos,rightPos;
	public float udWidth,udHeight;
	const float screenWidth=800f;
	const float screenHeight=480f;
	private int state=1;
	public GUIStyle leftStyle,rightStyle;
	public GameObject level1,level2,level3;
	
	void Start () {
		StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
		gsFont.fontSize=Screen.width/20;
		onLoad();
	}
	
	void onLoad ()
	{
		level1.SetActive(true);
		level2.SetActive(false);
		level3.SetActive(false);
		// Scales the public sizes in place from an 800x480 layout, so onLoad must run only once
		// per scene; a second call would scale them again.
		udWidth=udWidth*Screen.width/screenWidth;
		udHeight=udHeight*Screen.height/screenHeight;
		leftPos=new Rect(10,(Screen.height-udHeight)/2,(udWidth),(udHeight));
		rightPos=new Rect((Screen.width-udWidth-10),(Screen.height-udHeight)/2,(udWidth),(udHeight));
		
	}
	void OnGUI()
	{
		// The click result is ignored, so this button serves only as a title.
		GUI.Button(new Rect(Screen.width/4,20,Screen.width/2,Screen.height/5),"Choose Level",gsFont);
		if(GUI.Button(rightPos,string.Empty,rightStyle))
		{
			// Right steps 1 to 2 to 3 and back to 1; any other state falls back to level one.
			if(state==1)
			{
				state=2;
				level1.SetActive(false);
				level2.SetActive(true);
				level3.SetActive(false);
			}else if(state==2)
			{
				state=3;
				level1.SetActive(false);
				level2.SetActive(false);
				level3.SetActive(true);
			}else if(state==3)
			{
				state=1;
				level1.SetActive(true);
				level2.SetActive(false);
				level3.SetActive(false);
			}else
			{
				state=1;
				level1.SetActive(true);
				level2.SetActive(false);
				level3.SetActive(false);
			}
		}
		if(GUI.Button(leftPos,string.Empty,leftStyle))
		{
			// Left steps the other way, 1 to 3 to 2 and back to 1.
			if(state==1)
			{
				state=3;
				level1.SetActive(false);
				level2.SetActive(false);
				level3.SetActive(true);
			}else if(state==2)
			{
				state=1;
				level1.SetActive(true);
				level2.SetActive(false);
				level3.SetActive(false);
			}else if(state==3)
			{
				state=2;
				level1.SetActive(false);
				level2.SetActive(true);
				level3.SetActive(false);
			}else
			{
				state=1;
				level1.SetActive(true);
				level2.SetActive(false);
				level3.SetActive(false);
			}
		}
	}
}
