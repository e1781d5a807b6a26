/*
 * Keeps a camera shake running and weakens it as Player moves away from this object.
 */
using UnityEngine;
using EZCameraShake;
public class ShakeByDistance : MonoBehaviour
{
    public GameObject Player;
    public float Distance = 10f;


    private CameraShakeInstance _shakeInstance;



    void Start()
    {
        _shakeInstance = CameraShaker.Instance.StartShake(2f, 14, 0);
    }

    // Update is called once per frame
    void Update()
    {
        float distance = Vector3.Distance(Player.transform.position, transform.position);
        // With Distance 10 and Player 4 units away this gives 1 - 0.4 = 0.6; at 10 or more it is
        // 0.
        _shakeInstance.ScaleMagnitude = 1 - Mathf.Clamp01(distance / Distance);
    }
}
