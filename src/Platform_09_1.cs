/*
 * After 2 s, move_platform slides the object toward one fixed world position, easing it each frame
 * until the two compare approximately equal.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Platform_09_1 : MonoBehaviour
{
     private 			float smoothTime		= 0.01f;

    public System.Collections.IEnumerator move_platform()
    {
        Vector3 dir = new Vector3(-4.47237f, 375.0343f, -143.003f);
        Vector3 currPos;


        while (transform.position != dir)
        {
            currPos = transform.position;
            // The lerp factor grows by 5% of its gap to 2 per frame (0.01 to 0.1095 first); Lerp
            // clamps it at 1, so frame 14 reaches the target.
            smoothTime = Mathf.Lerp (smoothTime, 2f, 0.05f);
            transform.position = Vector3.Lerp(currPos, dir, smoothTime);
            yield return null;
        }
    }

    public System.Collections.IEnumerator Main()
    {
        yield return new WaitForSeconds(2);
        yield return StartCoroutine(move_platform());
    }

    internal float SmoothTime()
    {
        return smoothTime;
    }

    internal float SmoothTime(float value)
    {
        return smoothTime = value;
    }
}
