/*
 * Open state for an item box. On entry it plays the open sound and the named animation once and
 * turns off the collider. Update then counts half a second before removing the box and, for a
 * nonzero ItemID, generating its reward.
 */
using UnityEngine;

public class itemOpenState : ItemState
{
    public string ItemOpenSound;
    public int ItemID;

    private Animation m_animation;
    public string anim = "ItemBoxB_Open";


    private float destime = 0.5f;

    void Awake()
	{
		Statetype = ItemStateType.Open;
        m_animation = GetComponentInChildren<Animation>();
	}

	public override void Exit()
	{
	}

	public override void Enter()
	{
        SoundManager.Instance.PlaySound(ItemOpenSound);

        AnimationController ctrl = GetComponentInChildren<AnimationController>();

        if (ctrl == null)
        {
            ctrl = gameObject.AddComponent<AnimationController>();
        }

        AnimationClip clip = ctrl.GetClip(anim);

        // A missing clip ends Enter early with the collider still on. The countdown still runs
        // because the state is enabled after Enter.
        if (clip == null)
        {
            return;
        }
        
        clip.wrapMode = WrapMode.Once;
        m_animation.Play(anim);
        collider.enabled = false;
	}

	void Update ()
	{
        destime -= Time.deltaTime;

        if (destime < 0.0f)
        {
            // Disabling the state first keeps this branch from running again on later frames.
            enabled = false;

            DestroyStart();

            if (ItemID != 0)
            {
                GameObjGenerator.Instance.GenerateItemCompensation(ItemID);
            }
        }

	}

    protected virtual void DestroyStart()
    {
        WorldManager.Instance.OpenChestBox(this.name);

        WorldManager.Instance.RemoveDropItem(GetComponent<Item>());

        ObjectFader objfader = gameObject.AddComponent<ObjectFader>();
        objfader.FadeOut();
    }
}
