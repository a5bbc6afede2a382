/*
 * Follows the car named "Car" from behind, easing the camera's yaw and height toward it each
 * frame. It also draws two buttons: one flips the view to face the car from the front, and the
 * other toggles the car and crash sounds. Start scales the buttons from NewMenu's reference size,
 * finds the scene objects and applies the saved sound setting. Update and OnGUI rely on those
 * references already being set.
 */
using UnityEngine;

public class CarCameraFollow : MonoBehaviour {
	
	public float distance = 6.57f;
	public float height = 3.35f;
	private float rotationDamping=2.07f;
	public float heightDamping = 2.0f;
	public float zoomRatio = 0.5f;
	
	private Transform car,KameraTakip;
	private Vector3 rotationVector;
	private bool cameraState=false;
	public float cCameraWidth=70,cCameraHeight=70;
	private Rect cCameraPosition;
	public Texture2D textureKamera;
	public GUIStyle gsCamera;
	
	private Rect cSoundPosition;
	public Texture2D textureSoundOn,textureSoundOff;
	public GUIStyle gsSound;
	public bool soundStat;
	
	private  Transform crashSound;

	void  Start()
	{
		// Scales the button size from NewMenu's reference resolution; with a reference width of
		// 800 on a 1600-pixel screen, 70 becomes 140.
		cCameraWidth=cCameraWidth*Screen.width/NewMenu.scrWidth;
		cCameraHeight=cCameraHeight*Screen.height/NewMenu.scrHeight;
		//Kamera Button
		cCameraPosition=new Rect(10,10,cCameraWidth,cCameraHeight);
		
		// Finds the object that CarSelectControl renamed to "Car" in its Awake, which runs before
		// this Start for objects loaded with the scene.
		car=GameObject.Find("Car").transform;
		KameraTakip=GameObject.Find("CameraFollow").transform;
		
		gsCamera.normal.background=textureKamera;
		
		
		//Sound Button
		cSoundPosition=new Rect(Screen.width-cCameraWidth-10,10,cCameraWidth,cCameraHeight);
		
		gsSound.normal.background=textureSoundOn;
		
		
		crashSound=GameObject.Find("CrashSound").transform;
		
		
		//Sound Control
		soundStat=NewMenu.soundState;
		soundControl(soundStat);
	}
	void Update () 
	{
		var wantedRotationAngle = car.eulerAngles.y;
		var wantedHeight = car.position.y + height;
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		
		if(cameraState)
		{
			// In flipped view the start angle is the car's yaw plus 180. With rotationDamping
			// negated, Mathf.LerpAngle clamps its factor to zero, so the camera holds in front of
			// the car.
			currentRotationAngle=car.eulerAngles.y+180;
		}
		
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		// Height eases by heightDamping times deltaTime each frame: at 2 and 0.02 s, a height of 5
		// moving toward 8 becomes 5.12.
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

		transform.position = car.position;
		transform.position -= currentRotation * Vector3.forward * distance;

		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		
		transform.LookAt (KameraTakip);
	}
	/// <summary>
	/// Applies soundOn, then stores the opposite in soundStat, so the next press toggles.
	/// NewMenu.soundState keeps the applied setting across scenes.
	/// </summary>
	void soundControl (bool soundOn)
	{
		if(soundOn)
		{
			gsSound.normal.background=textureSoundOn;
			car.audio.enabled=true;
			crashSound.audio.enabled=true;
			car.audio.volume=8;
		    crashSound.audio.volume=8;
			
			soundStat=false;
			NewMenu.soundState=true;
		}else
		{
			gsSound.normal.background=textureSoundOff;
			car.audio.enabled=false;
			crashSound.audio.enabled=false;
			soundStat=true;
			NewMenu.soundState=false;
		}
	}
	void OnGUI()
	{
		if(GUI.Button(cCameraPosition,string.Empty,gsCamera))
		{
			// The sign of rotationDamping goes with cameraState, so both change on the same press.
			rotationDamping=-rotationDamping;
			if(cameraState)
			{
				cameraState=false;
				transform.rotation = Quaternion.Euler(
					transform.rotation.x,
					(transform.rotation.y - 180),
				    transform.rotation.z);
			}else
			{
				cameraState=true;
				transform.rotation = Quaternion.Euler(
					transform.rotation.x,
					transform.rotation.y,
				    transform.rotation.z);
			}
		}
		
		if(GUI.Button(cSoundPosition,string.Empty,gsSound))
		{
			// soundStat already holds the opposite of the current setting, so passing it toggles
			// the sound.
			soundControl(soundStat);
		}
	}
}
