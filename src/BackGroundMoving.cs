/*
 * Moves the object back and forth forever between its starting position and pointB, using Start as
 * a coroutine that runs one 50-second linear leg after another.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackGroundMoving : MonoBehaviour
{
	public Vector3 pointB;

   IEnumerator  Start (){
   
   Vector3 pointA = transform.position;

		while (true) {			
			yield return StartCoroutine(MoveObject(transform, pointA, pointB, 50.0f));
			yield return StartCoroutine(MoveObject(transform, pointB, pointA, 50.0f));
		}
   
   }

   public IEnumerator  MoveObject ( Transform thisTransform ,   Vector3 startPos ,   Vector3 endPos ,   float time  ){
    float i = 0.0f;
		float rate = 1.0f/time;
		while (i < 1.0f) {
			// On the last step i can pass 1, but Lerp clamps it, so each leg ends exactly at
			// endPos.
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
   }

   void  Update (){}

   void  Main (){}
}
