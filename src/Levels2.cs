/*
 * Shows the button page for stages 41 to 80, with a home button and a banner button that opens a
 * web page. Start sets up the styles and computes every rectangle once. OnGUI then reads each
 * stage's saved value on every GUI pass to choose its face; clicking an unlocked stage stores its
 * number under "CurrentLevel" and loads the scene one above that number.
 */
using UnityEngine;

public class Levels2 : MonoBehaviour {
	public float width = 70;
	public float height = 70;
	
	/// <summary>
	/// One rectangle per stage button, where index i stands for stage i+41.
	/// </summary>
	private Rect[] position = new Rect[40]; 

	public Texture2D texReklam;
	public GUIStyle  gsReklam;
	private Rect rectReklam;
	
	public Texture2D texture1Star, texture2Star, texture3Star, textureLocked,textureOpen, 
	textureHome;
	public Font fontPricedown;
	
	public GUIStyle gs1Star, gs2Star, gs3Star, gsLocked, gsOpen, gsHome;
	
	private Rect homePosition;
	
	void Start()
	{
		gs1Star.normal.background = texture1Star;
		gs1Star.font = fontPricedown;
		gs1Star.fontSize = 25;
		gs1Star.normal.textColor = Color.white;
		gs1Star.alignment = TextAnchor.MiddleCenter;		
		
		gs2Star.normal.background = texture2Star;
		gs2Star.font = fontPricedown;
		gs2Star.fontSize = 25;
		gs2Star.normal.textColor = Color.white;
		gs2Star.alignment = TextAnchor.MiddleCenter;
		
		gs3Star.normal.background = texture3Star;
		gs3Star.font = fontPricedown;
		gs3Star.fontSize = 25;
		gs3Star.normal.textColor = Color.white;
		gs3Star.alignment = TextAnchor.MiddleCenter;
		
		gsLocked.normal.background = textureLocked;
		
		gsOpen.normal.background = textureOpen;
		gsOpen.font = fontPricedown;
		gsOpen.fontSize = 25;
		gsOpen.normal.textColor = Color.white;
		gsOpen.alignment = TextAnchor.MiddleCenter;
		
		gsHome.normal.background = textureHome;
		
		
		// Screen.width is an int but the divisor is a float, so the ratio keeps its fraction: on a
		// 1280-wide screen it is 1.6, and a width of 70 becomes 112.
		width *= Screen.width/NewMenu.scrWidth;
		height *= Screen.height/NewMenu.scrHeight;
		
		homePosition = new Rect(width/2,25,width,height);
		
		// mod10 is 1 for i from 0 to 9, 2 for 10 to 19, and so on. Row one of the grid therefore
		// sits one button below the home button at y 25. At size 70, i = 13 lands at x = 3*72+35 =
		// 251 and y = 2*72+25 = 169.
		int mod10 = 0;
		for(int i=0; i<40;++i){
			if(i%10==0){
				++mod10;
			}
			position[i] = new Rect((i%10)*(width+2)+width/2, (height+2)*(mod10)+25, width, height);
		}
		
		gsReklam.normal.background = texReklam;
		// The banner is three buttons wide and centred: on an 800-wide screen at width 70, it
		// spans 295 to 505.
		rectReklam = new Rect(Screen.width/2-width-width/2,20,width*3,height);

	}
	
	void OnGUI()
	{
		if(GUI.Button(rectReklam, string.Empty, gsReklam)){
			Application.OpenURL("http://moregames.example/reklam5.html");
		}
		
		if(GUI.Button(homePosition,string.Empty,gsHome))
		{
			Application.LoadLevel(0);
		}

		
		for(int i=0;i<40;++i)
		{	
			// The saved value under key "HGAMEEEEE<stage>" picks the face: 0 locked, 1 to 3 stars,
			// 4 open but not yet starred. A stage with no key reads as 0 and stays locked.
			if(PlayerPrefs.GetInt("HGAMEEEEE"+(i+1+40),0)==0)
			{	
				if(GUI.Button(position[i], "", gsLocked))
				{				
				}
			}
			
			if(PlayerPrefs.GetInt("HGAMEEEEE"+(i+1+40),0)==1)
			{	
				// The label is the stage number, and the scene loaded is one above it: i = 0 is
				// stage 41 and loads scene 42.
				if(GUI.Button(position[i], (i+1+40)+"", gs1Star))
				{
					PlayerPrefs.SetInt("CurrentLevel", i+1+40);
					Application.LoadLevel(i+2+40);
				}
			}
			
			if(PlayerPrefs.GetInt("HGAMEEEEE"+(i+1+40),0)==2)
			{	
				if(GUI.Button(position[i], (i+1+40)+"", gs2Star))
				{
					PlayerPrefs.SetInt("CurrentLevel", i+1+40);
					Application.LoadLevel(i+2+40);
				}
			}
			
			if(PlayerPrefs.GetInt("HGAMEEEEE"+(i+1+40),0)==3)
			{	
				if(GUI.Button(position[i], (i+1+40)+"", gs3Star))
				{
					PlayerPrefs.SetInt("CurrentLevel", i+1+40);
					Application.LoadLevel(i+2+40);
				}
			}
			
			// A saved value outside 0 to 4 matches no branch, so no button is drawn for that
			// stage.
			if(PlayerPrefs.GetInt("HGAMEEEEE"+(i+1+40),0)==4)
			{	
				if(GUI.Button(position[i], (i+1+40)+"", gsOpen))
				{
					PlayerPrefs.SetInt("CurrentLevel", i+1+40);
					Application.LoadLevel(i+2+40);
				}
			}
			
		}
	}
			
	void Update(){
		if(Input.GetKey(KeyCode.Escape))
			Application.LoadLevel(0);
	}

}
