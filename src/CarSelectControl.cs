/*
 * Activates the car chosen in NewMenu and moves it to StartPosition. It renames and untags that
 * car before collecting the objects tagged "Car", so only the other cars are deactivated; Update
 * repaints its first material with the chosen color every frame.
 */
using UnityEngine;

public class CarSelectControl : MonoBehaviour {

	private GameObject currentCar;
	public Color postColor;
	public int id;
	public GameObject[] carList;
	void Awake () {
		postColor=NewMenu.sendColor;
		id=NewMenu.selectedCar+1;
		currentCar=GameObject.Find("car"+id);
		currentCar.name="Car";
		currentCar.tag="Untagged";
		carList=GameObject.FindGameObjectsWithTag("Car");
		for(int i=0;i<carList.Length;i++)
		{
			carList[i].SetActive(false);
		}
		GameObject sp=GameObject.Find("StartPosition");
		currentCar.transform.position=sp.transform.position;
		currentCar.transform.rotation=sp.transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
		currentCar.transform.renderer.materials[0].color=postColor;
	}
}
