/*
 * Adds frame time to the static GreenZoneStayTime while any collider is inside this trigger, and
 * prints the running total on exit without resetting it.
 */
using UnityEngine;

[System.Serializable]
public class Action_ObjectTimePaused : MonoBehaviour
{
	public int TriggerType;
	public bool StartCount;
	[System.NonSerialized]
	public static  float GreenZoneStayTime;
	
	public virtual void  Start (){
		GreenZoneStayTime = 0;
	}
	
	public virtual void  Update (){
		if(StartCount){
		GreenZoneStayTime += Time.deltaTime;
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		StartCount = true;
	}
	
	public virtual void  OnTriggerExit ( Collider other  ){
		StartCount = false;
		print("Geen Time is "+GreenZoneStayTime);
	}
}
