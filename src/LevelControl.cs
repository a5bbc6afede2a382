using UnityEngine;

//level control
public class LevelControl : MonoBehaviour {
	
	//All layers will be controlled
	public GameObject level1;
	public GameObject level2;
	
	//Button textures
	public Texture2D textLvl1;
	public Texture2D textLvl2;
	public GUIStyle gsLvl1;
	public GUIStyle gsLvl2;
	
	//Button positions and sizes
	Rect rectBtn;
	public float width=70;
	public float height=70;
	
	//Selected level
	bool durum=false;
	
	//Initialize this script
	void Start () {
		width*=(Screen.width/NewMenu.scrWidth);
		height*=(Screen.height/NewMenu.scrHeight);
		gsLvl1.normal.background=textLvl1;
		gsLvl2.normal.background=textLvl2;
		// The button sits at the top right and swaps between two layers.
		rectBtn=new Rect(Screen.width-width-width/2, 20, width, height);
	}
	
	//GUI
	void OnGUI(){
		//If the level control true show level 1
		if(durum==true){
			// durum is true while level2 is shown. Each press swaps which layer is active and
			// which button is drawn.
			if(GUI.Button(rectBtn, "", gsLvl1)){
				level1.SetActive(true);
				level2.SetActive(false);
				durum=false;
			}
		}else{
			if(GUI.Button(rectBtn, "", gsLvl2)){
				level2.SetActive(true);
				level1.SetActive(false);
				durum=true;
			}
		}
	}
}
