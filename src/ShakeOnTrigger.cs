/*
 * Keeps a camera shake silent until an object tagged Player enters this trigger, fading it in over
 * 1 second and out over 3 seconds on exit.
 */
using UnityEngine;
using EZCameraShake;


public class ShakeOnTrigger : MonoBehaviour
{

    private CameraShakeInstance _shakeInstance;


    void Start()
    {
        _shakeInstance = CameraShaker.Instance.StartShake(2, 15, 2);
        // A zero-length fade-out mutes the shake at once, so it waits silent.
        _shakeInstance.StartFadeOut(0);
    }

    void OnTriggerEnter(Collider c)
    {
        if (c.CompareTag("Player"))
        {
            _shakeInstance.StartFadeIn(1);
        }
    }

    void OnTriggerExit(Collider c)
    {
        if (c.CompareTag("Player"))
        {
            _shakeInstance.StartFadeOut(3);
        }
    }
}
