/*
 * Rotates the sign and 1to41 children half a degree about their local x axis every frame, forever,
 * so speed follows frame rate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class bonus_1to41_Spinner : MonoBehaviour {
	
	//Spin the sign...
    public void Start () {
	    StartCoroutine(spinme());
    }
	public IEnumerator spinme () {
		while (true) {
			transform.Find("sign").transform.Rotate(Vector3.right * 1 / 2);
			transform.Find("1to41").transform.Rotate(Vector3.right * 1 / 2);
			yield return null;
		}
	}
}
