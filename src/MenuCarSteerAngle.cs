/*
 * Animates a car's wheels from the car's own yaw. All four wheels roll 5.6 degrees about x each
 * frame, with no deltaTime scaling. The front two also turn toward the side the body is rotating,
 * by up to about 25 degrees, judged against the yaw sampled every 0.2 seconds.
 */
using UnityEngine;

public class MenuCarSteerAngle : MonoBehaviour {
	
	private GameObject fw1, fw2, rw1, rw2;
	
	private float sampleTimer 	= 0;
	private float lastRotation 	= 0;
	private bool state1 = true, state2 = true;
	
	
	private float wheelAngle 	= 0;
	private float wheelXAngle 	= 0;
	
	private WheelCollider frontWheel1, frontWheel2, rearWheel1, rearWheel2;
	
	void Start () {
		// Find returns null when no object has the name, and Update would then throw.
		fw1 = GameObject.Find("wheel_front_left");
		fw2 = GameObject.Find("wheel_front_right");
		rw1 = GameObject.Find("wheel_back_left");
		rw2 = GameObject.Find("wheel_back_right");
	}
	
	void Update () {
		sampleTimer -= Time.deltaTime;
		
		wheelXAngle+=5.6f;
		
		if(sampleTimer < 0)
		{
			sampleTimer = 0.2f;
			lastRotation = transform.rotation.eulerAngles.y;
		}
		
		// Yaw change since the last sample, the short way round across 0/360; a change of 1 degree
		// or less counts as straight.
		if(Mathf.DeltaAngle(lastRotation, transform.rotation.eulerAngles.y) > 1)
		{
			state2 = true;
			
			if(state1)
			{
				state1 = false;
				wheelAngle = 0;
			}
			
			if(wheelAngle < 25)
			{
				wheelAngle += Time.deltaTime*20;	
			}
			
		}
		else if(Mathf.DeltaAngle(lastRotation, transform.rotation.eulerAngles.y) < -1)
		{
			state1 = true;
			
			if(state2)
			{
				state2 = false;
				wheelAngle = 0;
			}
			
			if(wheelAngle > -25)
			{
				wheelAngle += -Time.deltaTime*20;
			}
		}
		else if(wheelAngle > 0)
		{
			// When driving straight, the angle steps toward 0 without snapping to it, so it keeps
			// crossing back and forth within one step of 0.
			wheelAngle -= Time.deltaTime*20;
		}
		else{
			wheelAngle += Time.deltaTime*20;
		}
		
		fw1.transform.localRotation = Quaternion.Euler(wheelXAngle,wheelAngle,0);
		fw2.transform.localRotation = Quaternion.Euler(wheelXAngle,wheelAngle,0);
		rw1.transform.localRotation = Quaternion.Euler(wheelXAngle,0,0);
		rw2.transform.localRotation = Quaternion.Euler(wheelXAngle,0,0);
		
	}
}
