using UnityEngine;

public class EngelControl : MonoBehaviour {
	public float katsayi=1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates about x at 90*0.75 = 67.5 degrees per second, times katsayi.
		transform.Rotate(new Vector3(90, 0, 0)*Time.deltaTime*0.75f*katsayi);
	}
}
