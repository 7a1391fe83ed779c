/*
 * Flashes a light on a hit object. Initialize moves the object's renderers onto one of six layers,
 * 23 to 28 in turn, and clones the scene's sun so that both lights shine only on that layer.
 * Update fades the intensity from 6 at 27 per second, which takes about 0.22 seconds. It then
 * returns the renderers to the saved layer and destroys this light object.
 */
using UnityEngine;
using System.Collections.Generic;
public class hitLight : MonoBehaviour
{
    private float intensity;
    private Light hitlight;
    static int lightindex = 23;
    int backlayer;
    GameObject owner;
    static Dictionary<GameObject, int> originalLayers = new Dictionary<GameObject, int>();
	void Start () 
    {
        
	    
	}
    public void Initialize(GameObject obj)
    {
        // The static map keeps the first layer recorded for an object, so a second hit while the
        // first is still active reads the saved layer instead of the object's current one.
        if (!originalLayers.TryGetValue(obj, out backlayer))
        {
            backlayer = obj.layer;
            originalLayers[obj] = backlayer;
        }
        GameObject baselight = WorldManager.Instance.Sun.gameObject;
        GameObject light = Instantiate(baselight) as GameObject;
        light.GetComponent<Light>().cullingMask = 1 << lightindex;
        ChangeRenderLayer(obj, lightindex);
        owner = obj;
        intensity = 6;
        hitlight = GetComponent<Light>();
        gameObject.layer = lightindex;
        light.transform.parent = gameObject.transform;
        light.transform.localRotation = baselight.transform.rotation;
        hitlight.cullingMask = 1 << lightindex;


        // The static index cycles through six layers, so flashes started one after another take
        // different layers until the index wraps.
        lightindex++;
        if (lightindex > 28)
            lightindex = 23;
    }
    void Update()
    {
        intensity -= Time.deltaTime * 27.0f;
        if (intensity < 0f)
        {
            intensity = 0f;
            originalLayers.Remove(owner);
            ChangeRenderLayer(owner, backlayer);            
            Destroy(this.gameObject);
        }
        hitlight.intensity = intensity;
    }
    private void ChangeRenderLayer(GameObject obj, int layer)
    {
        Renderer[] render = obj.GetComponentsInChildren<Renderer>();
        foreach (var ren in render)
        {
            // Every child renderer gets the same layer, so on restore they all take the root's
            // saved layer.
            ren.gameObject.layer = layer;
        }
    }
    
}
