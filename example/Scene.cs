// Plays the engine's part: builds the scene and steps it once for each line of keys on stdin.
using UnityEngine;

/// <summary>
/// Gives the cat a rigidbody, animator and player controller, and gives the camera, placed at (0,
/// 2, -4), a reference to the cat. The constructor sends Start to both objects. Each Step sets the
/// held keys first, then sends FixedUpdate to the cat and only then Update to the camera, so the
/// camera acts after the cat has moved in that step.
/// </summary>
public class Scene
{
    public readonly GameObject cat = new(), camera = new();
    public readonly Animator anim;

    public Scene()
    {
        cat.AddComponent<Rigidbody>();
        anim = cat.AddComponent<Animator>();
        cat.AddComponent<PlayerController>();
        camera.transform.position = new Vector3(0f, 2f, -4f);
        // The camera gets the cat before either Start message is sent.
        camera.AddComponent<CameraController>().player = cat;
        cat.SendMessage("Start");
        camera.SendMessage("Start");
    }

    public void Step(params KeyCode[] keys)
    {
        Input.SetKeys(keys);
        cat.SendMessage("FixedUpdate");
        camera.SendMessage("Update");
    }

    private static void Main()
    {
        var scene = new Scene();
        string[] flags = { "isWalking", "isIdle", "isJumping", "isSitting", "isStandingUp" };
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Tokens that do not exactly match a KeyCode name are dropped, such as "w" or the
            // empty pieces left by double spaces, so an empty line steps with no keys held.
            scene.Step(line.Split(' ').Where(Enum.GetNames<KeyCode>().Contains).Select(Enum.Parse<KeyCode>).ToArray());
            Console.WriteLine($"cat {scene.cat.transform.position} facing {scene.cat.transform.forward} camera {scene.camera.transform.position} {string.Join(" ", flags.Where(scene.anim.GetBool))}");
        }
    }
}
