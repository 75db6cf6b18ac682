/*
 * Turns held UI buttons into crane motion: each press handler sets a static flag, its release
 * handler clears it, and Update applies the movement every frame while the flag stays set.
 * OnEnable clears all flags so no press from before a disable carries over. The boom yaws and
 * pitches at speed degrees per second, and the three telescoping arms extend or retract one after
 * another.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIManager : MonoBehaviour {
    public GameObject RotateObject;
    public GameObject RotateObject1;
    public GameObject pivot;
    public GameObject Camera1;
    public GameObject Camera2;
    public GameObject[] Cran_Arms;

    public static bool isRotatingRight;
	public static bool isRotateLeft;
	public static bool isRotateUp;
	public static bool isRotateDown;
	public static bool isExtend_for, isExtend_back;


	public float speed;


	public GameObject camera2;
    public GameObject camera3;

    // Use this for initialization
    void Start () {
		Time.timeScale = 1;
       
    }
	
	private void OnEnable()
	{
		isRotateDown = isRotateLeft = isRotateUp = isRotatingRight = isExtend_for = isExtend_back = false;
	}
    // Update is called once per frame
    void Update () {
        if (isRotatingRight)
        {
            RotateObject.transform.Rotate(0, -1 * speed * Time.deltaTime, 0);
		}
		if (isRotateLeft)
		{
			RotateObject.transform.Rotate(0, 1 * speed * Time.deltaTime, 0);
		}
		if (isRotateUp)
		{
			// The limits use the quaternion's z component, not an angle: pitching continues only
			// while it stays below 0.99988, and the opposite check stops at 0.9.
			if (RotateObject1.transform.localRotation.z < 0.99988f)
			{
				RotateObject1.transform.Rotate(0, 0, -1 * speed * Time.deltaTime);
			}
		}
		if (isRotateDown)
		{
			if (RotateObject1.transform.localRotation.z > 0.9f)
			{
				RotateObject1.transform.Rotate(0, 0, 1 * speed * Time.deltaTime);
			}
		}
		if(isExtend_for)
		{
			// Arms extend in order: arm 0 along x to 40.5, then arm 1 and then arm 2 along
			// negative z to -26, each stepping 0.8 units per frame regardless of Time.deltaTime.
			if(Cran_Arms[0].transform.localPosition.x <= 40.5f)
			{
				float temp = Cran_Arms[0].transform.localPosition.x;
				// The check runs before the step, so an arm can pass its limit by up to one step,
				// e.g. 40.4 becomes 41.2.
				temp += 0.8f;
				Cran_Arms[0].transform.localPosition = new Vector3(temp, Cran_Arms[0].transform.localPosition.y,
					Cran_Arms[0].transform.localPosition.z);
			} 
			if(Cran_Arms[0].transform.localPosition.x >= 40.5f)
			{
				if(Cran_Arms[1].transform.localPosition.z >= -26)
				{
					float temp1 = Cran_Arms[1].transform.localPosition.z;
					temp1 -= 0.8f;
					// Arm 1 and arm 2 keep only their z, with x and y set to zero.
					Cran_Arms[1].transform.localPosition = new Vector3(0f,0f,temp1);
				}
			}
			if(Cran_Arms[1].transform.localPosition.z <=-26)
			{
				if(Cran_Arms[2].transform.localPosition.z >= -26f)
				{
					float temp2 = Cran_Arms[2].transform.localPosition.z;
					temp2 -= 0.8f;
					Cran_Arms[2].transform.localPosition = new Vector3(0f,0f,temp2);
				}
			}
		}
		if(isExtend_back)
		{
			// Retraction undoes this: arm 0 back to 14, arm 1 up to 0 once arm 0 is there, and arm
			// 2 up to 0.7 whenever arm 1 is at or below 0.
			if(Cran_Arms[0].transform.localPosition.x >= 14f)
			{
				float temp = Cran_Arms[0].transform.localPosition.x;
				temp -= 0.8f;
				Cran_Arms[0].transform.localPosition = new Vector3(temp, Cran_Arms[0].transform.localPosition.y,
					Cran_Arms[0].transform.localPosition.z);
			} 
			if(Cran_Arms[0].transform.localPosition.x <= 14f)
			{
				if(Cran_Arms[1].transform.localPosition.z <= 0f)
				{
					float temp1 = Cran_Arms[1].transform.localPosition.z;
					temp1 += 0.8f;
					Cran_Arms[1].transform.localPosition = new Vector3(0f,0f,temp1);
				}
			}
			if(Cran_Arms[1].transform.localPosition.z <= 0f)
			{
				if(Cran_Arms[2].transform.localPosition.z <= 0.7f)
				{
					float temp2 = Cran_Arms[2].transform.localPosition.z;
					temp2 += 0.8f;
					Cran_Arms[2].transform.localPosition = new Vector3(0f,0f,temp2);
				}
			}
		}
    }
    public void RotateLeft()
    {
        
		isRotateLeft = true;
       
    }
    public void RotateLeftFalse()
    {
        isRotateLeft = false;
    }
    public void RotateRight()
    {
        isRotatingRight = true;
        // With pick false, raising camera3's depth to 1 draws it over lower-depth cameras.
        if(!Hookness.pick)
        {
            camera3.GetComponent<Camera>().depth = 1f;
        }
    }
    public void RotateRightFalse()
    {
        isRotatingRight = false;
       
    }
    /// <summary>
    /// Down sets isRotateUp and UP sets isRotateDown, so Down pitches along negative z.
    /// </summary>
    public void Down()
    {
		isRotateUp = true;
     
    }
    public void Down_False()
    {
		isRotateUp = false;
		
    }
    public void UP()
    {
		isRotateDown = true;
    
    }
    public void Up_False()
    {
		isRotateDown = false;
      
    }
	public void Onextend_for()
	{
		isExtend_for = true;
	}
	public void Onextend_for_false()
	{
		isExtend_for = false;
	}
	public void Onextend_back()
	{
		isExtend_back = true;
	}
	public void Onextend_back_false()
	{
		isExtend_back = false;
	}

	public void ChangeCamera()
	{
		if(Camera1.activeSelf)
		{
			Camera1.SetActive(false);
			Camera2.SetActive(true);
		}
		else
		{
			Camera1.SetActive(true);
			Camera2.SetActive(false);
		}
	}
}
