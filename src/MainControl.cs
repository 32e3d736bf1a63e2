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
    bool _shaking;

    void Start()
    {
        main = this;
    }

    /// <summary>
    /// Shakes the camera for a moment and puts it back; a shake during a shake makes it last longer.
    /// </summary>
    public static void shakeCam()
    {
        main._shakeEnd = Time.time + main.shakeTime;
        if (!main._shaking) main.StartCoroutine(main.shake());
    }

    IEnumerator shake()
    {
        _shaking = true;
        Vector3 origin = transform.position;
        for (int i = 0; Time.time < _shakeEnd; i++)
        {
            float d = i % 2 == 0 ? shakeAmount : -shakeAmount;
            transform.position = origin + new Vector3(d, d, 0);
            yield return null;
        }
        transform.position = origin;
        _shaking = false;
    }
}
