/*
 * Fades two target objects' materials. Start looks up both Renderers and sets each material's
 * alpha to 0.5. Once FadeDelay has waited 1.5 s it raises StartFade, and from then on Update
 * lowers both alphas by the frame time every frame.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class InGameFinishedStripeFadeOut : MonoBehaviour
{
    public GameObject targetA;
    public Renderer targetARenderer;
    public GameObject targetB;
    public Renderer targetBRenderer;
    public bool StartFade;    

    public virtual void Start()
    {
        // Fills the renderer fields from the targets, replacing anything assigned in the
        // inspector, so both targets need a Renderer.
        targetARenderer = (Renderer) targetA.GetComponent(typeof(Renderer));
        targetBRenderer = (Renderer) targetB.GetComponent(typeof(Renderer));

        var c= targetARenderer.material.color;
        c.a = 0.5F;
        targetARenderer.material.color = c;

        var c2 = targetBRenderer.material.color;
        c2.a = 0.5F;   
        targetBRenderer.material.color = c2;
    }

    public virtual void Update()
    {
        if (StartFade)
        {
            var c= targetARenderer.material.color;
            // Starting from 0.5, alpha reaches 0 after about 0.5 s of scaled frame time.
            c.a -= Time.deltaTime;
            targetARenderer.material.color = c;

            var c2 = targetBRenderer.material.color;
            c2.a -= Time.deltaTime;            
            targetBRenderer.material.color = c2;            
        }
    }

    public virtual IEnumerator FadeDelay()
    {		
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.5F));	

		StartFade= true;
    }

    public virtual void Main()
    {
    }

    public InGameFinishedStripeFadeOut()
    {
    }
}
