/*
 * Fires a one-off camera shake with the inspector-set settings whenever Left Shift is pressed.
 */
using UnityEngine;
using EZCameraShake;
public class ShakeOnKeyPress : MonoBehaviour
{
    public float Magnitude = 2f;
    public float Roughness = 10f;
    public float FadeOutTime = 5f;


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            // A fade-in of 0 starts the shake at full strength.
            CameraShaker.Instance.ShakeOnce(Magnitude, Roughness, 0f, FadeOutTime);
        }
    }
}
