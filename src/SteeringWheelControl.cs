using UnityEngine;

//Control steering wheel
public class SteeringWheelControl : MonoBehaviour {
	
	//Texture and size of the steering wheel
	public Texture2D wheelTexture;
	public float wheelSize = 150;
	private Rect wheelPosition;
	
	//Wheel limit and return speed in degrees per second
	public float maxAngle = 360;
	public float returnSpeed = 400;
	
	//Wheel angle (anticlockwise positive) and scaled size, read by CarControl
	public static float wheelAngle;
	public static float wheelSizeCon;
	
	//Finger holding the wheel
	private bool hold = false;
	private float lastTouchAngle;
	
	//Initialize
	void Start () {
		wheelAngle = 0;
		wheelSize = (wheelSize*Screen.height)/NewMenu.scrHeight;
		wheelSizeCon = wheelSize;
		//Bottom-left corner, 10 px in from the left and the bottom
		wheelPosition = new Rect(10, Screen.height-wheelSize-10, wheelSize, wheelSize);
	}
	
	//Call in every frame
	void Update () {
		bool touched = false;
		foreach(Touch t in Input.touches){
			//Only a finger in the wheel's band, as CarControl counts it
			if(t.position.x > 10 && t.position.x < wheelSizeCon+10){
				// Touch y counts from the bottom, so the wheel's centre is 10+wheelSize/2 up.
				float touchAngle = Mathf.Atan2(t.position.y-10-wheelSize/2, t.position.x-10-wheelSize/2)*Mathf.Rad2Deg;
				if(t.phase == TouchPhase.Began && wheelPosition.Contains(new Vector2(t.position.x, Screen.height-t.position.y))){
					hold = true;
				}else if(hold && t.phase == TouchPhase.Moved){
					wheelAngle = Mathf.Clamp(wheelAngle+Mathf.DeltaAngle(lastTouchAngle, touchAngle), -maxAngle, maxAngle);
				}
				lastTouchAngle = touchAngle;
				touched = hold && t.phase != TouchPhase.Ended;
			}
		}
		hold = touched;
		
		//Wheel turns back when it is let go
		if(!hold){
			wheelAngle = Mathf.MoveTowards(wheelAngle, 0, returnSpeed*Time.deltaTime);
		}
	}
	
	//GUI
	void OnGUI(){
		// GUI rotation is clockwise, the wheel angle anticlockwise.
		Vector2 pivot = new Vector2(10+wheelSize/2, Screen.height-10-wheelSize/2);
		GUIUtility.RotateAroundPivot(-wheelAngle, pivot);
		GUI.DrawTexture(wheelPosition, wheelTexture);
		GUIUtility.RotateAroundPivot(wheelAngle, pivot);
	}
}
