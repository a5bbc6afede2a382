/*
 * Level selection menu. Start styles the buttons, opens level 1 on a fresh save and lays out a
 * 10-by-4 grid of rects. OnGUI draws one button per level, chosen by its state saved under
 * "HGAMEEEEE" plus the level number. States 1 to 3 pick a star style and 4 an open style, and all
 * of these load the level; 0 draws a locked button that does nothing. A click stores CurrentLevel,
 * which GameControl reads in the loaded scene.
 */
using UnityEngine;

//Level selection menu
public class Levels : MonoBehaviour {
	
	//Buttons config
	public Texture2D texReklam;
	public GUIStyle gsReklam;
	Rect rectReklam;
	public Texture2D texture1Star, texture2Star, texture3Star;
	public Texture2D textureLocked, textureOpen, textureHome;
	public Font fontPricedown;
	public GUIStyle gs1Star, gs2Star, gs3Star, gsLocked, gsOpen, gsHome;
	Rect homePosition;
	
	//Size of buttons
	public float width=70; public float height=70;
	
	//40 levels
	Rect[] position=new Rect[40];
	
	//Initialize this script
	void Start () {
		//Button info
		gs1Star.normal.background=texture1Star;
		gs1Star.font=fontPricedown;
		gs1Star.fontSize=25;
		gs1Star.normal.textColor=Color.white;
		gs1Star.alignment=TextAnchor.MiddleCenter;
		
		gs2Star.normal.background=texture2Star;
		gs2Star.font=fontPricedown;
		gs2Star.fontSize=25;
		gs2Star.normal.textColor=Color.white;
		gs2Star.alignment=TextAnchor.MiddleCenter;
		
		gs3Star.normal.background=texture3Star;
		gs3Star.font=fontPricedown;
		gs3Star.fontSize=25;
		gs3Star.normal.textColor=Color.white;
		gs3Star.alignment=TextAnchor.MiddleCenter;
		
		gsLocked.normal.background=textureLocked;
		
		gsOpen.normal.background=textureOpen;
		gsOpen.font=fontPricedown;
		gsOpen.fontSize=25;
		gsOpen.normal.textColor=Color.white;
		gsOpen.alignment=TextAnchor.MiddleCenter;
		
		gsHome.normal.background=textureHome;
		
		//GUI Setting
		width*=(Screen.width/NewMenu.scrWidth);
		height*=(Screen.height/NewMenu.scrHeight);
		//Level 1 will be open if this is a new game
		if(PlayerPrefs.GetInt("HGAMEEEEE1", 0)==0)
			PlayerPrefs.SetInt("HGAMEEEEE1", 4);
		
		//Config position of buttonss
		homePosition=new Rect(width/2, 25, width, height);
		int yCount=0;
		for(int i=0;i<40;i++){
			// yCount rises at i = 0, 10, 20 and 30, so rows start at 1 and the top row is left to
			// the home button.
			if(i%10==0){
				yCount++;
			}
			// Example: i = 13 gives column 3 and row 2, so x = 3*(width+2)+width/2 and y =
			// 2*(height+2)+25.
			position[i]=new Rect(i%10*(width+2)+width/2, (height+2)*yCount+25, width, height);
		}
		
		//Reklam
		gsReklam.normal.background=texReklam;
		// Three button widths wide and starting 1.5 widths left of the centre, so it sits centred.
		rectReklam=new Rect(Screen.width/2-width-width/2, 20, width*3, height);
	}
	
	//Call in every frame
	void Update () {
		// Escape goes to scene 0, the same scene the home button loads.
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel(0);
		}
	}
	
	//GUI
	void OnGUI(){
		//Reklam
		if(GUI.Button(rectReklam, "", gsReklam)){
			Application.OpenURL("http://studio.example/reklam5.html");
		}
		
		//Home button to go to Main Menu
		if(GUI.Button(homePosition, "", gsHome)){
			Application.LoadLevel(0);
		}
		
		//Check all level scores
		for(int i=0;i<40;i++){
			// Each state is tested on its own, so a value outside 0 to 4 draws no button.
			if(PlayerPrefs.GetInt("HGAMEEEEE"+(i+1), 0)==0){
				if(GUI.Button(position[i], "", gsLocked)){
				}
			}
			if(PlayerPrefs.GetInt("HGAMEEEEE"+(i+1), 0)==1){
				if(GUI.Button(position[i], ""+(i+1), gs1Star)){
					PlayerPrefs.SetInt("CurrentLevel", i+1);
					// The scene index is the level number plus one, e.g. level 1 loads scene 2.
					Application.LoadLevel(i+2);
				}
			}
			if(PlayerPrefs.GetInt("HGAMEEEEE"+(i+1), 0)==2){
				if(GUI.Button(position[i], ""+(i+1), gs2Star)){
					PlayerPrefs.SetInt("CurrentLevel", i+1);
					Application.LoadLevel(i+2);
				}
			}
			if(PlayerPrefs.GetInt("HGAMEEEEE"+(i+1), 0)==3){
				if(GUI.Button(position[i], ""+(i+1), gs3Star)){
					PlayerPrefs.SetInt("CurrentLevel", i+1);
					Application.LoadLevel(i+2);
				}
			}
			if(PlayerPrefs.GetInt("HGAMEEEEE"+(i+1), 0)==4){
				if(GUI.Button(position[i], ""+(i+1), gsOpen)){
					PlayerPrefs.SetInt("CurrentLevel", i+1);
					Application.LoadLevel(i+2);
				}
			}
		}
	}
}
