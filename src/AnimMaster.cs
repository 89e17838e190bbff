/*
 * Runs timed animations as coroutines on one scene instance: camera zoom, alpha fades, delayed
 * show or hide, fade-out-and-destroy, and X rotation. Each static starter takes a fresh ID, logs
 * it, starts the coroutine and returns the ID, which the caller may pass to StopAnimation. A
 * coroutine loops while its ID is in stopID, stepping about every 0.01 s. At the end it reports
 * once, through the stop, interrupt or object-is-null event, and moves the ID to usedID.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ex2D.Detail;

public class  AnimMaster:MonoBehaviour
{
    /// <summary>
    /// Set in Awake. Every static call goes through it, so an AnimMaster must have woken before the
    /// first call, and a later one replaces it.
    /// </summary>
    private static AnimMaster instance;
    
    /// <summary>
    /// IDs whose animation has reported its end, in any of the three ways.
    /// </summary>
    private HashSet<int> usedID = new HashSet<int>();
    /// <summary>
    /// IDs still running; a coroutine keeps going only while its ID is here.
    /// </summary>
    private HashSet<int> stopID = new HashSet<int>();
    /// <summary>
    /// IDs count up from 0 and are not reused within a run.
    /// </summary>
    private int newIDCounter = 0;
    /// <summary>
    /// Scales every timed step: at 0.001 a fade of time 100 ends in about 80 ticks on a screen 768
    /// high.
    /// </summary>
    public static float coroutineSpeed = 0.001f;
    public static event StopAnimMasterCoroutine stopAnimationEvent;
    public static event StopAnimMasterCoroutine interruptAnimationEvent;
    
    public static event StopAnimMasterCoroutine animatedObjectIsNullEvent;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// A new ID, in stopID until its animation ends or is stopped.
    /// </summary>
    int NewID()
    {
        int ID = newIDCounter++;
        stopID.Add(ID);
        return ID;
    }

    /// <summary>
    /// Ends the animation of this ID at its next check; it then counts as interrupted.
    /// </summary>
    public static void StopAnimation(int ID)
    {
        // Removing an ID that is not running, or has already ended, changes nothing.
        instance.stopID.Remove(ID);
    }

    public static int FadeCameraOrtoSizeTo(Camera cam, float toSize, float time)
    {
        int ID = instance.NewID();
        Debug.Log("AnimMaster: " + ID + " sizes " + cam.name + " to " + toSize + " in " + time);
        instance.StartCoroutine(instance.fadeCameraOrtoSizeTo(ID, cam, toSize, time));
        return ID;
    }

    public static int FadeTo(GameObject go, float toAlpha, float time)
    {
        int ID = instance.NewID();
        Debug.Log("AnimMaster: " + ID + " fades " + go.name + " to " + toAlpha + " in " + time);
        instance.StartCoroutine(instance.fadeTo(ID, go, toAlpha, time));
        return ID;
    }

    public static int WaitForAndShow(GameObject go, float time)
    {
        int ID = instance.NewID();
        Debug.Log("AnimMaster: " + ID + " shows " + go.name + " in " + time + " s");
        instance.StartCoroutine(instance.waitForAndShow(ID, go, time));
        return ID;
    }

    public static int WaitForAndHide(GameObject go, float time)
    {
        int ID = instance.NewID();
        Debug.Log("AnimMaster: " + ID + " hides " + go.name + " in " + time + " s");
        instance.StartCoroutine(instance.waitForAndHide(ID, go, time));
        return ID;
    }

    public static int FadeOutAndDestroy(GameObject go, float time)
    {
        int ID = instance.NewID();
        Debug.Log("AnimMaster: " + ID + " fades out and destroys " + go.name + " in " + time);
        instance.StartCoroutine(instance.fadeOutAndDestroy(ID, go, time));
        return ID;
    }

    public static int RotationFromAngleXAbsolute(GameObject go, float angle, float time)
    {
        int ID = instance.NewID();
        Debug.Log("AnimMaster: " + ID + " turns " + go.name + " by " + angle + " in " + time);
        instance.StartCoroutine(instance.rotationFromAngleXAbsolute(ID, go, angle, time));
        return ID;
    }
   
    void OnInterruptAnim(int ID)
    {
        Debug.Log("AnimMaster: " + ID + " interrupted");
        // The event fires before the ID moves to usedID; for an interrupt, the ID has already left
        // stopID.
        if (interruptAnimationEvent != null)
            interruptAnimationEvent(ID);
        usedID.Add(ID);
        stopID.Remove(ID);
    }
    
    void OnAnimIsNull(int ID)
    {
        Debug.Log("AnimMaster: " + ID + " lost its object");
        if (animatedObjectIsNullEvent != null)
            animatedObjectIsNullEvent(ID);
        usedID.Add(ID);
        stopID.Remove(ID);
    }
  
    void OnStopAnim(int ID)
    {
        Debug.Log("AnimMaster: " + ID + " ended");
        if (stopAnimationEvent != null)
            stopAnimationEvent(ID);
        usedID.Add(ID);
        stopID.Remove(ID);
    }

    IEnumerator fadeCameraOrtoSizeTo(int ID, Camera cam, float toSize, float time)
    {
        float msCount = time;
        float speed;
        // msCount counts down from time by speed on each tick. With Screen.height 768 and a 0.02 s
        // frame, speed is 0.001 * 100 * 0.02 * 768 = 1.536, so time 100 takes about 66 ticks.
        while (stopID.Contains(ID))
        {
            if (!cam)
            {
                OnAnimIsNull(ID);
                yield break;
            }
            speed = coroutineSpeed * (1.0f / 0.01f) * Time.deltaTime * (float)Screen.height;
            msCount = Mathf.MoveTowards(msCount, 0, speed);
            // The camera needs a GUILayer, which is disabled on every tick of the zoom.
            cam.GetComponent<GUILayer>().enabled = false;

            // The factor msCount / time falls from 1 to 0, and each tick lerps from the current
            // size, not the start size. At time 100 and msCount 90, the size moves 10 percent of
            // the remaining gap, and at 0 it lands exactly on toSize. time must be above zero,
            // since it divides msCount.
            cam.orthographicSize = Mathf.Lerp(toSize, cam.orthographicSize, msCount / time);
            yield return new WaitForSeconds(0.01f);
            if (msCount == 0)
            {
              
                break;
            }
        }
        // If StopAnimation removed the ID, the loop ended early and this counts as an interrupt.
        // Otherwise the ID is still present and the end is normal.
        if (!stopID.Contains(ID))
            OnInterruptAnim(ID);
        else
            OnStopAnim(ID);
    }

    IEnumerator fadeTo(int ID, GameObject go, float toAlpha, float time)
    {
        float msCount = time;
        float speed;
        // A SpriteText is checked first, then a SpriteRoot, then a Renderer; only the first match
        // is faded.
        SpriteText spriteText = go.GetComponent<SpriteText>();
        if (spriteText)
        {
            while (stopID.Contains(ID))
            {
                if (!go)
                {
                    OnAnimIsNull(ID);
                    yield break;
                }
                speed = coroutineSpeed * (1.0f / 0.01f) * Time.deltaTime * (float)Screen.height;
                msCount = Mathf.MoveTowards(msCount, 0, speed);
            
                // As in the zoom, each tick lerps from the current alpha, so it closes a shrinking
                // share of the gap and reaches toAlpha exactly when msCount hits 0.
                spriteText.color.a = Mathf.Lerp(toAlpha, spriteText.color.a, msCount / time);
               
                yield return new WaitForSeconds(0.01f);
                if (msCount == 0)
                {
                    
                    break;
                }
            }
            if (!stopID.Contains(ID))
                OnInterruptAnim(ID);
            else
                OnStopAnim(ID);
            yield break;
        }
        SpriteRoot spriteRoot = go.GetComponent<SpriteRoot>();
        if (spriteRoot)
        {
            while (stopID.Contains(ID))
            {
                if (!go)
                {
                    OnAnimIsNull(ID);
                    yield break;
                }

                speed = coroutineSpeed * (1.0f / 0.01f) * Time.deltaTime * (float)Screen.height;
                msCount = Mathf.MoveTowards(msCount, 0, speed);

                spriteRoot.color.a = Mathf.Lerp(toAlpha, spriteRoot.color.a, msCount / time);

                yield return new WaitForSeconds(0.01f);
                if (msCount == 0)
                {
                   
                    break;
                }
            }
            if (!stopID.Contains(ID))
                OnInterruptAnim(ID);
            else
                OnStopAnim(ID);
            yield break;
        }
        // Starts from white, or from the SpriteRenderer color when there is one; newColor keeps its
        // RGB tint, so only alpha follows the fade.
        Color color = Color.white;
        Color newColor = color;
        SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
        if (renderer) newColor = color = renderer.color;

        // GetComponent<Renderer> also finds a SpriteRenderer, so a sprite takes this branch. The
        // else branch runs only when there is no renderer at all; there, renderer is null and the
        // loop only waits out the time.
        if (go.GetComponent<Renderer>())
        {
            while (stopID.Contains(ID))
            {
                if (!go)
                {
                    OnAnimIsNull(ID);
                    yield break;
                }

                speed = coroutineSpeed * (1.0f / 0.01f) * Time.deltaTime * (float)Screen.height;
                msCount = Mathf.MoveTowards(msCount, 0, speed);
                
                

                // Here the lerp starts from the fixed start alpha, so the fade is linear: from 1
                // to 0 over time 100, msCount 50 gives 0.5.
                newColor.a = Mathf.Lerp(toAlpha, color.a, msCount / time);
                if (renderer) renderer.color = newColor;
                go.GetComponent<Renderer>().material.color = newColor;
                yield return new WaitForSeconds(0.01f);
                if (msCount == 0)
                {
                    
                    break;
                }
            }
            if (!stopID.Contains(ID))
                OnInterruptAnim(ID);
            else
                OnStopAnim(ID);
        }
        else
        {
            while (stopID.Contains(ID))
            {
                if (!go)
                {
                    OnAnimIsNull(ID);
                    yield break;
                }

                speed = coroutineSpeed * (1.0f / 0.01f) * Time.deltaTime * (float)Screen.height;
                msCount = Mathf.MoveTowards(msCount, 0, speed);
               
                newColor.a = Mathf.Lerp(toAlpha, color.a, msCount / time);
                if (renderer) renderer.color = newColor;
                yield return new WaitForSeconds(0.01f);

                if (msCount == 0)
                {
                   
                    break;
                }
            }
            if (!stopID.Contains(ID))
                OnInterruptAnim(ID);
            else
                OnStopAnim(ID);
        }

    }

    IEnumerator waitForAndShow(int ID, GameObject go, float time)
    {
        float msCount = time;
        msCount = Mathf.MoveTowards(msCount, 0, time);
        // The delay uses WaitForSeconds, so it follows scaled game time. A StopAnimation during
        // the delay skips the loop and reports an interrupt, leaving the object as it was.
        yield return new WaitForSeconds(time);


        // The loop body runs at most once: one more 0.01 s wait, then the object is activated and
        // its renderers enabled.
        while (stopID.Contains(ID))
        {
            if (!go)
            {
                OnAnimIsNull(ID);
                yield break;
            }
            yield return new WaitForSeconds(0.01f);
            go.SetActive(true);
            Renderer renderer = go.GetComponent<Renderer>();
            if (renderer) renderer.enabled = true;
            if (go.GetComponent<SpriteRenderer>()) go.GetComponent<SpriteRenderer>().enabled = true;


             
            break;
        }
        if (!stopID.Contains(ID))
            OnInterruptAnim(ID);
        else
            OnStopAnim(ID);
   


    }

    IEnumerator waitForAndHide(int ID, GameObject go, float time)
    {
        float msCount = time;
        msCount = Mathf.MoveTowards(msCount, 0, time);

        yield return new WaitForSeconds(time);

        while (stopID.Contains(ID))
        {
            if (!go)
            {
                OnAnimIsNull(ID);
                yield break;

            }
            yield return new WaitForSeconds(0.01f);
            Renderer renderer = go.GetComponent<Renderer>();
            // Only the renderers are turned off; the GameObject stays active.
            if (renderer) renderer.enabled = false;
            if(go.GetComponent<SpriteRenderer>()) go.GetComponent<SpriteRenderer>().enabled = false;

            

            break;
        }
        if (!stopID.Contains(ID))
            OnInterruptAnim(ID);
        else
            OnStopAnim(ID);

    }

    IEnumerator fadeOutAndDestroy(int ID, GameObject go, float time)
    {
        float msCount = time;
        float speed;
        Color color = Color.white;
        Color newColor = color;

        SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
        if (renderer) newColor = color = renderer.color;
        SpriteText spriteText = go.GetComponent<SpriteText>();
        if (spriteText)
        {
            while (stopID.Contains(ID))
            {
                if (!go)
                {
                    OnAnimIsNull(ID);
                    yield break;
                }

                speed = coroutineSpeed * (1.0f / 0.01f) * Time.deltaTime * (float)Screen.height;
                msCount = Mathf.MoveTowards(msCount, 0, speed);
                spriteText.color.a = Mathf.Lerp(0, spriteText.color.a, msCount / time);

                yield return new WaitForSeconds(0.01f);
                if (msCount == 0)
                {
                    
                    // The object is destroyed only when the fade completes; an interrupted fade
                    // leaves it in place at its current alpha.
                    Destroy(go);

                    break;
                }
            }
            if (!stopID.Contains(ID))
                OnInterruptAnim(ID);
            else
                OnStopAnim(ID);
            yield break;
        }
        SpriteRoot spriteRoot = go.GetComponent<SpriteRoot>();
        if (spriteRoot)
        {
            while (stopID.Contains(ID))
            {
                if (!go)
                {
                    OnAnimIsNull(ID);
                    yield break;
                }
               
                speed = coroutineSpeed * (1.0f / 0.01f) * Time.deltaTime * (float)Screen.height;
                msCount = Mathf.MoveTowards(msCount, 0, speed);
                spriteRoot.color.a = Mathf.Lerp(0, spriteRoot.color.a, msCount / time);
               
                yield return new WaitForSeconds(0.01f);
                if (msCount == 0)
                {
                    
                    Destroy(go);

                    break;
                }
            }
            if (!stopID.Contains(ID))
                OnInterruptAnim(ID);
            else
                OnStopAnim(ID);
            yield break;
        }

        // The alpha follows a linear fade from the SpriteRenderer's start alpha, and the result is
        // also written to the material when there is a Renderer.
        if (go.GetComponent<Renderer>() || go.GetComponent<SpriteRenderer>())
        {
            while (stopID.Contains(ID))
            {
                if (!go)
                {
                    OnAnimIsNull(ID);
                    yield break;
                }

                speed = coroutineSpeed * (1.0f / 0.01f) * Time.deltaTime * (float)Screen.height;
                msCount = Mathf.MoveTowards(msCount, 0, speed);
                if (renderer) newColor.a = Mathf.Lerp(0, color.a, msCount / time);
                if (renderer) renderer.color = newColor;
                if (go.GetComponent<Renderer>()) go.GetComponent<Renderer>().material.color = newColor;

                yield return new WaitForSeconds(0.01f);
                if (msCount == 0)
                {
                    
                    Destroy(go);

                    break;
                }
            }
            if (!stopID.Contains(ID))
                OnInterruptAnim(ID);
            else
                OnStopAnim(ID);
        }
        else
        {
            while (stopID.Contains(ID))
            {
                if (!go)
                {
                    OnAnimIsNull(ID);
                    yield break;
                }

                speed = coroutineSpeed * (1.0f / 0.01f) * Time.deltaTime * (float)Screen.height;
                msCount = Mathf.MoveTowards(msCount, 0, speed);
                // Without a renderer nothing fades; the loop only waits out the time and then
                // destroys the object.
                if (renderer) newColor.a = Mathf.Lerp(0, color.a, msCount / time);
                if (renderer) renderer.color = newColor;
                yield return new WaitForSeconds(0.01f);

                if (msCount == 0)
                {
                   
                    Destroy(go);

                    break;
                }
            }
            if (!stopID.Contains(ID))
                OnInterruptAnim(ID);
            else
                OnStopAnim(ID);
        }

    }

    IEnumerator rotationFromAngleXAbsolute(int ID, GameObject go, float angle, float time)
    {
        float msCount = time;
        while (stopID.Contains(ID))
        {
            if (!go)
            {
                OnAnimIsNull(ID);
                yield break;
            }
            // The wait comes before each turn, so the first turn happens one tick after the start.
            yield return new WaitForSeconds(0.01f);
            // Rotate adds to the current rotation. Each tick turns about X by angle / time, scaled
            // by deltaTime, coroutineSpeed and 10 / 16.
            go.transform.Rotate(new Vector3(angle * (Time.deltaTime * coroutineSpeed * 10.0f) / time/16.0f,0,0));
            // The length uses the same countdown as the fades, so the number of ticks depends on
            // Screen.height while the turn per tick does not.
            msCount = Mathf.MoveTowards(msCount, 0, coroutineSpeed * (1.0f / 0.01f) * Time.deltaTime * (float)Screen.height);
            if (msCount == 0)
            {
                
                break;
            }
        }
        if (!stopID.Contains(ID))
            OnInterruptAnim(ID);
        else
            OnStopAnim(ID);
    }
}
