/*
 * Runs the start menu. Start writes a fixed time limit for each of stages 1 to 100 into
 * PlayerPrefs, then scales three buttons from the 800 by 480 reference size and stacks them in one
 * column right of centre. OnGUI draws Start, Rate and Quit in one shared style: Start loads scene
 * 1, Rate opens a store link, and Quit closes the application, as Escape does in Update.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public static bool soundState = true;
	
	/// <summary>
	/// These are the reference resolution the button sizes are authored for; each size is
	/// multiplied by the real screen size divided by these values.
	/// </summary>
	public static float scrWidth = 800;
	public static float scrHeight = 480;

	
	public float startWidth, startHeight;
	private Rect startPosition;

	public float rateWidth, rateHeight;
	private Rect ratePosition;

	public float soundWidth, soundHeight;
	private Rect soundPosition;

	public float quitWidth, quitHeight;
	private Rect quitPosition;
	
	public GUIStyle gsButton;
	
	
	void Start () {
		// The time limits of stages 1 to 100, under "HGAMETimeee" and the stage number, are
		// rewritten with fixed values every time this menu starts. Stages 41 to 80 repeat the
		// values of 1 to 40.
		PlayerPrefs.SetInt("HGAMETimeee1",50);PlayerPrefs.SetInt("HGAMETimeee2",50);PlayerPrefs.SetInt("HGAMETimeee3",50);PlayerPrefs.SetInt("HGAMETimeee4",50);PlayerPrefs.SetInt("HGAMETimeee5",55);
		PlayerPrefs.SetInt("HGAMETimeee6",60);PlayerPrefs.SetInt("HGAMETimeee7",70);PlayerPrefs.SetInt("HGAMETimeee8",70);PlayerPrefs.SetInt("HGAMETimeee9",75);PlayerPrefs.SetInt("HGAMETimeee10",80);
		PlayerPrefs.SetInt("HGAMETimeee11",85);PlayerPrefs.SetInt("HGAMETimeee12",85);PlayerPrefs.SetInt("HGAMETimeee13",95);PlayerPrefs.SetInt("HGAMETimeee14",50);PlayerPrefs.SetInt("HGAMETimeee15",75);
		PlayerPrefs.SetInt("HGAMETimeee16",60);PlayerPrefs.SetInt("HGAMETimeee17",75);PlayerPrefs.SetInt("HGAMETimeee18",85);PlayerPrefs.SetInt("HGAMETimeee19",80);PlayerPrefs.SetInt("HGAMETimeee20",80);
		// Stage 22 is set twice; the later write, 80, is the one kept.
		PlayerPrefs.SetInt("HGAMETimeee21",80);PlayerPrefs.SetInt("HGAMETimeee22",90);PlayerPrefs.SetInt("HGAMETimeee22",80);PlayerPrefs.SetInt("HGAMETimeee23",90);PlayerPrefs.SetInt("HGAMETimeee24",100);
		PlayerPrefs.SetInt("HGAMETimeee25",80);PlayerPrefs.SetInt("HGAMETimeee26",80);PlayerPrefs.SetInt("HGAMETimeee27",100);PlayerPrefs.SetInt("HGAMETimeee28",100);PlayerPrefs.SetInt("HGAMETimeee29",110);
		PlayerPrefs.SetInt("HGAMETimeee30",150);PlayerPrefs.SetInt("HGAMETimeee31",150);PlayerPrefs.SetInt("HGAMETimeee32",150);PlayerPrefs.SetInt("HGAMETimeee33",150);PlayerPrefs.SetInt("HGAMETimeee34",150);
		PlayerPrefs.SetInt("HGAMETimeee35",150);PlayerPrefs.SetInt("HGAMETimeee36",150);PlayerPrefs.SetInt("HGAMETimeee37",150);PlayerPrefs.SetInt("HGAMETimeee38",150);PlayerPrefs.SetInt("HGAMETimeee39",150);
		PlayerPrefs.SetInt("HGAMETimeee40",150);
		
		
		PlayerPrefs.SetInt("HGAMETimeee41",50);PlayerPrefs.SetInt("HGAMETimeee42",50);PlayerPrefs.SetInt("HGAMETimeee43",50);PlayerPrefs.SetInt("HGAMETimeee44",50);PlayerPrefs.SetInt("HGAMETimeee45",55);
		PlayerPrefs.SetInt("HGAMETimeee46",60);PlayerPrefs.SetInt("HGAMETimeee47",70);PlayerPrefs.SetInt("HGAMETimeee48",70);PlayerPrefs.SetInt("HGAMETimeee49",75);PlayerPrefs.SetInt("HGAMETimeee50",80);
		PlayerPrefs.SetInt("HGAMETimeee51",85);PlayerPrefs.SetInt("HGAMETimeee52",85);PlayerPrefs.SetInt("HGAMETimeee53",95);PlayerPrefs.SetInt("HGAMETimeee54",50);PlayerPrefs.SetInt("HGAMETimeee55",75);
		PlayerPrefs.SetInt("HGAMETimeee56",60);PlayerPrefs.SetInt("HGAMETimeee57",75);PlayerPrefs.SetInt("HGAMETimeee58",85);PlayerPrefs.SetInt("HGAMETimeee59",80);PlayerPrefs.SetInt("HGAMETimeee60",80);
		// As with stage 22, stage 62 ends up as 80.
		PlayerPrefs.SetInt("HGAMETimeee61",80);PlayerPrefs.SetInt("HGAMETimeee62",90);PlayerPrefs.SetInt("HGAMETimeee62",80);PlayerPrefs.SetInt("HGAMETimeee63",90);PlayerPrefs.SetInt("HGAMETimeee64",100);
		PlayerPrefs.SetInt("HGAMETimeee65",80);PlayerPrefs.SetInt("HGAMETimeee66",80);PlayerPrefs.SetInt("HGAMETimeee67",100);PlayerPrefs.SetInt("HGAMETimeee68",100);PlayerPrefs.SetInt("HGAMETimeee69",110);
		PlayerPrefs.SetInt("HGAMETimeee70",150);PlayerPrefs.SetInt("HGAMETimeee71",150);PlayerPrefs.SetInt("HGAMETimeee72",150);PlayerPrefs.SetInt("HGAMETimeee73",150);PlayerPrefs.SetInt("HGAMETimeee74",150);
		PlayerPrefs.SetInt("HGAMETimeee75",150);PlayerPrefs.SetInt("HGAMETimeee76",150);PlayerPrefs.SetInt("HGAMETimeee77",150);PlayerPrefs.SetInt("HGAMETimeee78",150);PlayerPrefs.SetInt("HGAMETimeee79",150);
		PlayerPrefs.SetInt("HGAMETimeee80",150);
		
		
		// Stages 81 to 100 take the values of stages 1 to 20, and this list stops at 100.
		PlayerPrefs.SetInt("HGAMETimeee81",50);PlayerPrefs.SetInt("HGAMETimeee82",50);PlayerPrefs.SetInt("HGAMETimeee83",50);PlayerPrefs.SetInt("HGAMETimeee84",50);PlayerPrefs.SetInt("HGAMETimeee85",55);
		PlayerPrefs.SetInt("HGAMETimeee86",60);PlayerPrefs.SetInt("HGAMETimeee87",70);PlayerPrefs.SetInt("HGAMETimeee88",70);PlayerPrefs.SetInt("HGAMETimeee89",75);PlayerPrefs.SetInt("HGAMETimeee90",80);
		PlayerPrefs.SetInt("HGAMETimeee91",85);PlayerPrefs.SetInt("HGAMETimeee92",85);PlayerPrefs.SetInt("HGAMETimeee93",95);PlayerPrefs.SetInt("HGAMETimeee94",50);PlayerPrefs.SetInt("HGAMETimeee95",75);
		PlayerPrefs.SetInt("HGAMETimeee96",60);PlayerPrefs.SetInt("HGAMETimeee97",75);PlayerPrefs.SetInt("HGAMETimeee98",85);PlayerPrefs.SetInt("HGAMETimeee99",80);PlayerPrefs.SetInt("HGAMETimeee100",80);
		
		// scrWidth is a float, so the ratio keeps its fraction: on a 1280 by 720 screen, a button
		// authored as 200 by 60 becomes 320 by 90.
		startWidth *= Screen.width/scrWidth;
		startHeight *= Screen.height/scrHeight;
		
		// Screen.width/3 is an integer division done before multiplying by 2.1, so an 800-wide
		// screen gives x = 266*2.1 = 558.6. The top edge is two button heights above a point 40
		// pixels below the vertical centre.
		startPosition = new Rect(Screen.width/3*2.1f,40 +Screen.height/2-2*startHeight, startWidth, startHeight);

		rateWidth *= Screen.width/scrWidth;
		rateHeight *= Screen.height/scrHeight;
		
		// With heights of 60 on a 480-high screen, Start spans 160 to 220, Rate spans 224 to 284,
		// and Quit begins at 288. Equal heights therefore leave 4-pixel gaps between the buttons.
		ratePosition = new Rect(Screen.width/3*2.1f,40 +Screen.height/2-1*rateHeight+4, rateWidth, rateHeight);
		
		quitWidth *= Screen.width/scrWidth;
		quitHeight *= Screen.height/scrHeight;

		// Quit's top edge is 8 pixels below the reference point, which puts it 4 pixels under Rate
		// when the heights match.
		quitPosition = new Rect(Screen.width/3*2.1f,40+Screen.height/2+8, quitWidth, quitHeight);
		
		
	}
	
	void Update(){
		// GetKey is true on every frame the key is held, and Application.Quit has no effect inside
		// the editor.
		if(Input.GetKey(KeyCode.Escape))
			Application.Quit();
	}
	
	void OnGUI()
	{
		
		if(GUI.Button(startPosition, "Start", gsButton))
		{
			Application.LoadLevel(1);
		}
		
		if(GUI.Button(ratePosition, "Rate", gsButton))
		{
			Application.OpenURL("market://details?id=com.example.newcarparking");
		}
		
		
		if(GUI.Button(quitPosition, "Quit", gsButton))
		{
			Application.Quit();
		}
		
	}
}
