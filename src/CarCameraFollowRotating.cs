using UnityEngine;

/// <summary>
/// Keeps the camera at the car's height, smoothed over time, while spinning it steadily about the
/// vertical axis.
/// </summary>
public class CarCameraFollowRotating : MonoBehaviour {
	
	//Target to be folow Transform is until al other types
	Transform car;
	/// <summary>
	/// Accumulated yaw in degrees. It grows without bound because Euler angles wrap on their own.
	/// </summary>
	float yaw;
	//camera height
	public float height=3.35f;
	//Damping value for camera
	public float heightDamping=2;
	
	//Initialize target
	void Start(){
		// Needs an object named "Car" in the scene, or Update fails on the null reference.
		car=GameObject.Find("Car").transform;
	}
	
	
	//Call in every frame
	void Update(){
		// At 40 degrees per second the camera turns a full circle in 9 seconds. At 60 fps the lerp
		// covers about 2*0.0167 = 3% of the height gap each frame.
		float wantedHeight;
		
		//Get current height
		wantedHeight= car.position.y + height;
		
		//Camera y axis rotation increase with unit time
		yaw+=Time.deltaTime*40;
		
		//Get camera y position for dumpging
		float currentHeight=transform.position.y;
		//Dump current height to wanted height
		currentHeight=Mathf.Lerp(currentHeight, wantedHeight, heightDamping*Time.deltaTime);
		//Set the camera position
		transform.position=new Vector3(transform.position.x, currentHeight, transform.position.z);
		//Set camera rotation
		transform.rotation=Quaternion.Euler(0,yaw,0);
	}
	
	//GUI
	void OnGUI(){
		
	}
}
