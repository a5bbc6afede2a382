/*
 * Runs one parking level. Start loads the level's saved state and time limit from PlayerPrefs,
 * clears the shared static end flags and scales the GUI rects. Update then counts the limit down
 * and calls FinishControl until the round ends. OnGUI draws the timer and, once EndGameState is
 * set, the result panel. EndGameState and IsComplete are static, so CarControl can end the round
 * on a crash, while a time-out or FinishControl ends it here; on a win the star score comes from
 * the remaining time and is saved once through setLevelInfo.
 */
using UnityEngine;

//Control game situations
public class GameControl : MonoBehaviour {
	
	//Main transforms and variables for game control
	Transform carBody, car, park;
	
	//Game time
	float startTime;
	/// <summary>
	/// Remaining whole seconds shown on screen; it stops changing once EndGameState is true.
	/// </summary>
	int rTime;
	/// <summary>
	/// Time limit of the current level, read in Start; it is also the base of the star thresholds
	/// in OnGUI.
	/// </summary>
	int topTime=0;
	float timer=0;
	
	//GUI for time
	Rect timePosition;
	public Texture2D textureTime;
	public Texture2D textureStar1, textureStar2, textureStar3;
	public Texture2D textureHome, textureLevels, textureNext, textureRestart;
	public Font fontPricedown;
	public GUIStyle gsTime;
	public GUIStyle gsHome, gsRestart, gsNext, gsLevels, gsStar1, gsStar2, gsStar3, gsTry;
	public Texture2D egBackgroundTexture;
	Rect homePosition, restartPosition, nextPosition, levelsPosition, egBackgroundPosition, starPosition;
	
	//End and complete control
	static public bool EndGameState, IsComplete;
	bool StateNext;
	
	//ADS control
	static public bool ReklamLoad;
	/// <summary>
	/// Static, so it keeps counting ended rounds across scene loads.
	/// </summary>
	static int reklamCountNew=0;
	/// <summary>
	/// Cleared in Start so each round is counted only once, although OnGUI runs many times per
	/// frame.
	/// </summary>
	bool reklamContEs=false;
	static bool bannerLoadCont=false;
	
	//Level control
	public int _currentLevel, _nextLevel, _currentLevelState, _nextLevelState;
	
	//Degree of the being arrive parking area
	public float proxDegree=0.8f;
	
	//GUI sizes
	public float timeWidth =70; public float timeHeight=70; 
	public float homeWidth=80; public float homeHeight=80;
	public float restartWidth=80; public float restartHeight=80;
	public float nextWidth=80; public float nextHeight=80;
	public float levelsWidth=80; public float levelsHeight=80;
	float egBackgroundWidth=360; float egBackgroundHeight=230;
	public float starWidth=129; public float starHeight=40;
	
	//Initiliase Gui styles
	void GuiStyleConfig(){
		gsTime.normal.background=textureTime;
		gsTime.fontSize=Screen.width/25;
		gsTime.font=fontPricedown;
		gsTime.alignment=TextAnchor.MiddleRight;
		gsTime.normal.textColor=Color.white;
		
		gsHome.normal.background=textureHome;
		
		gsRestart.normal.background=textureRestart;
		
		gsLevels.normal.background=textureLevels;
		
		gsNext.normal.background=textureNext;
		
		gsStar1.normal.background=textureStar1;
		
		gsStar2.normal.background=textureStar2;
		
		gsStar3.normal.background=textureStar3;
		
		gsTry.font=fontPricedown;
		gsTry.alignment=TextAnchor.MiddleCenter;
		gsTry.normal.textColor=Color.black;
		gsTry.fontSize=Screen.width/15;
	}
	
	//Initialize game control
	bool levelInfoState=true;
	void Start () {
		levelInfoState=true;
		
		//Load Level info
		_currentLevel=PlayerPrefs.GetInt("CurrentLevel");
		_nextLevel=_currentLevel+1;
		// Level states: 0 locked, 1 to 3 stars earned, 4 unlocked with no stars; a missing key
		// reads as 0.
		_currentLevelState=PlayerPrefs.GetInt("HGAMEEEEE"+_currentLevel);
		_nextLevelState=PlayerPrefs.GetInt("HGAMEEEEE"+_nextLevel);
		topTime=PlayerPrefs.GetInt("HGAMETimeee"+_currentLevel);
		
		reklamContEs=false;
		car=GameObject.Find("Car").transform;
		park=GameObject.Find("Park").transform;
		
		GuiStyleConfig();
		
		//StartApp ad loading
		try{
			if(bannerLoadCont==false){
				bannerLoadCont=true;
			}
			// The empty catch lets the level start even if the StartAppWrapper call throws.
			StartApp.StartAppWrapper.loadAd();
		}catch{}
		
		//Sound setting
		if(NewMenu.soundState==true){
			GameObject.Find("Car").transform.audio.volume=1;
			GameObject.Find("CrashSound").transform.audio.volume=1;
		}else{
			GameObject.Find("Car").transform.audio.volume=0;
			GameObject.Find("CrashSound").transform.audio.volume=0;				
		}
		
		// These flags are static and outlive a scene load, so without this reset a new round would
		// start already ended.
		EndGameState=false;
		IsComplete=false;
		
		//Time control
		startTime=Time.time;
		
		//GUI setting
		timeWidth=(timeWidth*Screen.width)/NewMenu.scrWidth;
		// Each design size is scaled by the ratio of the real screen to NewMenu's reference size,
		// e.g. 80 becomes 160 if the screen is twice as wide.
		timeHeight=(timeHeight*Screen.height)/NewMenu.scrHeight;
	 	timePosition=new Rect((Screen.width-timeWidth)/2, 7, timeWidth+30, timeHeight+30);
		homeWidth=(homeWidth*Screen.width)/NewMenu.scrWidth;
		homeHeight=(homeHeight*Screen.height)/NewMenu.scrHeight;		
		nextWidth=(nextWidth*Screen.width)/NewMenu.scrWidth;
		nextHeight=(nextHeight*Screen.height)/NewMenu.scrHeight;		
		restartWidth=(restartWidth*Screen.width)/NewMenu.scrWidth;
		restartHeight=(restartHeight*Screen.height)/NewMenu.scrHeight;		
		levelsWidth=(levelsWidth*Screen.width)/NewMenu.scrWidth;
		levelsHeight=(levelsHeight*Screen.height)/NewMenu.scrHeight;
		egBackgroundWidth=(egBackgroundWidth*Screen.width)/NewMenu.scrWidth;
		egBackgroundHeight=(egBackgroundHeight*Screen.height)/NewMenu.scrHeight;	
		starWidth=(starWidth*Screen.width)/NewMenu.scrWidth;
		starHeight=(starHeight*Screen.height)/NewMenu.scrHeight;
		egBackgroundPosition=new Rect(Screen.width/2-egBackgroundWidth/2+5, Screen.height/2-egBackgroundHeight/2, egBackgroundWidth, egBackgroundHeight+homeHeight);
		starPosition=new Rect(Screen.width/2-starWidth/2, Screen.height/2-1.7f*starHeight, starWidth, starHeight);
		// restartPosition also holds the Next button on a win, so the two never show together.
		restartPosition=new Rect(homeHeight/2+Screen.width/2-(homeWidth+restartWidth+nextWidth+levelsWidth)/2, Screen.height/2, 2*restartWidth, 2*restartHeight+6);
		homePosition=new Rect(homeHeight/2+Screen.width/2-(homeWidth+restartWidth+nextWidth+levelsWidth)/2+homeWidth+levelsWidth+6, Screen.height/2, homeWidth, homeHeight);
		levelsPosition=new Rect(homeHeight/2+Screen.width/2-(homeWidth+restartWidth+nextWidth+levelsWidth)/2+homeWidth+levelsWidth+6, Screen.height/2+homeHeight+6, homeWidth, homeHeight);
		StartApp.StartAppWrapper.removeBanner();
	}
	
	
	//Call in every frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel(1);
		}
		//Timer
		timer+=Time.deltaTime;
		if(EndGameState==false){
			// The cast drops fractions: with topTime 60 and 12.7 seconds elapsed, rTime is 60-12 =
			// 48.
			rTime=topTime-(int)(Time.time-startTime);
		}
		// Once the limit is passed the round ends as failed and the display is held at 0.
		if(rTime<0){
			//Time control when time is up
			EndGameState=true;
			IsComplete=false;
			rTime=0;
		}
		
		// Runs every frame until the round has ended, so a crash or time-out stays failed.
		if(EndGameState==false)
			FinishControl();
		
	}
	
	//Arrive to parking area control
	void FinishControl(){
		// The empty catch keeps Update running if the car, the park or the car's rigidbody is
		// missing.
		try{
			//Finsh degree
			float differentX=Mathf.Abs(car.position.x-park.position.x);
			float differentZ=Mathf.Abs(car.position.z-park.position.z);
			
			// A square test on X and Z only: with proxDegree 0.8 each axis must be within 0.8
			// units, and height is ignored.
			if(differentX<proxDegree && differentZ<proxDegree){
				//Car velocity control that car not moving and time control in case of level completed before 3 sec
				if(Mathf.Abs(car.rigidbody.velocity.magnitude)<1 && topTime-rTime>3){
					IsComplete=true;
					EndGameState=true;
				}
			}
		}catch(System.Exception){}
	}
	/// <summary>
	/// Saves the star score unless the level holds more stars already, advances CurrentLevel, and
	/// unlocks the next level with state 4 only if it has no score yet, so earned stars are never
	/// overwritten.
	/// </summary>
	void setLevelInfo(int levelScore){
		// The ==4 case lets a first score replace the unlocked marker, since e.g. a 2-star result
		// would fail 2>4.
		if(levelScore>_currentLevelState || _currentLevelState==4)
			PlayerPrefs.SetInt("HGAMEEEEE"+_currentLevel, levelScore);
		PlayerPrefs.SetInt("CurrentLevel", _nextLevel);
		// _nextLevelState was read in Start, so this reflects the saved state from before this
		// round.
		if(_nextLevelState==0){
			PlayerPrefs.SetInt("HGAMEEEEE"+_nextLevel, 4);
		}
	}
	//GUI
	void OnGUI (){
		// The rect is rebuilt at the left on every call; the button has no action and only draws
		// the time in gsTime.
		timePosition=new Rect(10, timeHeight+20, timeWidth, timeHeight);
		if(GUI.Button(timePosition, rTime+"", gsTime)){
		}
		
		//After finish game
		if(EndGameState==true){
			//Reklamlar
			if(reklamContEs==false){
				// An ad is shown on every second ended round: the count goes 1, then 2, which
				// shows one and resets it to 0.
				reklamCountNew++;
				reklamContEs=true;
				if(reklamCountNew>1){
					StartApp.StartAppWrapper.showAd();
					reklamCountNew=0;
				}	
			}
			
			GUI.DrawTexture(egBackgroundPosition, egBackgroundTexture);
			if(IsComplete==true){
				//Get Star
				if(rTime<topTime/3){
					// levelInfoState lets the score be saved only once per scene, although this
					// branch runs on every OnGUI call.
					if(levelInfoState==true){
						setLevelInfo(1);
						levelInfoState=false;
					}
					if(GUI.Button(starPosition, "", gsStar1)){}
				}else if(rTime>=topTime/3 && rTime< (topTime/3)*2){
					if(levelInfoState==true){
						setLevelInfo(2);
						levelInfoState=false;
					}
					if(GUI.Button(starPosition, "", gsStar2)){}
				}else if(rTime>=(topTime/3)*2){
					if(levelInfoState==true){
						setLevelInfo(3);
						levelInfoState=false;
					}
					if(GUI.Button(starPosition, "", gsStar3)){}
				}
				
				//Complete button
				if(GUI.Button(homePosition, "", gsHome)){
					// The else-if chain handles at most one of these clicks per event.
					Application.LoadLevel(0);
				}else if(GUI.Button(levelsPosition, "", gsLevels)){
					Application.LoadLevel(1);
				}
				// _nextLevel is already the current level plus one; one more gives its scene
				// index, e.g. level 3 loads scene 5, which holds level 4.
				if(GUI.Button(restartPosition, "", gsNext)){
					EndGameState=false;
					IsComplete=false;
					_nextLevel++;
					Application.LoadLevel(_nextLevel);
				}
			}else{
				if(GUI.Button(starPosition, " Try Again ", gsTry)){}
				//End game button
				if(GUI.Button(homePosition, "", gsHome)){
					Application.LoadLevel(0);
				}else if(GUI.Button(restartPosition, "", gsRestart)){
					// Reloads the scene that is open now, restarting the same level.
					Application.LoadLevel(Application.loadedLevelName);
				}else if(GUI.Button(levelsPosition, "", gsLevels)){
					Application.LoadLevel(1);
				}
			}
		}
	}
}
