/*
 * Each frame moves the object along -z or -x at speed units per second, choosing the axis by the
 * shared goMove value (2 or 0), until it passes a fixed bound.
 */
using UnityEngine;

public class ObjectMover : MonoBehaviour {
	
	
	public int speed = 20;
	public Vector3 pointA = default( Vector3 );
	public Vector3 pointB = default( Vector3 );
	public Vector3 pointC = default( Vector3 );
	static public int goMove = 1;
	static public bool Moving = default( bool );
	

	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		pointC = transform.position;
		// The default goMove of 1 matches neither case, so the object stays still.
		if ( goMove == 2 )
		{
			if ( !( transform.position.z < 10.16f ) )
			{
				transform.Translate( 0f, 0f, ( -Time.deltaTime ) * speed );
			}
		}
		if ( goMove == 0 )
		{
			if ( !( transform.position.x < -38 ) )
			{
				transform.Translate( ( -Time.deltaTime ) * speed, 0f, 0f );
			}
		}
	}
}
