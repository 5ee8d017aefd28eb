/*
 * Moves this object each frame to follow a target at a fixed offset, on X only or on both X and Y,
 * while keeping its own Z.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour 
{

	public Transform target;
	
	public Vector2 offset;
	
	public FollowAxes followAxes;
	
	private Transform thisTransform;
	
	
	public enum FollowAxes
	{
			X,
			XY			
	}
	
	void Start ()
	{
			thisTransform = transform;
	}
	
	/// <summary>
	/// LateUpdate runs after the Update calls, so the camera uses the target's final position for
	/// the frame.
	/// </summary>
	void LateUpdate ()
	{
			if(followAxes == FollowAxes.X)
			{
				// For a target at (3,7) and offset (1,2), this gives (4,2,z); XY mode gives
				// (4,9,z).
				thisTransform.position = new Vector3(target.position.x + offset.x, offset.y, thisTransform.position.z);	
			}
		  else
		    {
				thisTransform.position = new Vector3(target.position.x + offset.x, target.position.y + offset.y,thisTransform.position.z);
			}
	}
}
