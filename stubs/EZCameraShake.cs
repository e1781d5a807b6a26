// Replacement for the EZCameraShake package, which no registry serves, written from src/'s calls.
using UnityEngine;

namespace EZCameraShake;

public class CameraShaker : MonoBehaviour
{
    public static CameraShaker Instance;
    readonly List<CameraShakeInstance> shakes = new();
    Vector3 rest;

    void Awake() => (Instance, rest) = (this, transform.position);

    void Update()
    {
        transform.position = rest;
        shakes.RemoveAll(shake => shake.Move(transform) && shake.DeleteOnInactive);
    }

    public CameraShakeInstance StartShake(float magnitude, float roughness, float fadeInTime)
    {
        var shake = new CameraShakeInstance { magnitude = magnitude, roughness = roughness };
        shake.StartFadeIn(fadeInTime);
        shakes.Add(shake);
        return shake;
    }

    public CameraShakeInstance ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
    {
        var shake = StartShake(magnitude, roughness, fadeInTime);
        (shake.DeleteOnInactive, shake.fadeOutTime) = (true, fadeOutTime);
        return shake;
    }
}

public class CameraShakeInstance
{
    public float ScaleMagnitude = 1;
    public bool DeleteOnInactive;
    internal float magnitude, roughness, fade, rate, phase, fadeOutTime = -1;
    public void StartFadeIn(float time) => (fade, rate) = time > 0 ? (fade, 1 / time) : (1, 0);
    public void StartFadeOut(float time) => (fade, rate) = time > 0 ? (fade, -1 / time) : (0, 0);

    internal bool Move(Transform camera)
    {
        fade = Mathf.Clamp01(fade + rate * Time.deltaTime);
        if (fade >= 1 && fadeOutTime >= 0) StartFadeOut(fadeOutTime);
        phase += roughness * Time.deltaTime;
        // Moves only the position, along a sine and cosine of the phase; the EZCameraShake package
        // drives both position and rotation from Perlin noise.
        camera.position += magnitude * fade * ScaleMagnitude * new Vector3(MathF.Sin(phase), MathF.Cos(phase), 0);
        return fade <= 0 && rate <= 0;
    }
}
