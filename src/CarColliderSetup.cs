/*
 * Stops this object's collider from colliding with the colliders on the camera_Main and camera_Top
 * objects, which are found by name once at start. A camera not found then is only logged and is
 * not looked up again, and each camera found needs a collider.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CarColliderSetup : MonoBehaviour {
		
	public void Start () {
		//Ignore Collisions for the camera...
	    GameObject camMain = GameObject.Find("camera_Main");
	    if (camMain) 
		{
			Physics.IgnoreCollision((Collider)RuntimeServices.Coerce(camMain.collider, typeof(Collider)), (Collider)RuntimeServices.Coerce(collider, typeof(Collider)));
		}
	    else 
		{
    	    Debug.Log("camMain Not Found Yet!");
		}
		//Ignore Collisions for the top camera...
	    GameObject camTop = GameObject.Find("camera_Top");
	    if (camTop) 
		{
			Physics.IgnoreCollision((Collider)RuntimeServices.Coerce(camTop.collider, typeof(Collider)), (Collider)RuntimeServices.Coerce(collider, typeof(Collider)));
		}
	    else 
		{
    	    Debug.Log("camTop Not Found Yet!");
		}
	}
	
}
