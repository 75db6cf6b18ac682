using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Moves lerpCam from initialPos toward target[i] when the static isLerp is set.
/// </summary>
public class lerp_cam : MonoBehaviour
{
    public List<Transform> target = new List<Transform>();
    public float transitionDuration = 3.5f;
    float t_ = 6;

    public Transform initialPos;
    public Camera lerpCam;
    public static bool isLerp;
    public static int i;
    // Use this for initialization
    float time, time1;
    void Start ()
    {
        i = 0;
        isLerp = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(isLerp)
        {
            // Cleared at once so only one coroutine starts per request.
            isLerp = false;
            StartCoroutine(Transition());
        }
	}
   IEnumerator Transition()
    {
        float t = 0.0f;
        while (t < 2.0f)
        {
            // t reaches 2 after about 2 × transitionDuration seconds, for example 7s at the
            // default 3.5.
            t += Time.deltaTime * (Time.timeScale / transitionDuration);
            // Lerp clamps t at 1, so the camera reaches target[i] after transitionDuration and
            // holds there until the loop ends.
            lerpCam.transform.position = Vector3.Lerp(initialPos.position, target[i].position, t);
            lerpCam.transform.rotation = Quaternion.Lerp(initialPos.rotation, target[i].rotation, t);
            yield return 0;
        }
        isLerp = false;
    }




  
}
