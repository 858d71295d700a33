/*
 * Drives a four-wheel car, with motor torque on the front wheels and brakes on all four, either
 * from the joystick in Update or through the Acc, Break, Prawo and Lewo calls. Each Update derives
 * engine RPM from the front wheels and current gear, shifts gears, and sets drag and sound pitch.
 * When standart is set, it then maps joystick y to throttle or rear braking and x to steering.
 * Entering a trigger tagged "koniec" reloads the current level.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerCar_Script : MonoBehaviour {
public bool standart;
public WheelCollider FrontLeftWheel;
public WheelCollider FrontRightWheel;
public WheelCollider RearLeftWheel;
public WheelCollider RearRightWheel;
public float licznik_skretu;
public Joystick leftJoystick;
/// <summary>
/// Indexed by CurrentGear every Update, so it must be non-empty and CurrentGear must stay in range.
/// </summary>
public float [] GearRatio;
public int CurrentGear;
public string nazwa;
public float EngineTorque;
public float BrakeTorgue = 400;
public float MaxEngineRPM = 1000;
public float MinEngineRPM = 100;
public float przyspieszenie;
private float EngineRPM ;
public virtual void OnTriggerEnter(Collider other)
{
if (other.gameObject.tag == "koniec"  ){
Application.LoadLevel(Application.loadedLevelName);
}


}



public virtual void OnEnable () 
{
EasyTouch.On_TouchStart += On_TouchDown;
}
public virtual void OnDisable () {
// Both OnDisable and OnDestroy unsubscribe the handler that OnEnable added.
UnsubscribeEvent(); 
}
	
public virtual void OnDestroy () {
UnsubscribeEvent();  
}

 public virtual void UnsubscribeEvent () 
	{
EasyTouch.On_TouchStart -= On_TouchDown;
	}
	
	
	public virtual void Acc(){
	przyspieszenie = 10;
		RearRightWheel.brakeTorque = 0;
		RearLeftWheel.brakeTorque = 0;
		FrontLeftWheel.brakeTorque = 0;
		FrontRightWheel.brakeTorque = 0;
	// With przyspieszenie 10 the factor is 10/1.5 ≈ 6.67, so EngineTorque 600 at ratio 4 gives 150
	// × 6.67 ≈ 1000.
	FrontLeftWheel.motorTorque = EngineTorque/GearRatio[CurrentGear]*(przyspieszenie/1.5f);
		FrontRightWheel.motorTorque = EngineTorque/GearRatio[CurrentGear]*(przyspieszenie/1.5f);

	}
	
	public virtual void Break(){
	Debug.Log("break"+FrontLeftWheel.motorTorque);
		
		przyspieszenie=0;
		RearRightWheel.brakeTorque = 100;
		RearLeftWheel.brakeTorque = 100;
		FrontLeftWheel.brakeTorque =100;
		FrontRightWheel.brakeTorque = 100;
		FrontLeftWheel.motorTorque = 0;
		FrontRightWheel.motorTorque = 0;
	}
	
	public virtual void Prawo(){
	// Prawo scales licznik_skretu by 3 and Lewo by 16, so any turn to the left comes only from the
	// sign of licznik_skretu.
	FrontLeftWheel.steerAngle = 3*licznik_skretu;
	FrontRightWheel.steerAngle = 3*licznik_skretu;
	}
	public virtual void Lewo(){
	FrontLeftWheel.steerAngle = 16*licznik_skretu;
	FrontRightWheel.steerAngle = 16*licznik_skretu;
	}
	
	public virtual void On_TouchDown(Gesture gesture)
{
}
	
public virtual void Start() {
// Lowers the centre of mass by 1.5 units and moves it 0.1 forward, which makes the body harder to
// tip.
rigidbody.centerOfMass += new Vector3(0, -1.5f, 0.1f);

}

public virtual void Update() {
// Drag grows with speed, e.g. 25 m/s gives 0.1.
rigidbody.drag = rigidbody.velocity.magnitude / 250;
// Front rpm of 200 and 220 at ratio 3 gives (420/2)×3 = 630.
EngineRPM = (FrontLeftWheel.rpm+FrontRightWheel.rpm)/2*GearRatio[CurrentGear] ;
ShiftGears(); 

// Pitch is clamped to at most 1, e.g. RPM 325 with a max of 1000 gives 0.675, and the clamp takes
// over from RPM 650.
audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 0.35f;

if(!(audio.pitch <= 1))
audio.pitch = 1;

if(standart==true){
// Any non-zero y releases all brakes. Negative y gives reverse torque, and the next block then
// adds rear braking of 50×|y|, e.g. 25 at y = −0.5.
if(Mathf.Abs(leftJoystick.position.y)> 0){
		RearRightWheel.brakeTorque = 0;
		RearLeftWheel.brakeTorque = 0;
		FrontLeftWheel.brakeTorque = 0;
		FrontRightWheel.brakeTorque = 0;
FrontLeftWheel.motorTorque = EngineTorque/GearRatio[CurrentGear]*(leftJoystick.position.y/1.5f);
		FrontRightWheel.motorTorque = EngineTorque/GearRatio[CurrentGear]*(leftJoystick.position.y/1.5f);
		}
if (leftJoystick.position.y < 0)
{
RearRightWheel.brakeTorque =50*Mathf.Abs(leftJoystick.position.y);
RearLeftWheel.brakeTorque = 50*Mathf.Abs(leftJoystick.position.y);

}

// At rest the motor torque is cut, but brake torque stays as last set.
if(Mathf.Abs(leftJoystick.position.y)==0){
	FrontLeftWheel.motorTorque = 0;
		FrontRightWheel.motorTorque = 0;
		}

if(Mathf.Abs(leftJoystick.position.x) < 0){
	FrontLeftWheel.steerAngle = 16*leftJoystick.position.x;
	FrontRightWheel.steerAngle = 16*leftJoystick.position.x;
	}
if(Mathf.Abs(leftJoystick.position.x) > 0)
	FrontLeftWheel.steerAngle = 16*leftJoystick.position.x;
	FrontRightWheel.steerAngle = 16*leftJoystick.position.x;
	}}

public virtual void ShiftGears()
    {
        if (EngineRPM >= MaxEngineRPM)
        {

            // If no ratio qualifies, the gear stays unchanged.
            int AppropriateGear = CurrentGear;

            for(int i=0; i<GearRatio.Length; i ++)
            {
                // Picks the lowest gear below MaxEngineRPM, e.g. rpm 300, ratios [4,3,2] and max
                // 1000 give 1200 (fails), then 900 (gear 1).
                if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM )
                {
                    AppropriateGear = i;
                    break ;
                }
            }

            CurrentGear = AppropriateGear;

        }

        if (EngineRPM <= MinEngineRPM)
        {
            int AppropriateGear = CurrentGear;

            for(int j=GearRatio.Length-1; j >= 0; j --)
            {
                // Searches from the highest index down, e.g. rpm 40, ratios [4,3,2] and min 100
                // give 80 (fails), then 120 (gear 1).
                if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM )
                {
                    AppropriateGear = j;
                    break ;
                }
            }

            CurrentGear = AppropriateGear;
        }

    }
}
