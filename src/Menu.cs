using UnityEngine;

/// <summary>
/// Main menu with Start, Rate and Quit buttons; it also writes a value for every stage key on each
/// start.
/// </summary>
public class Menu : MonoBehaviour {
	public static bool soundState = true;
	
	/// <summary>
	/// Design resolution the button sizes are authored against; sizes are multiplied by real/design
	/// so they keep their share of the screen.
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
		// Keys "1" to "100" are rewritten with fixed values every time this menu starts, so
		// anything else stored under these plain numeric keys is overwritten. Stages 41 to 80
		// repeat the values of 1 to 40.
		PlayerPrefs.SetInt("1",50);PlayerPrefs.SetInt("2",50);PlayerPrefs.SetInt("3",50);PlayerPrefs.SetInt("4",50);PlayerPrefs.SetInt("5",55);
		PlayerPrefs.SetInt("6",60);PlayerPrefs.SetInt("7",70);PlayerPrefs.SetInt("8",70);PlayerPrefs.SetInt("9",75);PlayerPrefs.SetInt("10",80);
		PlayerPrefs.SetInt("11",85);PlayerPrefs.SetInt("12",85);PlayerPrefs.SetInt("13",95);PlayerPrefs.SetInt("14",50);PlayerPrefs.SetInt("15",75);
		PlayerPrefs.SetInt("16",60);PlayerPrefs.SetInt("17",75);PlayerPrefs.SetInt("18",85);PlayerPrefs.SetInt("19",80);PlayerPrefs.SetInt("20",80);
		// "22" is set twice; the later write, 80, is the one kept.
		PlayerPrefs.SetInt("21",80);PlayerPrefs.SetInt("22",90);PlayerPrefs.SetInt("22",80);PlayerPrefs.SetInt("23",90);PlayerPrefs.SetInt("24",100);
		PlayerPrefs.SetInt("25",80);PlayerPrefs.SetInt("26",80);PlayerPrefs.SetInt("27",100);PlayerPrefs.SetInt("28",100);PlayerPrefs.SetInt("29",110);
		PlayerPrefs.SetInt("30",150);PlayerPrefs.SetInt("31",150);PlayerPrefs.SetInt("32",150);PlayerPrefs.SetInt("33",150);PlayerPrefs.SetInt("34",150);
		PlayerPrefs.SetInt("35",150);PlayerPrefs.SetInt("36",150);PlayerPrefs.SetInt("37",150);PlayerPrefs.SetInt("38",150);PlayerPrefs.SetInt("39",150);
		PlayerPrefs.SetInt("40",150);
		
		
		PlayerPrefs.SetInt("41",50);PlayerPrefs.SetInt("42",50);PlayerPrefs.SetInt("43",50);PlayerPrefs.SetInt("44",50);PlayerPrefs.SetInt("45",55);
		PlayerPrefs.SetInt("46",60);PlayerPrefs.SetInt("47",70);PlayerPrefs.SetInt("48",70);PlayerPrefs.SetInt("49",75);PlayerPrefs.SetInt("50",80);
		PlayerPrefs.SetInt("51",85);PlayerPrefs.SetInt("52",85);PlayerPrefs.SetInt("53",95);PlayerPrefs.SetInt("54",50);PlayerPrefs.SetInt("55",75);
		PlayerPrefs.SetInt("56",60);PlayerPrefs.SetInt("57",75);PlayerPrefs.SetInt("58",85);PlayerPrefs.SetInt("59",80);PlayerPrefs.SetInt("60",80);
		// As with "22", "62" ends up as 80.
		PlayerPrefs.SetInt("61",80);PlayerPrefs.SetInt("62",90);PlayerPrefs.SetInt("62",80);PlayerPrefs.SetInt("63",90);PlayerPrefs.SetInt("64",100);
		PlayerPrefs.SetInt("65",80);PlayerPrefs.SetInt("66",80);PlayerPrefs.SetInt("67",100);PlayerPrefs.SetInt("68",100);PlayerPrefs.SetInt("69",110);
		PlayerPrefs.SetInt("70",150);PlayerPrefs.SetInt("71",150);PlayerPrefs.SetInt("72",150);PlayerPrefs.SetInt("73",150);PlayerPrefs.SetInt("74",150);
		PlayerPrefs.SetInt("75",150);PlayerPrefs.SetInt("76",150);PlayerPrefs.SetInt("77",150);PlayerPrefs.SetInt("78",150);PlayerPrefs.SetInt("79",150);
		PlayerPrefs.SetInt("80",150);
		
		
		// Stages 81 to 100 repeat the values of stages 1 to 20.
		PlayerPrefs.SetInt("81",50);PlayerPrefs.SetInt("82",50);PlayerPrefs.SetInt("83",50);PlayerPrefs.SetInt("84",50);PlayerPrefs.SetInt("85",55);
		PlayerPrefs.SetInt("86",60);PlayerPrefs.SetInt("87",70);PlayerPrefs.SetInt("88",70);PlayerPrefs.SetInt("89",75);PlayerPrefs.SetInt("90",80);
		PlayerPrefs.SetInt("91",85);PlayerPrefs.SetInt("92",85);PlayerPrefs.SetInt("93",95);PlayerPrefs.SetInt("94",50);PlayerPrefs.SetInt("95",75);
		PlayerPrefs.SetInt("96",60);PlayerPrefs.SetInt("97",75);PlayerPrefs.SetInt("98",85);PlayerPrefs.SetInt("99",80);PlayerPrefs.SetInt("100",80);
		
		startWidth *= Screen.width/scrWidth;
		startHeight *= Screen.height/scrHeight;
		
		// Buttons share one column at 70% of the screen width (Screen.width/3*2.1). Start sits two
		// button heights above mid-screen plus 40, Rate one height above, and Quit just below,
		// with 4 and 8 pixel gaps.
		startPosition = new Rect(Screen.width/3*2.1f,40 +Screen.height/2-2*startHeight, startWidth, startHeight);

		rateWidth *= Screen.width/scrWidth;
		rateHeight *= Screen.height/scrHeight;
		
		ratePosition = new Rect(Screen.width/3*2.1f,40 +Screen.height/2-1*rateHeight+4, rateWidth, rateHeight);
		
		quitWidth *= Screen.width/scrWidth;
		quitHeight *= Screen.height/scrHeight;

		quitPosition = new Rect(Screen.width/3*2.1f,40+Screen.height/2+8, quitWidth, quitHeight);
		
		
	}
	
	void Update(){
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
			string appUrl = "market://details?id=com.example.newcarparking";
				Application.OpenURL(appUrl);
		}
		
		
		if(GUI.Button(quitPosition, "Quit", gsButton))
		{
			Application.Quit();
		}
		
	}
}
