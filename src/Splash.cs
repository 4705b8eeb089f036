/*
 * Shows a full-screen texture that fades in, stays, then fades out before loading the next scene
 * by build index; Update advances a state counter, timing each phase against deadlines set from
 * Time.time. A missing texture loads the next scene straight from Start.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Splash : MonoBehaviour
{
    public GUITexture splashTexture;
    public int appearanceTime;
    public int stayTime;
    private int state;
    private float appearanceAtTime;
    private float stayAtTime;

    public Splash()
    {
        appearanceTime = 1;
        stayTime = 4;
        // State -1 precedes Start; 0 fades in, 1 holds, 2 fades out, 3 loads the next scene.
        state = -1;
    }

    public virtual void Start()
    {
        Time.timeScale             = (float)1;
        Rect inset = splashTexture.pixelInset;
        inset.width = (float)Screen.width;
        inset.height = (float)Screen.height;
        // Offsetting by half the screen centres the inset on the texture's position.
        inset.x = (float)(-Screen.width / 2);
        inset.y = (float)(-Screen.height / 2);
        splashTexture.pixelInset = inset;
        Color startColor = splashTexture.color;
        startColor.a = (float)0;
        splashTexture.color = startColor;
        this.appearanceAtTime = Time.time + appearanceTime;
        this.state = 0;
        if (!splashTexture.texture)
            Application.LoadLevel(Application.loadedLevel + 1);
    }

    public virtual void Update()
    {
        if (state == 0)
            if (Time.time <= appearanceAtTime)
            {
                Color fadeIn = splashTexture.color;
                // Alpha rises by one per second, so with appearanceTime 1 it reaches about 1
                // before the hold.
                fadeIn.a += Time.deltaTime;
                splashTexture.color = fadeIn;
            }
            else
            {
                state = 1;
                stayAtTime = Time.time + stayTime;
            }
        if (state == 1 && Time.time > this.stayAtTime)
        {
            state = 2;
            appearanceAtTime = Time.time + appearanceTime;
        }
        if (state == 2)
            if (Time.time <= appearanceAtTime)
            {
                Color fadeOut = splashTexture.color;
                fadeOut.a -= Time.deltaTime;
                splashTexture.color = fadeOut;
            }
            else
                state = 3;
        if (state == 3)
            Application.LoadLevel(Application.loadedLevel + 1);
    }
}
