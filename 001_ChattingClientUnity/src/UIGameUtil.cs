/*
 * Animates UILabel text and float values toward a target over a set time, using coroutines on this
 * component. Each public method starts one coroutine, and only while the object is active. The
 * coroutine moves a float at a constant rate each frame and shows the intermediate value. Once the
 * value reaches or passes the target, it writes the exact target. TimeLabelAnimation treats its
 * values as second counts and shows them as h:mm:ss or m:ss.
 */
using UnityEngine;
using System.Collections;
using System;

public class UIGameUtil : MonoBehaviour
{
    public delegate void NumberCallBack(float num);

    public void TimeLabelAnimation(UILabel label, int startvalue, int finishvalue, float anitime)
    {
        // StartCoroutine cannot run on an inactive object, so nothing is started and the label
        // keeps its text.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        // The larger of the two second counts picks the format: 3000 to 4000 gives 4000 s =
        // 1:06:40, so Hours is 1 and h:mm:ss is used.
        if (new TimeSpan(0, 0, startvalue > finishvalue ? startvalue : finishvalue).Hours > 0)
        {
            StartCoroutine(HourTimeAnimation(label, startvalue, finishvalue, anitime));
        }
        else
        {
            StartCoroutine(MinuteTimeAnimation(label, startvalue, finishvalue, anitime));
        }
    }

    IEnumerator HourTimeAnimation(UILabel label, int starvalue, int finishvalue, float anitime)
    {
        bool IsASC = starvalue < finishvalue ? true : false;
        float Current = starvalue;
        float Distance = finishvalue - Current;

        TimeSpan t;

        while (true)
        {
            // The rate is Distance/anitime per second of frame time, so the target is reached
            // after about anitime seconds; e.g. 0 to 120 over 2 s adds 60 per second.
            Current += Distance / anitime * Time.deltaTime;

            t = new TimeSpan(0, 0, (int)Current);

            // This check runs before the label write, so an overshooting value is never shown;
            // with equal start and finish IsASC is false and the loop exits on the first frame.
            if (IsASC == true && Current >= finishvalue)
            {
                break;
            }
            if (IsASC == false && Current <= finishvalue)
            {
                break;
            }
            label.text = string.Format("{0:D1}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
            yield return null;
        }

        // Writes the exact finish value, since Current usually overshoots it on the last frame.
        t = new TimeSpan(0, 0, finishvalue);
        label.text = string.Format("{0:D1}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
        yield break;
    }

    IEnumerator MinuteTimeAnimation(UILabel label, int starvalue, int finishvalue, float anitime)
    {
        bool IsASC = starvalue < finishvalue ? true : false;
        float Current = starvalue;
        float Distance = finishvalue - Current;

        TimeSpan t;

        while (true)
        {
            Current += Distance / anitime * Time.deltaTime;

            t = new TimeSpan(0, 0, (int)Current);

            if (IsASC == true && Current >= finishvalue)
            {
                break;
            }
            if (IsASC == false && Current <= finishvalue)
            {
                break;
            }
            // Only the Minutes and Seconds components of the span are shown.
            label.text = string.Format("{0:D1}:{1:D2}", t.Minutes, t.Seconds);
            yield return null;
        }

        t = new TimeSpan(0, 0, finishvalue);
        label.text = string.Format("{0:D1}:{1:D2}", t.Minutes, t.Seconds);
        yield break;
    }

    public void LabelAnimation(UILabel label, int startvalue, int finishvalue, float anitime)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        StartCoroutine(CoroutineAnimation(label, startvalue, finishvalue, anitime));
    }

    IEnumerator CoroutineAnimation(UILabel label, int startvalue, int finishvalue, float anitime)
    {
        bool IsASC = startvalue < finishvalue ? true : false;
        float Current = startvalue;
        float Distance = finishvalue - Current;
        
        // If the label has a SoundPlayer, it is played every frame, including the frame that ends
        // the loop.
        SoundPlayer player = label.GetComponent<SoundPlayer>();

        while (true)
        {
            Current += Distance / anitime * Time.deltaTime;

            if(player != null)
                player.Play();
            
            if (IsASC == true && Current >= finishvalue)
            {
                break;
            }
            if (IsASC == false && Current <= finishvalue)
            {
                break;
            }
            // The #,0 format adds group separators and rounds away the fraction, e.g. 1234.6 shows
            // as 1,235.
            label.text = string.Format("{0:#,0}", Current);
            yield return null;
        }

        label.text = string.Format("{0:#,0}", finishvalue);
        yield break;
    }

    public void NumberAnimation(float startvalue, float finishvalue, float anitime, NumberCallBack call)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        StartCoroutine(NumberCoroutine(startvalue, finishvalue, anitime, call));
    }

    IEnumerator NumberCoroutine(float startvalue, float finishvalue, float anitime, NumberCallBack call)
    {
        bool IsASC = startvalue < finishvalue ? true : false;
        float Current = startvalue;
        float Distance = finishvalue - Current;

        while (true)
        {
            Current += Distance / anitime * Time.deltaTime;

            if (IsASC == true && Current >= finishvalue)
            {
                break;
            }
            if (IsASC == false && Current <= finishvalue)
            {
                break;
            }

            // With a null callback the coroutine only runs its course; otherwise the callback gets
            // each intermediate value, then finishvalue once.
            if (call != null)
                call(Current);

            yield return null;
        }

        if (call != null)
            call(finishvalue);

        yield break;
    }

    void OnDestory()
    {
        StopAllCoroutines();
    }
}
