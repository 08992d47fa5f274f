/*
 * Works as an on-screen touch button that leaves the workshop view for the bey selection view.
 * Update watches the first touch; a press that begins over this object's GUI texture plays a
 * click, shows the pressed texture, sets the selector's allowed flag and calls load. load reads
 * the stored bey1 to bey15 flags from PlayerPrefs. It sets the limiter's mxpos, stops the workshop
 * buttons, hides the bey hierarchy and moves the blades back to x 0. It then turns on the matching
 * bey objects, the beys objects and the background. Start counts the stored flags into unlocked.
 */
using System;
using UnityEngine;

[Serializable]
public class bo : MonoBehaviour
{
    public WorkshopButtons3D Buttons;

    public beyselect1 select;

    public movelimiter2 limiter;

    public AudioClip clip;

    public weightdisk weightdisk;

    public weightleft weightleft;

    public attackring attackring;

    public attackleft attackleft;

    public @base @base;

    public baseleft baseleft;

    public chip chip;

    public chipleft chipleft;

    public Texture pressed;

    public Texture unpressed;

    public GameObject bg;

    public GameObject bey;

    public GameObject blades;

    public GameObject bey1;

    public GameObject bey2;

    public GameObject bey3;

    public GameObject bey4;

    public GameObject bey5;

    public GameObject bey6;

    public GameObject bey7;

    public GameObject bey8;

    public GameObject bey9;

    public GameObject bey10;

    public GameObject bey11;

    public GameObject bey12;

    public GameObject bey13;

    public GameObject bey14;

    public GameObject bey15;

    public GameObject beys11;

    public GameObject beys22;

    public GameObject beys33;

    public GameObject beys44;

    public GameObject beys55;

    public GameObject beys66;

    public GameObject beys77;

    public GameObject beys88;

    public GameObject beys99;

    public GameObject beys1010;

    public GameObject beys1111;

    public GameObject beys1212;

    public GameObject beys1313;

    public GameObject beys1414;

    public GameObject beys1515;

    public string loadscene = "arena1";

    public GUITexture gui;

    public int unlocked;

    public virtual void  Start ()
    {
        // Adds the values stored under bey1 to bey14, where a key that was never saved reads as 0.
        // For example, with only bey2 and bey5 stored as 1, unlocked is 2.
        unlocked = PlayerPrefs.GetInt("bey1") + PlayerPrefs.GetInt("bey2") + PlayerPrefs.GetInt("bey3") + PlayerPrefs.GetInt("bey4") + PlayerPrefs.GetInt("bey5") + PlayerPrefs.GetInt("bey6") + PlayerPrefs.GetInt("bey7") + PlayerPrefs.GetInt("bey8") + PlayerPrefs.GetInt("bey9") + PlayerPrefs.GetInt("bey10") + PlayerPrefs.GetInt("bey11") + PlayerPrefs.GetInt("bey12") + PlayerPrefs.GetInt("bey13") + PlayerPrefs.GetInt("bey14");
    }

    public virtual void  Update ()
    {
        // Only the first touch is looked at, even when several fingers are down.
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            // Only the Began phase counts, so holding a finger down triggers once. The hit test
            // uses this object's own guiTexture, while the pressed look is set on gui.
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
                gui.texture = pressed;
                // The selector flag is set before load runs, so it is already in place when the
                // selection view appears.
                select.allowed = 1;
                load();
            }
        }
        // The unpressed texture comes back only after every finger has lifted.
        if (Input.touchCount == 0)
        {
            gui.texture = unpressed;
        }
    }

    public virtual void  load ()
    {
        // mxpos moves down by 0.9 per index, so bey n gives -(n-1)*0.9, and bey4 gives -2.7. bey1
        // uses -0.01 instead of 0. All fifteen checks run in order, so when several keys are 1 the
        // highest-numbered one wins: with bey3 and bey7 set, mxpos ends at -5.4.
        if (PlayerPrefs.GetInt("bey1") == 1)
        {
            limiter.mxpos = -0.01f;
        }
        if (PlayerPrefs.GetInt("bey2") == 1)
        {
            limiter.mxpos = -0.9f;
        }
        if (PlayerPrefs.GetInt("bey3") == 1)
        {
            limiter.mxpos = -1.8f;
        }
        if (PlayerPrefs.GetInt("bey4") == 1)
        {
            limiter.mxpos = -2.7f;
        }
        if (PlayerPrefs.GetInt("bey5") == 1)
        {
            limiter.mxpos = -3.6f;
        }
        if (PlayerPrefs.GetInt("bey6") == 1)
        {
            limiter.mxpos = -4.5f;
        }
        if (PlayerPrefs.GetInt("bey7") == 1)
        {
            limiter.mxpos = -5.4f;
        }
        if (PlayerPrefs.GetInt("bey8") == 1)
        {
            limiter.mxpos = -6.3f;
        }
        if (PlayerPrefs.GetInt("bey9") == 1)
        {
            limiter.mxpos = -7.2f;
        }
        if (PlayerPrefs.GetInt("bey10") == 1)
        {
            limiter.mxpos = -8.1f;
        }
        if (PlayerPrefs.GetInt("bey11") == 1)
        {
            limiter.mxpos = -9f;
        }
        if (PlayerPrefs.GetInt("bey12") == 1)
        {
            limiter.mxpos = -9.9f;
        }
        if (PlayerPrefs.GetInt("bey13") == 1)
        {
            limiter.mxpos = -10.8f;
        }
        if (PlayerPrefs.GetInt("bey14") == 1)
        {
            limiter.mxpos = -11.7f;
        }
        if (PlayerPrefs.GetInt("bey15") == 1)
        {
            limiter.mxpos = -12.6f;
        }
        // Turns off the workshop buttons before the views are swapped.
        Buttons.allowed = 0;
        // Hides the bey hierarchy. The blades then go back to x 0, so the selection strip starts
        // from its origin.
        bey.SetActiveRecursively(false);
        var position = blades.transform.position;
        position.x = 0;
        blades.transform.position = position;
        // Each key set to 1 turns on its own object, so several beys can show at once. Objects
        // whose key is not 1 keep their current state.
        if (PlayerPrefs.GetInt("bey1") == 1)
        {
            bey1.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey2") == 1)
        {
            bey2.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey3") == 1)
        {
            bey3.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey4") == 1)
        {
            bey4.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey5") == 1)
        {
            bey5.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey6") == 1)
        {
            bey6.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey7") == 1)
        {
            bey7.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey8") == 1)
        {
            bey8.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey9") == 1)
        {
            bey9.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey10") == 1)
        {
            bey10.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey11") == 1)
        {
            bey11.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey12") == 1)
        {
            bey12.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey13") == 1)
        {
            bey13.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey14") == 1)
        {
            bey14.SetActiveRecursively(true);
        }
        if (PlayerPrefs.GetInt("bey15") == 1)
        {
            bey15.SetActiveRecursively(true);
        }
        
        // The beys objects are turned on whatever the stored flags say. Setting active changes
        // only each object itself, not its children, unlike SetActiveRecursively.
        beys11.active = true;
        beys22.active = true;
        beys33.active = true;
        beys44.active = true;
        beys55.active = true;
        beys66.active = true;
        beys77.active = true;
        beys88.active = true;
        beys99.active = true;
        beys1010.active = true;
        beys1111.active = true;
        beys1212.active = true;
        beys1313.active = true;
        beys1414.active = true;
        beys1515.active = true;
        // The background and all its children are turned on last.
        bg.SetActiveRecursively(true);
    }

    public void Main()
    {
    }
}
