/*
 * Draws three 100-pixel buttons stacked around the screen center. Each stores a different GameType
 * string in PlayerPrefs and loads scene index 1, and only the center one shows the loading screen
 * first.
 */
using UnityEngine;

public class _LevelMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width/2,Screen.height/2,100,100),string.Empty))
		{
			PlayerPrefs.SetString("GameType","Oyun");
			LoadingScreen.show();
			Application.LoadLevel(1);
			
		}
		if(GUI.Button(new Rect(Screen.width/2,Screen.height/2-140,100,100),string.Empty))
		{
			PlayerPrefs.SetString("GameType","Game");
			Application.LoadLevel(1);
		}
		if(GUI.Button(new Rect(Screen.width/2,Screen.height/2+140,100,100),string.Empty))
		{
			PlayerPrefs.SetString("GameType","Oyun2s");
			Application.LoadLevel(1);
		}
	}
}
