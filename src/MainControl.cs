using System.Collections;
using UnityEngine;

/// <summary>
/// The scene's camera controller.
/// </summary>
public class MainControl : MonoBehaviour
{
    public static MainControl main;
    public float shakeTime = 0.25f;
    public float shakeAmount = 0.1f;
    float _shakeEnd;

    void Start()
    {
        main = this;
    }

    /// <summary>
    /// Shakes the camera for a moment and puts it back; a shake during a shake makes it last longer.
    /// </summary>
    public static void shakeCam()
    {
        bool idle = Time.time >= main._shakeEnd;
        main._shakeEnd = Time.time + main.shakeTime;
        if (idle) main.StartCoroutine(main.shake());
    }

    IEnumerator shake()
    {
        Vector3 origin = transform.position;
        for (int i = 0; Time.time < _shakeEnd; i++)
        {
            float d = i % 2 == 0 ? shakeAmount : -shakeAmount;
            transform.position = origin + new Vector3(d, d, 0);
            yield return null;
        }
        transform.position = origin;
    }
}
