/*
 * Runs the car selection screen. Eight swatches pick a paint colour, two arrow buttons step
 * through nine car models, and Start copies the colour into the static sendColor before loading
 * scene 1. Start first marks stage 1 as open when its saved value is 0, then scales fonts and
 * rectangles from the 800 by 480 reference size. Each frame, Update spins all nine cars, moves the
 * selected car to the display spot and the rest to the origin, and tints the selected car's first
 * material. Levels2 also reads scrWidth and scrHeight from here.
 */
using UnityEngine;

public class NewMenu : MonoBehaviour {
	
	private float screenWidth = 800, screenHeight = 480;
	
	public Texture texWhite, texBlack, texBlue, texRed, texYellow, texGray, texMagenta, texGreen;
	
	private Rect uPos, dPos, lPos, rPos, sPos;
	public float udWidth, udHeight, sWidth, sHeight;
	
	public GUIStyle gsU, gsD, gsL, gsR, gsS;
	public float udoWidth, udoHeight, lrWidth, lrHeight;
	
	/// <summary>
	/// Holds the index, 0 to 8, of the car on show; as a static it stays set across scene loads,
	/// and 3 starts on car4.
	/// </summary>
	public static int selectedCar = 3;
	
	/// <summary>
	/// Set from postColor when Start is pressed, just before scene 1 loads, so the next scene can
	/// read it.
	/// </summary>
	public static Color sendColor;
	
	public GameObject car1, car2, car3, car4, car5, car6, car7, car8, car9;
	
	/// <summary>
	/// Update places the selected car here every frame and moves every other car to nactivePos, the
	/// origin.
	/// </summary>
	private Vector3 activePos = new Vector3(-19.20392f,0 ,1.4f);
	private Vector3 nactivePos = new Vector3(0,0,0);
	
	/// <summary>
	/// Holds the colour of the swatch last clicked; Start sets it to yellow, which applies until a
	/// swatch is picked.
	/// </summary>
	private Color postColor = Color.white;
	
	public static bool soundState = true;
	
	public static float scrWidth = 800;
	public static float scrHeight = 480;
	
	public float startWidth, startHeight;
	private Rect rectColor1, rectColor2, rectColor3, rectColor4, rectColor5, rectColor6,
	rectColor7, rectColor8;
	
	/// <summary>
	/// An identity table in which entry k holds k, so the arrow buttons simply step the index and
	/// wrap over carCount.
	/// </summary>
	private int[] selectedCarNum = {0,1,2,3,4,5,6,7,8};
	private int carCount = 9;
	private string moreGamesStr = "+More Games";
	/// <summary>
	/// The top margin in pixels of the swatch row, which is not scaled with the screen.
	/// </summary>
	private int usttenBosluk = 20;
	
	void Start () {
		// GetInt returns 0 for a missing key, so a fresh install gets stage 1 stored as 4, the
		// value the stage pages draw as open.
		if(PlayerPrefs.GetInt("HGAMEEEEE1") == 0)
		PlayerPrefs.SetInt("HGAMEEEEE1",4);
		postColor = Color.yellow;
		
		// This is an integer division, so a 480-high screen gives a font size of 48.
		gsL.fontSize = Screen.height/10;
		gsR.fontSize = Screen.height/10;
		gsS.fontSize = Screen.height/10;
		
		startWidth  *= Screen.width/scrWidth;
		startHeight *= Screen.height/scrHeight;
		
		// The swatches are squares of side startHeight, running left to right as 8, 1, 2 up to 7
		// with 4-pixel gaps. At a startHeight of 40 on an 800-wide screen, rectColor8 starts at
		// 256, rectColor1 at 300 and rectColor7 at 564.
		rectColor8 = new Rect(20 + Screen.width/2-4*startHeight-4,usttenBosluk,startHeight,startHeight);
		rectColor1 = new Rect(20 + Screen.width/2-3*startHeight,usttenBosluk,startHeight,startHeight);
		rectColor2 = new Rect(20 + Screen.width/2-2*startHeight+4,usttenBosluk,startHeight,startHeight);
		rectColor3 = new Rect(20 + Screen.width/2-1*startHeight+8,usttenBosluk,startHeight,startHeight);
		rectColor4 = new Rect(20 + Screen.width/2+12,usttenBosluk,startHeight,startHeight);
		rectColor5 = new Rect(20 + Screen.width/2+startHeight+16,usttenBosluk,startHeight,startHeight);
		rectColor6 = new Rect(20 + Screen.width/2+2*startHeight+20,usttenBosluk,startHeight,startHeight);
		rectColor7 = new Rect(20 + Screen.width/2+3*startHeight+24,usttenBosluk,startHeight,startHeight);
		
		udWidth  *= Screen.width/screenWidth;
		udHeight *= Screen.height/screenHeight;
		udoWidth *= Screen.width/screenWidth;
		udoHeight*= Screen.height/screenHeight;
		lrWidth  *= Screen.width/screenWidth;
		lrHeight *= Screen.height/screenHeight;
		sWidth   *= Screen.width/screenWidth;
		sHeight  *= Screen.height/screenHeight;
		
		
		// Both arrows are centred vertically; uPos sits 10 pixels from the left edge, while dPos
		// sits one and a half udoWidth plus 10 in from the right edge.
		uPos = new Rect(	10, (Screen.height-udHeight)/2, 					 udWidth, udHeight);
		dPos = new Rect(Screen.width - udoWidth*3/2 - 10, (Screen.height-udHeight)/2, udWidth, udHeight);

		// The side buttons share Start's bottom edge, and each one's inner edge is a quarter of
		// sWidth from the centre, while Start reaches half of sWidth on each side.
		lPos = new Rect(Screen.width/2-sWidth/4-lrWidth, Screen.height-lrHeight, lrWidth, lrHeight);
		rPos = new Rect(Screen.width/2+sWidth/4, Screen.height-lrHeight, lrWidth, lrHeight);
		sPos = new Rect(Screen.width/2-sWidth/2, Screen.height-sHeight, sWidth, sHeight);
	}
	
	void OnGUI()
	{
		if(GUI.Button(rectColor1, texBlack))
		{
			postColor = Color.black;
		}
		
		if(GUI.Button(rectColor2, texWhite))
		{
			postColor = Color.white;
		}
		
		if(GUI.Button(rectColor3, texRed))
		{
			postColor = Color.red;
		}
		
		if(GUI.Button(rectColor4, texBlue))
		{
			postColor = Color.blue;
		}
		
		if(GUI.Button(rectColor5, texYellow))
		{
			postColor = Color.yellow;
		}
		
		if(GUI.Button(rectColor6, texGreen))
		{
			postColor = Color.green;
		}
		
		if(GUI.Button(rectColor7, texGray))
		{
			postColor = Color.gray;
		}
		
		if(GUI.Button(rectColor8, texMagenta))
		{
			postColor = Color.magenta;
		}
		
		
		
		if(GUI.Button(uPos,"",gsU))
		{
			// Steps forward with wrap-around: car 8 goes to (8+1)%9 = 0.
			selectedCar = selectedCarNum[(selectedCar+1)%carCount];
		}
		if(GUI.Button(dPos,"",gsD))
		{
			// Stepping back wraps from 0 to carCount-1, which is 8.
			if(selectedCar==0){
				selectedCar = selectedCarNum[carCount-1];
			}
			else{
				selectedCar = selectedCarNum[selectedCar-1];
			}
		}
		if(GUI.Button(lPos,moreGamesStr,gsL))
		{
			Application.OpenURL("http://moregames.example/reklam5.html");
		}
		
		if(GUI.Button(rPos,"Rate",gsR))
		{
			Application.OpenURL("market://details?id=com.example.carparking");
		}
		
		if(GUI.Button(sPos,"Start",gsS))
		{
			sendColor = postColor;
			Application.LoadLevel(1);
		}
	}
	
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
			Application.Quit();
		
		
		// Each car turns 20 degrees per second about y, rebuilt from its current Euler angles.
		car1.transform.rotation = Quaternion.Euler(car1.transform.rotation.eulerAngles.x,  Time.deltaTime*20 + car1.transform.rotation.eulerAngles.y, car1.transform.rotation.eulerAngles.z);
		car2.transform.rotation = Quaternion.Euler(car2.transform.rotation.eulerAngles.x,  Time.deltaTime*20 + car2.transform.rotation.eulerAngles.y, car2.transform.rotation.eulerAngles.z);
		car3.transform.rotation = Quaternion.Euler(car3.transform.rotation.eulerAngles.x,  Time.deltaTime*20 + car3.transform.rotation.eulerAngles.y, car3.transform.rotation.eulerAngles.z);
		car4.transform.rotation = Quaternion.Euler(car4.transform.rotation.eulerAngles.x,  Time.deltaTime*20 + car4.transform.rotation.eulerAngles.y, car4.transform.rotation.eulerAngles.z);
		car5.transform.rotation = Quaternion.Euler(car5.transform.rotation.eulerAngles.x,  Time.deltaTime*20 + car5.transform.rotation.eulerAngles.y, car5.transform.rotation.eulerAngles.z);
		car6.transform.rotation = Quaternion.Euler(car6.transform.rotation.eulerAngles.x,  Time.deltaTime*20 + car6.transform.rotation.eulerAngles.y, car6.transform.rotation.eulerAngles.z);
		car7.transform.rotation = Quaternion.Euler(car7.transform.rotation.eulerAngles.x,  Time.deltaTime*20 + car7.transform.rotation.eulerAngles.y, car7.transform.rotation.eulerAngles.z);
		car8.transform.rotation = Quaternion.Euler(car8.transform.rotation.eulerAngles.x,  Time.deltaTime*20 + car8.transform.rotation.eulerAngles.y, car8.transform.rotation.eulerAngles.z);
		car9.transform.rotation = Quaternion.Euler(car9.transform.rotation.eulerAngles.x,  Time.deltaTime*20 + car9.transform.rotation.eulerAngles.y, car9.transform.rotation.eulerAngles.z);
		
		
		// Only the branch matching selectedCar runs, so a value outside 0 to 8 moves and tints no
		// car. Because the tint is written every frame, a new swatch shows at once, and a car
		// keeps its last tint after the selection moves on.
		if(selectedCar==0)
		{	
			car1.transform.position = activePos;
			car2.transform.position  = nactivePos;
			car3.transform.position  = nactivePos;
			car4.transform.position  = nactivePos;
			car5.transform.position  = nactivePos;
			car6.transform.position  = nactivePos;
			car7.transform.position  = nactivePos;
			car8.transform.position  = nactivePos;
			car9.transform.position  = nactivePos;
			
			car1.transform.renderer.materials[0].color = postColor;
		}
		
		if(selectedCar==1)
		{	
			car1.transform.position = nactivePos;
			car2.transform.position  = activePos;
			car3.transform.position  = nactivePos;
			car4.transform.position  = nactivePos;
			car5.transform.position  = nactivePos;
			car6.transform.position  = nactivePos;
			car7.transform.position  = nactivePos;
			car8.transform.position  = nactivePos;
			car9.transform.position  = nactivePos;
			car2.transform.renderer.materials[0].color = postColor ;
		}
		
		if(selectedCar==2)
		{	
			car1.transform.position = nactivePos;
			car2.transform.position  = nactivePos;
			car3.transform.position  = activePos;
			car4.transform.position  = nactivePos;
			car5.transform.position  = nactivePos;
			car6.transform.position  = nactivePos;
			car7.transform.position  = nactivePos;
			car8.transform.position  = nactivePos;
			car9.transform.position  = nactivePos;
			car3.transform.renderer.materials[0].color = postColor ;
		}
		
		if(selectedCar==3)
		{	
			car1.transform.position  = nactivePos;
			car2.transform.position  = nactivePos;
			car3.transform.position  = nactivePos;
			car4.transform.position  = activePos;
			car5.transform.position  = nactivePos;
			car6.transform.position  = nactivePos;
			car7.transform.position  = nactivePos;
			car8.transform.position  = nactivePos;
			car9.transform.position  = nactivePos;
			car4.transform.renderer.materials[0].color = postColor ;
		}
		
		if(selectedCar==4)
		{	
			car1.transform.position  = nactivePos;
			car2.transform.position  = nactivePos;
			car3.transform.position  = nactivePos;
			car4.transform.position  = nactivePos;
			car5.transform.position  = activePos;
			car6.transform.position  = nactivePos;
			car7.transform.position  = nactivePos;
			car8.transform.position  = nactivePos;
			car9.transform.position  = nactivePos;
			car5.transform.renderer.materials[0].color = postColor ;
		}
		
		if(selectedCar==5)
		{	
			car1.transform.position  = nactivePos;
			car2.transform.position  = nactivePos;
			car3.transform.position = nactivePos;
			car4.transform.position  = nactivePos;
			car5.transform.position  = nactivePos;
			car6.transform.position  = activePos;
			car7.transform.position  = nactivePos;
			car8.transform.position  = nactivePos;
			car9.transform.position  = nactivePos;
			car6.transform.renderer.materials[0].color = postColor ;
		}
		
		if(selectedCar==6)
		{	
			car1.transform.position  = nactivePos;
			car2.transform.position  = nactivePos;
			car3.transform.position = nactivePos;
			car4.transform.position  = nactivePos;
			car5.transform.position  = nactivePos;
			car6.transform.position  = nactivePos;
			car7.transform.position  = activePos;
			car8.transform.position  = nactivePos;
			car9.transform.position  = nactivePos;
			car7.transform.renderer.materials[0].color = postColor ;
		}
		
		if(selectedCar==7)
		{	
			car1.transform.position  = nactivePos;
			car2.transform.position  = nactivePos;
			car3.transform.position = nactivePos;
			car4.transform.position  = nactivePos;
			car5.transform.position  = nactivePos;
			car6.transform.position  = nactivePos;
			car7.transform.position  = nactivePos;
			car8.transform.position  = activePos;
			car9.transform.position  = nactivePos;
			car8.transform.renderer.materials[0].color = postColor ;
		}
		
		if(selectedCar==8)
		{	
			car1.transform.position  = nactivePos;
			car2.transform.position  = nactivePos;
			car3.transform.position = nactivePos;
			car4.transform.position  = nactivePos;
			car5.transform.position  = nactivePos;
			car6.transform.position  = nactivePos;
			car7.transform.position  = nactivePos;
			car8.transform.position  = nactivePos;
			car9.transform.position  = activePos;
			car9.transform.renderer.materials[0].color = postColor ;
		}
	}
}
