// The host program: it does what the engine does on a phone, loading the game's scenes and
// delivering the player's input, and no more. Commands come from standard input, one a line.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public static class Host
{
    public const string Usage = "usage: wait S | click X Y | rclick X Y | swipe X0 Y0 X1 Y1 | shake | key NAME | look";

    /// <summary>
    /// Parses the arguments, builds the start scene, then runs each line of standard input until
    /// end of input and returns 0; an unknown argument prints the usage and returns 2 before
    /// anything loads.
    /// </summary>
    public static int Main(string[] args)
    {
        string scene = "Title";
        for (int i = 0; i < args.Length; i++)
        {
            // Seed and data path are set before Start, so they hold while the first scene is
            // built; a flag with no value after it falls to the usage error.
            if (args[i] == "--seed" && i + 1 < args.Length) EngineHost.Seed(int.Parse(args[++i]));
            else if (args[i] == "--data" && i + 1 < args.Length) EngineHost.DataPath = Path.GetFullPath(args[++i]);
            else if (Array.IndexOf(Scenes.Names, args[i]) >= 0) scene = args[i];
            else
            {
                Console.Error.WriteLine("usage: player [Title|Game|Leaderboard|UnityAds] [--seed N] [--data DIR]");
                return 2;
            }
        }

        Start(scene);
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
        return 0;
    }

    public static void Start(string scene)
    {
        Scenes.Register();
        EngineHost.LoadScene(scene);
    }

    // Runs one command; an unknown or malformed one prints the usage and is skipped.
    public static void Run(string line)
    {
        // A null separator splits on any whitespace and empty entries are dropped, so a blank line
        // does nothing.
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // A number that fails invariant-culture parsing nulls n, which sends every numeric command
        // to the usage; for key the loop never runs and n stays non-null.
        float[] n = new float[words.Length - 1];
        for (int i = 1; i < words.Length && words[0] != "key"; i++)
            if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i - 1])) { n = null; break; }
        KeyCode key;

        // Frames are seconds times 33, rounded half to even: wait 2 steps 66 frames, and wait 0.5
        // steps 16.
        if (words[0] == "wait" && n != null && n.Length == 1 && n[0] >= 0)
            for (int frames = (int)Math.Round(n[0] * 33f); frames > 0; frames--) EngineHost.Step();
        else if ((words[0] == "click" || words[0] == "rclick") && n != null && n.Length == 2)
        {
            // The pointer moves before the button goes down so the press lands at X, Y, which are
            // screen pixels as Look prints them.
            EngineHost.MousePosition(new Vector3(n[0], n[1], 0f));
            EngineHost.KeyDown(words[0] == "click" ? KeyCode.Mouse0 : KeyCode.Mouse1);
            EngineHost.Step();
        }
        else if (words[0] == "swipe" && n != null && n.Length == 4)
        {
            // A swipe takes two frames, beginning at the first point and ending at the second,
            // with no move between.
            EngineHost.Touch(TouchPhase.Began, new Vector2(n[0], n[1]));
            EngineHost.Step();
            EngineHost.Touch(TouchPhase.Ended, new Vector2(n[2], n[3]));
            EngineHost.Step();
        }
        else if (words[0] == "shake" && words.Length == 1)
        {
            EngineHost.Acceleration(new Vector3(3f, 3f, -1f));
            EngineHost.Step();
        }
        else if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], true, out key) && key != KeyCode.None)
        {
            // Names match case-insensitively, so key escape gives KeyCode.Escape; Enum.TryParse
            // also takes a number, and None is refused.
            EngineHost.KeyDown(key);
            EngineHost.Step();
        }
        else if (words[0] == "look" && words.Length == 1)
            Look();
        else
            EngineHost.Print(Usage);
    }

    // Each enabled sprite and collider of the active objects, with its screen pixel to aim at.
    public static void Look()
    {
        // With no camera tagged MainCamera, every pixel prints as 0, 0.
        Camera camera = Camera.main;
        EngineHost.Print(string.Format(CultureInfo.InvariantCulture, "look: scene {0} at {1:F2} s", EngineHost.CurrentScene, Time.timeSinceLevelLoad));
        foreach (GameObject go in EngineHost.SceneObjects)
        {
            if (!go.activeInHierarchy) continue;
            StringBuilder line = new StringBuilder();
            SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
            if (sprite != null && sprite.enabled && sprite.sprite != null)
                line.Append(" sprite " + sprite.sprite.name + At(camera, go.transform.position));
            foreach (Collider2D collider in go.GetComponents<Collider2D>())
            {
                Bounds bounds = collider.bounds;
                // Disabled or flat colliders have no area to click and are left out.
                if (!collider.enabled || bounds.size.x == 0f || bounds.size.y == 0f) continue;
                // Any collider that is not a box prints as a circle of half its bounds width; for
                // example, the pause button's 0.24 extent gives circle 0.12.
                line.Append(collider is BoxCollider2D
                    ? string.Format(CultureInfo.InvariantCulture, " box {0:F2}x{1:F2}", bounds.size.x, bounds.size.y)
                    : string.Format(CultureInfo.InvariantCulture, " circle {0:F2}", bounds.size.x / 2f));
                line.Append(At(camera, bounds.center));
            }
            if (line.Length == 0) continue;
            string path = go.name;
            // The path runs from the root down, for example TitleMenu/Game1.
            for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.gameObject.name + "/" + path;
            EngineHost.Print("  " + path + ":" + line);
        }
    }

    private static string At(Camera camera, Vector3 world)
    {
        Vector3 pixel = camera == null ? Vector3.zero : camera.WorldToScreenPoint(world);
        return string.Format(CultureInfo.InvariantCulture, " at ({0:F2}, {1:F2}) px ({2:F0}, {3:F0})", world.x, world.y, pixel.x, pixel.y);
    }
}
