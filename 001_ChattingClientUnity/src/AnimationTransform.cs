/*
 * Plays a named animation on a UICharSlot's character model and calls a callback once the clip's
 * length plus one second has passed. Create reuses or adds this component on the slot, finds the
 * AnimationController under the "<name>_base" child, stores the callback and remaining time, and
 * starts the clip. Update then reads IsDone once per frame until the time runs out.
 */
using UnityEngine;

public class AnimationTransform : MonoBehaviour {
    public Callback callback;
    public float leftTime;

    /// <summary>
    /// Reading this property has side effects. Each read subtracts one frame's deltaTime, so a
    /// second read in the same frame counts that time twice. At zero it invokes callback and
    /// disables the component.
    /// </summary>
    public bool IsDone
    {
        get
        {
            leftTime -= Time.deltaTime;

            if (leftTime <= 0.0f)
            {
                callback();
                enabled = false;
                return true;
            }
            return false;
        }
    }

	void Update ()
    {
        if (IsDone)
        {
            enabled = false;
        }
	}

    public static AnimationTransform Create(UICharSlot obj, string aniname, Callback call)
    {
        AnimationTransform animationTransform = obj.GetComponent<AnimationTransform>();

        if (animationTransform == null)
        {
            animationTransform = obj.gameObject.AddComponent<AnimationTransform>();
        }
        else
        {
            animationTransform.enabled = true;
        }

        Character character = obj.Model.GetComponent<Character>();
        string findName = string.Format("{0}_base", character.name);

        AnimationController animationController = character.transform.FindChild(findName).GetComponentInChildren<AnimationController>();

        animationTransform.callback = call;
        string animationName = string.Format("{0}_{1}", character.Property.AnimName, aniname);
        // The clip name is "<AnimName>_<aniname>". For example, a 2.5-second clip gives leftTime
        // 3.5, so the callback fires about a second after the clip ends.
        animationTransform.leftTime = animationController.GetAnimationLength(animationName) + 1.0f;
        animationController.Play(animationName);
        return animationTransform;
    }
}
