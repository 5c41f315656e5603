using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the scene's part: builds the objects, wires the scripts' public fields and runs the frames
/// through the stand-in's loop, one typed line a step: left, right, space or wait, with an optional
/// count of frames.
/// </summary>
public static class Program
{
    /// <summary>Builds the scene into the frame loop and returns its controllers and launcher.</summary>
    public static (controllers, gunshoot) BuildScene()
    {
        var scene = new GameObject { name = "controllers" };
        var control = scene.AddComponent<controllers>();
        control.uitext = scene.AddComponent<UnityEngine.UI.Text>();
        control.uitext.text = "score:0";
        control.redobj = Prefab<red>("red", "1");
        control.orangeobj = Prefab<orange>("orange", "2");
        control.yellowobj = Prefab<yellow>("yellow", "3");
        control.greenobj = Prefab<green>("green", "4");
        control.qingobj = Prefab<qing>("qing", "5");
        control.blueobj = Prefab<blue>("blue", "6");
        control.purpleobj = Prefab<purple>("purple", "7");

        var launcher = new GameObject { name = "launcher", tag = "Player" };
        launcher.transform.position = new Vector3(0, 5, 0);
        var gun = launcher.AddComponent<gunshoot>();
        gun.rb = launcher.AddComponent<Rigidbody2D>();
        gun.rb.gravityScale = 0;
        launcher.AddComponent<Renderer>();
        gun.obj1 = control.redobj;
        gun.obj2 = control.orangeobj;
        gun.obj3 = control.yellowobj;
        gun.obj4 = control.greenobj;
        gun.M1 = new Material { name = "red" };
        gun.M2 = new Material { name = "orange" };
        gun.M3 = new Material { name = "yellow" };
        gun.M4 = new Material { name = "green" };

        Engine.Add(scene);
        Engine.Add(launcher);
        return (control, gun);
    }

    /// <summary>A piece to copy: a body with its colour's script, tagged as the scripts check. It is not live.</summary>
    public static GameObject Prefab<T>(string colour, string tag) where T : MonoBehaviour
    {
        var prefab = new GameObject { name = colour, tag = tag };
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<T>();
        return prefab;
    }

    static void Main()
    {
        var (control, gun) = BuildScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int frames = 1;
            if (words.Length is 0 or > 2 || !(words[0] is "left" or "right" or "space" or "wait")
                || words.Length == 2 && !(int.TryParse(words[1], out frames) && frames > 0))
            {
                Console.WriteLine("say left, right, space or wait, with an optional count of frames");
                continue;
            }
            Input.axes["Horizontal"] = words[0] == "left" ? -1 : words[0] == "right" ? 1 : 0;
            Input.spaceDown = words[0] == "space";
            Engine.Run(frames);

            var f = CultureInfo.InvariantCulture;
            Console.WriteLine($"launcher x {gun.transform.position.x.ToString("0.00", f)}, shows {gun.gameObject.GetComponent<Renderer>().material?.name}, {control.uitext.text}");
            foreach (var piece in Engine.live)
                if (piece != gun.gameObject && piece.GetComponent<Rigidbody2D>() != null)
                    Console.WriteLine($"  {piece.name} ({piece.transform.position.x.ToString("0.00", f)}, {piece.transform.position.y.ToString("0.00", f)})");
        }
    }
}
