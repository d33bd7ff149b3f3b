/*
 * Fades out and lifts the object through two static flags shared by every instance, and swaps it
 * for a flare effect when a trigger collider enters.
 */
using System;
using UnityEngine;

[Serializable]
public class Test_Object_Opacity : MonoBehaviour
{
    /// <summary>
    /// Alpha is kept on a 0–255 scale and divided by 255 when written to the material.
    /// </summary>
    private float alpha = 255;

    [NonSerialized]
    public static bool ObjectFadeOut;

    [NonSerialized]
    public static bool OnTrigger;

    public GameObject InstantiateFlare;

    public virtual void Start()
    {
        // Every instance that starts clears the shared flags for all instances.
        ObjectFadeOut = false;
        OnTrigger = false;
    }

    public virtual void Update()
    {
        if (ObjectFadeOut)
        {
            Renderer objRenderer = (Renderer) gameObject.GetComponentInChildren(typeof (Renderer));
            // The fade uses a fixed step per frame, so its duration depends on frame rate. From
            // 255, alpha is 7 after 31 frames and -1 on the 32nd, which triggers Destroy.
            alpha -= 8;
            Color color = objRenderer.material.color;
            color.a = alpha/255;
            objRenderer.material.color = color;
            if (!(objRenderer.material.color.a > 0)) Destroy(gameObject);
        }
        if (OnTrigger) transform.Translate(0, 10*Time.deltaTime, 0, Space.World);
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        // Destroy takes effect at the end of the frame, so the transform below is still valid for
        // placing the flare.
        Destroy(gameObject);
        GameObject FX_CrystalFlare = (GameObject) Instantiate(InstantiateFlare, transform.position, transform.rotation);
        FX_CrystalFlare.name = "FX_CrystalFlare";
    }

    public virtual void Main()
    {
    }
}
