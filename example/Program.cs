// The start: one scene with every script of src/, ten seconds of frames and host events, printed.
using EZCameraShake;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    // Per half-second frame: the camera's distance from rest, the tips shown, the scene.
    public static readonly List<(double shake, string tips, string scene)> Frames = new();

    public static void Main()
    {
        SceneManager.LoadScene("Loading");
        // Active, so Awake runs at once, setting CameraShaker.Instance and taking the origin as
        // rest.
        var camera = new GameObject().AddComponent<CameraShaker>().transform;
        // Tagged Player, 12 units out on x; the loop moves it and passes it as the trigger
        // collider.
        var player = new GameObject { tag = "Player", transform = { position = new(12, 0, 0) } }.AddComponent<Collider>();
        // As by the inspector, fields are set before the object is activated.
        var scene = new GameObject();
        scene.SetActive(false);
        scene.AddComponent<Canvas>();
        var tip = scene.AddComponent<TIP>();
        scene.AddComponent<ShakeByDistance>().Player = player.gameObject;
        scene.AddComponent<ShakeOnKeyPress>().FadeOutTime = 1;
        scene.AddComponent<ShakeOnTrigger>();
        foreach (var type in Enum.GetValues<LifeType>())
        {
            var ad = scene.AddComponent<LifeShowAD>();
            (ad.m_type, ad.m_ADTime, ad.m_ADIndex) = (type, 3, (int)type);
        }
        scene.AddComponent<LoadScence>();
        var button = scene.AddComponent<ButtonAD>();
        // Sends Awake then OnEnable to each component in the order added; Start waits for the
        // first Engine.Step.
        scene.SetActive(true);
        button.OnClick(3);
        button.CallBack();
        for (int frame = 1; frame <= 20; frame++)
        {
            // Each step is half a second, so frame n is n/2 seconds; left shift is down only
            // during the first step.
            Engine.Step(0.5f, frame == 1 ? [KeyCode.LeftShift] : []);
            if (frame == 1) Array.ForEach(["a", "b"], tip.ShowMessage);
            // An untagged collider at 2.5 s, then the player entering at 3 s and leaving at 4 s.
            if (frame == 5) scene.SendMessage("OnTriggerEnter", new GameObject().AddComponent<Collider>());
            if (frame == 6) scene.SendMessage("OnTriggerEnter", player);
            if (frame == 8) scene.SendMessage("OnTriggerExit", player);
            if (frame == 14) player.transform.position = new(5, 0, 0);
            if (frame == 16) player.transform.position = default;
            // Reads each child of the scene object's transform, which TIP shares, taking the Text
            // on that child's first child.
            var tips = string.Join(",", tip.transform.children.Select(t => t.GetChild(0).GetComponent<Text>().text));
            Frames.Add((Math.Round(camera.position.Length(), 3), tips, SceneManager.GetActiveScene().name));
            Console.WriteLine($"{frame / 2f}s: {Frames[^1]}");
        }
        // Toggling sends OnDisable then OnEnable, with no second Awake; destroying sends
        // OnDisable, then OnDestroy.
        scene.SetActive(false);
        scene.SetActive(true);
        GameObject.DestroyImmediate(scene);
    }
}
