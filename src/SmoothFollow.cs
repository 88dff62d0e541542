/*
 * Third-person camera that follows the static target. Each LateUpdate it first snaps behind the
 * target after a teleport, then makes its own collider a trigger while a linecast to the target
 * hits an object whose name contains "evel". It then eases its heading toward the target's
 * direction of travel plus input, eases its height, lerps its position to distance behind the
 * target and looks at it. distance and height drift back to 3.5 and 1.4 whenever they are changed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
     public static 		Transform target;
     public 			float targetHeight		= 0;
     public 			float distance			= 3.5f;
     public 			float height				=  1.4f;
     public 			float heightDamping		= 6.0f;
     public 			float rotationDamping		= 6.0f;
     public 			float turnFromInput		= 25;
    	private RaycastHit hit;
     public 			LayerMask mask            	= -1;

    public void Start()
    {
    }

    public void LateUpdate()
    {
    	if (target)
    	{
    		if (GameManager.teleporting && GameManager.teleportingCam)
    		{
    			// The snap puts the camera 3.5 units along world -Z and 1.4 above the target;
    			// clearing both flags makes it happen once per teleport.
    			transform.position  = target.position;

    			float zv = transform.position.z - 3.5f;
    			Vector3 vec1 = transform.position;
    			vec1.z   = zv;
    			transform.position  = vec1;

    			float yv = transform.position.y + 1.4f;
    			Vector3 vec2 = transform.position;
    			vec2.y          = yv;
    			transform.position  = vec2;

    			GameManager.teleporting     = false;
    			GameManager.teleportingCam  = false;
    		}

    		// A hit on any other object while the collider is a trigger starts makemeaCollider,
    		// which restores a solid collider a second later.
    		if (Physics.Linecast(transform.position, target.position, out hit, mask))
    		{
    			if (hit.transform.name.IndexOf("evel") > -1)
    				collider.isTrigger  = true;
    			else
    				if (collider.isTrigger)
    					StartCoroutine(makemeaCollider());
    		}

    		// rotationDamping follows this object's own rigidbody angular speed, so with no spin
    		// it sinks toward 0 and the heading catches up ever more slowly.
    		rotationDamping = Mathf.Lerp(rotationDamping, Mathf.Abs(rigidbody.angularVelocity.magnitude), Time.deltaTime * 10);

    		if (distance != 3.5f)
    			distance = Mathf.Lerp(distance, 3.5f, Time.deltaTime * 3f);

    		if (height != 1.4f)
    			height = Mathf.Lerp(height, 1.4f, Time.deltaTime * 3f);

    		// Compute rotation

    		float wantedYPosition = 0;
    		// A sleeping rigidbody gives a wanted heading of 0 degrees plus input; a moving one
    		// gives its velocity's yaw.
    		if (target && target.rigidbody.IsSleeping() == false)
    			wantedYPosition = Quaternion.LookRotation(target.rigidbody.velocity).eulerAngles.y;
    		// Full Horizontal input shifts the wanted heading by turnFromInput, 25 degrees by
    		// default.
    		wantedYPosition += Input.GetAxisRaw("Horizontal") * turnFromInput;

    		// Adjust Lookat distance and height to wanted height	

    		float wantedHeight	= target.position.y + height;
    		float currentRotationAngle	= transform.eulerAngles.y;
    		float currentHeight			= transform.position.y;

    		currentRotationAngle	= Mathf.LerpAngle(currentRotationAngle, wantedYPosition, rotationDamping * Time.deltaTime);
    		// camPAN is added after the lerp, so it turns the camera straight away, 15 degrees per
    		// unit of axis.
    		currentRotationAngle	+= Input.GetAxisRaw("camPAN") * 15;
    		currentHeight			= Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

    		// Converts Eulers to Quaternion

    		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

    		// Set the position of the camera on
    		// the X-Z plane to distance unit behind target

    		Vector3 currentPosition	= target.position;
    		// lookTarget is copied before targetHeight is added, so the camera aims at the
    		// target's own position.
    		Vector3 lookTarget	= currentPosition;
    		currentPosition.y   += targetHeight;
    		// With a heading of 90 degrees and distance 3.5, rotation times forward is (1,0,0), so
    		// the goal lies 3.5 units along -X from the target.
    		currentPosition     -= currentRotation * Vector3.forward * distance;

    		transform.position	= Vector3.Lerp(transform.position, currentPosition, Time.deltaTime * 6);

    		// Set the height of the camera

    		Vector3 vec = transform.position;
    		// Y is overwritten after the position lerp, so height comes only from the
    		// currentHeight smoothing.
    		vec.y          = currentHeight;
    		transform.position  = vec;

    		// ALways face the target ball

    		transform.LookAt(lookTarget);
    	}
    }

    public System.Collections.IEnumerator makemeaCollider()
    {
        yield return new WaitForSeconds(1);
        collider.isTrigger  = false;
    }

    public void Main()
    {
         
    }
}
