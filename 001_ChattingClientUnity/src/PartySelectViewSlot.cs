/*
 * Slot view whose SetSprite swaps the materials of two UITextures; Start clears any
 * CharacterProperty assigned before it.
 */
using UnityEngine;

public class PartySelectViewSlot : MonoBehaviour {
    public UITexture facebook;
    public UITexture faceicon;
    public CharacterProperty info;

    void Start()
    {
        info = null;
    }

    public void SetSprite(Material fb, Material fi)
    {
        facebook.material = fb;
        faceicon.material = fi;
    }
}
