// The engine's part: builds each level and feeds it frames.
using System;
using UnityEngine;

// Runs Splash and MouseOrbit as a console loop. Build creates the scene for the loaded level. Each
// stdin line sets Time and Input, runs one frame of the current script, rebuilds if the level
// changed, and prints that level's state.
Screen.width = 800;
Screen.height = 600;
// -1 matches no level, so the first Build call always builds the scene for loadedLevel.
int level = -1;
Splash splash = null;
MouseOrbit orbit = null;

void Build()
{
    // This is a loop, not an if. The tests expect Splash.Start to load level 1 at once when there
    // is no texture, and the loop then builds it in the same call.
    while (level != Application.loadedLevel)
    {
        level = Application.loadedLevel;
        GameObject gameObject = new GameObject();
        if (level == 0)
        {
            splash = gameObject.AddComponent<Splash>();
            splash.splashTexture = gameObject.AddComponent<GUITexture>();
            if (Array.IndexOf(args, "--no-texture") < 0)
                splash.splashTexture.texture = new Texture();
            splash.Start();
        }
        else
        {
            orbit = new GameObject().AddComponent<MouseOrbit>();
            orbit.target = gameObject.GetComponent<Transform>();
            orbit.Start();
        }
    }
}

Build();
for (string line; (line = Console.ReadLine()) != null;)
{
    // Each line needs six numbers separated by single spaces: delta time, button, mouse x, mouse
    // y, Mouse X axis, Mouse Y axis, as in "1 0 400 300 1 0". Fewer numbers throw
    // IndexOutOfRangeException.
    float[] n = Array.ConvertAll(line.Split(' '), float.Parse);
    Time.time += Time.deltaTime = n[0];
    Input.buttons = new() { (int)n[1] };
    Input.mousePosition = new Vector3(n[2], n[3], 0);
    Input.axes["Mouse X"] = n[4];
    Input.axes["Mouse Y"] = n[5];
    if (level == 0)
        splash.Update();
    else
        orbit.LateUpdate();
    // Build runs after the frame, so a level loaded during Update is built before printing and the
    // output shows the new level.
    Build();
    if (level == 0)
        Console.WriteLine($"level 0 time {Time.time:F2} alpha {splash.splashTexture.color.a:F2}");
    else
    {
        Vector3 p = orbit.transform.position, e = orbit.transform.eulerAngles;
        Console.WriteLine($"level 1 camera {p.x:F2} {p.y:F2} {p.z:F2} angles {e.x:F2} {e.y:F2} {e.z:F2} cursor {(Cursor.visible ? "visible" : "hidden")}");
    }
}
