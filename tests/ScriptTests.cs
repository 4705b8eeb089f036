/*
 * Checks Splash and MouseOrbit by setting the static Screen, Time, Input and Cursor fields
 * directly, building a fresh scene for each case and calling Start, then Update or LateUpdate, by
 * hand. That state is static and shared between tests, so the helpers assign it anew rather than
 * rely on what an earlier test left.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
    static Splash SplashScene(Texture texture)
    {
        Screen.width = 1025;
        Screen.height = 600;
        Time.time = Application.loadedLevel = 0;
        GameObject gameObject = new GameObject();
        Splash splash = gameObject.AddComponent<Splash>();
        splash.splashTexture = gameObject.AddComponent<GUITexture>();
        splash.splashTexture.texture = texture;
        // The alpha of 0.5 lets the test see that Start resets it, since alpha[0] is read before
        // any Update and is expected to be 0.
        splash.splashTexture.color = new Color { a = .5f };
        splash.Start();
        return splash;
    }

    [Fact]
    public void SplashFadesInHoldsFadesOutThenLoadsTheNextLevel()
    {
        SplashScene(null);
        Assert.Equal(1, Application.loadedLevel);

        Splash splash = SplashScene(new Texture());
        // With the odd width 1025, the expected x is -512, not -512.5.
        Assert.Equal(new Rect { x = -512, y = -300, width = 1025, height = 600 }, splash.splashTexture.pixelInset);
        float[] alpha = new float[9];
        for (int i = 0; i < 9; i++)
        {
            alpha[i] = splash.splashTexture.color.a;
            Assert.Equal(0, Application.loadedLevel);
            Time.time += Time.deltaTime = 1;
            splash.Update();
        }
        // Each sample is taken before a one-second step. Alpha reaches 1 at 1 s, holds through 6
        // s, then falls by 1 per second to -1 at 8 s. The next level loads only after the ninth
        // step, at 9 s.
        Assert.Equal(new float[] { 0, 1, 1, 1, 1, 1, 1, 0, -1 }, alpha);
        Assert.Equal(1, Application.loadedLevel);
    }

    static Transform OrbitFrame(int button, float mouseX, float mouseY, float axisX, float axisY)
    {
        GameObject camera = new GameObject();
        camera.AddComponent<Rigidbody>();
        MouseOrbit orbit = camera.AddComponent<MouseOrbit>();
        orbit.target = new GameObject().GetComponent<Transform>();
        orbit.target.position = new Vector3(1, 2, 3);
        orbit.Start();
        Screen.height = 600;
        Input.buttons = new() { button };
        Input.mousePosition = new Vector3(mouseX, mouseY, 0);
        Input.axes["Mouse X"] = axisX;
        Input.axes["Mouse Y"] = axisY;
        orbit.LateUpdate();
        return orbit.transform;
    }

    [Fact]
    public void StartFreezesTheRigidbodyAndADragOrbitsTheTargetWithAClampedPitch()
    {
        Cursor.visible = true;
        Transform camera = OrbitFrame(0, 400, 500, 1, 0);
        Assert.True(camera.GetComponent<Rigidbody>().freezeRotation);
        Assert.False(Cursor.visible);
        Assert.Equal(5, camera.eulerAngles.y, 4);
        // 10·sin 5° = 0.8716 and 10·cos 5° = 9.9619, so one unit of Mouse X turns the yaw 5° and
        // puts the camera 10 units behind the target at (1, 2, 3).
        Assert.Equal(1 - 0.8716, camera.position.x, 4);
        Assert.Equal(3 - 9.9619, camera.position.z, 4);
        Assert.Equal(80, OrbitFrame(1, 100, 300, 0, -100).eulerAngles.x);
        // -370 wraps by +360 to -10, which lies inside -20..80.
        Assert.Equal(-10, MouseOrbit.ClampAngle(-370, -20, 80));
    }

    [Fact]
    public void OrbitHoldsStillInTheCornerAndShowsTheCursorWithoutAButton()
    {
        Cursor.visible = false;
        Assert.Equal(0, OrbitFrame(1, 249, 351, 1, 1).position.z);
        OrbitFrame(-1, 400, 300, 1, 1);
        Assert.True(Cursor.visible);
    }
}
