using UnityEngine;

//Control car
public class CarControl : MonoBehaviour {
	
	//All textures and info for the pedal of car
	public Texture2D pGasTexture;
	public Texture2D pGasTextureO;
	public float pGasWidth = 70; 
	public float pGasHeight = 170;
	private Rect pGasPosition;
	public Texture2D pBrakeTexture;
	public Texture2D pBrakeTextureO;
	public float pBrakeWidth = 115; 
	public float pBrakeHeight = 77;
	private Rect pBrakePosition;
	
	public Texture2D vDTexture;
	public float vDWidth=65;
	public float vDHeight=140;
	private Rect vDPosition;
	public Texture2D vRTexture;
	public float vRWidth=65;
	public float vRHeight=140;
	private Rect vRPosition;	
	private float vState=1;
	
	float motor;//1 go forward, else go back
	
	//Car wheel Colloders
	WheelCollider frontWheel1, frontWheel2, rearWheel1, rearWheel2;
	
	//Car wheels
	GameObject frontW1, frontW2, backW1, backW2;
	
	//Variables for control
	public float steer, brake;
	public float wheelXrotation;
	
	
	//Initialize
	void Start () {
		
		// Overrides any inspector value, so the brake pedal is always sized from 100x100.
		pBrakeWidth=100;
		pBrakeHeight=100;
		
		//Get all wheel colliders
		frontWheel1 = GameObject.Find("WheelFL").GetComponent<WheelCollider>();
		frontWheel2 = GameObject.Find("WheelFR").GetComponent<WheelCollider>();
		rearWheel1 = GameObject.Find("WheelRL").GetComponent<WheelCollider>();
		rearWheel2 = GameObject.Find("WheelRR").GetComponent<WheelCollider>();
		
		//Get all wheels
		frontW1 = GameObject.Find("Left_Front");
		frontW2 = GameObject.Find("Right_Front");
		backW1 = GameObject.Find("Left_Rear");
		backW2 = GameObject.Find("Right_Rear");
		
		//GUI setting
		pGasWidth=(pGasWidth*Screen.width)/NewMenu.scrWidth;
		pGasHeight=(pGasHeight*Screen.height)/NewMenu.scrHeight;
		
		pBrakeWidth=(pBrakeWidth*Screen.width)/NewMenu.scrWidth;
		pBrakeHeight=(pBrakeHeight*Screen.height)/NewMenu.scrHeight;
		
		vDWidth=(vDWidth*Screen.width)/NewMenu.scrWidth;
		vDHeight=(vDHeight*Screen.height)/NewMenu.scrHeight;
		vRWidth=(vRWidth*Screen.width)/NewMenu.scrWidth;
		vRHeight=(vRHeight*Screen.height)/NewMenu.scrHeight;
		
		// GUI rects measure y from the top, while touch positions measure y from the bottom. That
		// is why the touch tests below use y between 10 and 10+height for these bottom-anchored
		// pedals.
		pGasPosition = new Rect (Screen.width-pGasWidth-10, Screen.height-pGasHeight-10, pGasWidth,pGasHeight);
		pBrakePosition= new Rect (Screen.width-pGasWidth-30-pBrakeWidth, Screen.height-pBrakeHeight-10, pBrakeWidth, pBrakeHeight);
		vDPosition = new Rect (Screen.width-vDWidth-10, Screen.height-vDHeight-pGasHeight-30, vDWidth, vDHeight);
		vRPosition = new Rect (Screen.width-vRWidth-10, Screen.height-vRHeight-pGasHeight-30, vRWidth, vRHeight);		  
	}
	
	//Call in every frame
	void Update () {
		
		//Get pedals inputs
		PedalControl();
		
		//Get steering wheel input
		steer = -(SteeringWheelControl.wheelAngle/12);
		
		//Calculate the wheel x rotation
		wheelXrotation += (rearWheel1.rpm*0.14f);
		
		//Wheel colliders controls
		rearWheel1.motorTorque = 20*vState*motor;
		rearWheel2.motorTorque = 20*vState*motor;
		frontWheel1.motorTorque = 20*vState*motor;
		frontWheel2.motorTorque = 20*vState*motor;
		
		//Steering
		frontWheel1.steerAngle = steer;
		frontWheel2.steerAngle = steer;
		
		//Brake
		rearWheel1.brakeTorque = 100*brake;
		rearWheel2.brakeTorque = 100*brake;
		
		//Stop the car when game ends
		if(GameControl.EndGameState==true){
			rearWheel1.brakeTorque=60;
			rearWheel2.brakeTorque=60;
		}
		
		//Car will not move when players does not give any input
		if(motor==0 && brake==0 && GameControl.EndGameState==false){
			rearWheel1.brakeTorque=35;
			rearWheel2.brakeTorque=35;
		}
		
		//Wheel movements
		frontW1.transform.localRotation = Quaternion.Euler(wheelXrotation, steer, 0);
		frontW2.transform.localRotation = Quaternion.Euler(wheelXrotation, steer, 0);
		backW1.transform.localRotation = Quaternion.Euler(wheelXrotation, 0, 0);
		backW2.transform.localRotation = Quaternion.Euler(wheelXrotation, 0, 0);
		
		//Head lamb light open and close
		if(brake>0.1f || brake<-0.1f){
			// Brake lights turn on whenever brake is not near zero.
			GameObject.Find("Lamb1").transform.light.intensity=8;
			GameObject.Find("Lamb2").transform.light.intensity=8;
		}else{
			GameObject.Find("Lamb1").transform.light.intensity=0;
			GameObject.Find("Lamb2").transform.light.intensity=0;	
		}
		
		//Audio pitch setting
		audio.pitch = (rigidbody.velocity.magnitude*0.28f + 3)*0.15f;
	}	
	
	//Get pedal input.
	void PedalControl(){
		//Get all finger positions.
		foreach(Touch t  in Input.touches){
			//If game ends pedals inputs dont work
			if(GameControl.EndGameState==false){
				//Steering wheel control
				if(!(t.position.x > 10 && t.position.x < SteeringWheelControl.wheelSizeCon+10 && (t.phase == TouchPhase.Began
						|| t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Moved))){
					//If player does not touch the steering wheel and pedals car will not move
					motor = 0;
					brake = 0;	
				}
				
				//Gas pedal control
				if(t.phase == TouchPhase.Began
					|| t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Moved){
					if(t.position.x > Screen.width-10-pGasWidth && t.position.x < Screen.width-10 && t.position.y > 10 
						&& t.position.y < 10+pGasHeight){
						motor = 1;
					}
				}
				if(t.phase == TouchPhase.Ended){
					if(t.position.x > Screen.width-pGasWidth && t.position.x < Screen.width-10 && t.position.y > 10 
						&& t.position.y < 10+pGasHeight){
						motor = 0;
					}
				}
				
				//Brake pedal control
				if(t.phase == TouchPhase.Began
					|| t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Moved){
					// Brake tests only the x band between the brake and gas pedals, so any height
					// inside that band counts.
					if(t.position.x > Screen.width-20-pGasWidth-pBrakeWidth && t.position.x < Screen.width-10-pGasWidth){
						brake = 1;
					}
				}
				if(t.phase == TouchPhase.Ended){
					if(t.position.x > Screen.width-20-pGasWidth-pBrakeWidth && t.position.x < Screen.width-10-pGasWidth){
						brake = 0;
					}
				}
				
				//Up-Down key control
				if(t.phase == TouchPhase.Began){
					if(t.position.x > Screen.width-10-vDWidth && t.position.x < Screen.width-10 
						&& t.position.y > pGasHeight+30 && t.position.y < pGasHeight+vDHeight+30){
						if(vState==-1){
							vState=1;
						}else{
							vState=-1;
						}
					}
				}
			}
		}
	}
	
	//When the car colloides with anthing
	void OnCollisionEnter(Collision col){
		//Colider names
		if(col.gameObject.name=="Barriar" || col.gameObject.name=="E" || col.gameObject.name=="Cube" 
			||  col.gameObject.name=="StoneFence_Post_LOD0" || col.gameObject.name=="collider" 
			||  col.gameObject.name=="StoneFence_Wall_LOD2"){
			// Any collision with one of these named objects ends the round as failed. Matching is
			// by exact object name.
			motor=0;
			GameControl.EndGameState=true;
			GameControl.IsComplete=false;
			
			// Checking isPlaying keeps repeated contacts from restarting the crash sound.
			if(GameObject.Find("CrashSound").transform.audio.isPlaying==false)
				GameObject.Find("CrashSound").transform.audio.Play();
		}
	}
	
	//GUI
	void OnGUI(){
		
		//Game Gas control
		if(motor==1){
			GUI.DrawTexture(pGasPosition, pGasTexture);
		}
		if(motor==0){
			GUI.DrawTexture(pGasPosition, pGasTextureO);
		}
		
		//Game Brake control
		if(brake==1){
			GUI.DrawTexture(pBrakePosition, pBrakeTexture);
		}
		if(brake==0){
			GUI.DrawTexture(pBrakePosition, pBrakeTextureO);
		}
		
		//Game Up-Down control
		if(vState==1){
			GUI.DrawTexture(vDPosition, vDTexture);
		}else{
			GUI.DrawTexture(vRPosition, vRTexture);
		}		
	}
}
