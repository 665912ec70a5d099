/*
 * Places six UI building images at fixed start positions, then raises each stage's images upward
 * in steps as the shared Level1_Stages.stage value advances. Update checks the stage every frame
 * and uses j so that each stage's repeating timers start only once, in the order 1, 2, 3. Each
 * timer method moves one image, adds to its own offset field, and cancels its own invoke by name
 * once that offset passes its limit.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;


namespace Assets.Code.Interfaces
{
  public class City_Expansion1 : MonoBehaviour
  {

    //referring to the Image or sprite building
    public Image expansion1;
    public Image expansion2_1;
    public Image expansion2_2;
    public Image expansion2_3;
    public Image expansion3_1;
    public Image expansion3_2;

    /// <summary>
    /// j is 1, 2 or 3 while waiting for that stage and 4 once all stages have started. A branch
    /// needs both the stage and j to match, so a stage that is skipped over never starts its
    /// buildings.
    /// </summary>
    public int j = 1;

    //initial building position
    public float i;
    /// <summary>
    /// These offsets are added to each building's base y and are never reset, so values set in the
    /// inspector change how high each building starts and how soon it stops.
    /// </summary>
    public float o;
    public float k;
    public float l;
    public float m;
    public float n;

    void Start()
    {
      //initial condition
      expansion1.enabled = true;
      expansion1.transform.localPosition = new Vector3(0f, -0f, 0f);

      expansion2_1.enabled = true;
      expansion2_1.transform.localPosition = new Vector3(3.1f, 5.8f, 0f);

      expansion2_2.enabled = true;
      expansion2_2.transform.localPosition = new Vector3(2.7f, 5.8f, 0f);

      expansion2_3.enabled = true;
      expansion2_3.transform.localPosition = new Vector3(2.7f, 5.8f, 0f);

      expansion3_1.enabled = true;
      expansion3_1.transform.localPosition = new Vector3(9.2f, -0f, 0f);

      expansion3_2.enabled = true;
      expansion3_2.transform.localPosition = new Vector3(0f, -0f, 0f);



    }

    // Update is called once per frame
    void Update()
    {
      //if condition with based on stage
      if (Level1_Stages.stage == 1 && j == 1)
      {
        // InvokeRepeating looks up the method by this string, so renaming a method requires
        // changing its string to match.
        InvokeRepeating("building1", 0f, .1f);
        j = 2;
      }
      else if (Level1_Stages.stage == 2 && j == 2)
      {
        InvokeRepeating("building2_1", 0f, .1f);
        InvokeRepeating("building2_2", 0f, .1f);
        InvokeRepeating("building2_3", 0f, .1f);
        j = 3;
      }
      else if (Level1_Stages.stage == 3 && j == 3)
      {
        InvokeRepeating("building3_1", 0f, .1f);
        InvokeRepeating("building3_2", 0f, .1f);

        j = 4;
      }
    }

    //funtion to increment the 1st building 
    void building1()
    {
      //initial increment in the sprite building
      expansion1.transform.localPosition = new Vector3(0f, 4.5f + i, 0f);
      // The position is set before the increment. Starting from i = 0, the image jumps from y 0 to
      // 4.5 and stops after about 188 ticks, roughly 19 seconds, near y 16.66.
      i += .065f;

      //this is to stay in the set position
      if (i >= 12.2)
      {
        CancelInvoke("building1");
      }
    }

    //funtion to increment the 2nd set of building 
    void building2_1()
    {
      //initial increment in the sprite building
      expansion2_1.transform.localPosition = new Vector3(3.1f, 5f + o, 0f);
      // The first tick moves the image down from the 5.8 set in Start to 5. It stops after about
      // 146 ticks, near y 12.98.
      o += .055f;

      //this is to stay in the set position
      if (o >= 8)
      {
        CancelInvoke("building2_1");
      }
    }

    void building2_2()
    {
      //initial increment in the sprite building
      expansion2_2.transform.localPosition = new Vector3(2.7f, 5f + k, 0f);
      k += .055f;

      //this is to stay in the set position
      if (k >= 8)
      {
        CancelInvoke("building2_2");
      }
    }

    void building2_3()
    {
      //initial increment in the sprite building
      expansion2_3.transform.localPosition = new Vector3(2.7f, 5f + l, 0f);
      l += .055f;

      //this is to stay in the set position
      if (l >= 8)
      {
        CancelInvoke("building2_3");
      }
    }



    //funtion to increment the 3rd set of building 
    void building3_1()
    {
      //initial increment in the sprite building
      expansion3_1.transform.localPosition = new Vector3(9.2f, 0f + m, 0f);
      // This stops after about 139 ticks, near y 8.97.
      m += .065f;

      //this is to stay in the set position
      if (m >= 9)
      {
        CancelInvoke("building3_1");
      }
    }

    /// <summary>
    /// The first tick also moves x from 0 to 12. It stops after about 210 ticks, near y 10.09.
    /// </summary>
    void building3_2()
    {
      //initial increment in the sprite building
      expansion3_2.transform.localPosition = new Vector3(12f, -3.5f + n, 0f);
      n += .065f;

      //this is to stay in the set position
      if (n >= 13.6)
      {
        CancelInvoke("building3_2");
      }
    }
  }
}
