/*
 * Drives a title sign. Start hides the renderer and shows the paused texture, and TextureOn and
 * TextureOff toggle visibility. Star1, Star2 and Star3 replace the texture with the great,
 * excellent or fantastic image.
 */
using UnityEngine;
[System.Serializable]
public class InGameFinishedTitle : MonoBehaviour
{
    public Texture2D ENG_Paused;
	public Texture2D ENG_Great;
	public Texture2D ENG_Excellent;
	public Texture2D ENG_Fantastic;

    public virtual void Start()
    {
        GetComponent<Renderer>().enabled = false;
        GetComponent<Renderer>().material.mainTexture = ENG_Paused;
    }

    public virtual void Update()
    {
    }

    public virtual void TextureOn()
    {
       GetComponent<Renderer>().enabled = true;
    }

    public virtual void TextureOff()
    {
       GetComponent<Renderer>().enabled = false;
    }

    /// <summary>
    /// Only the texture changes here, so the sign stays hidden until TextureOn is called.
    /// </summary>
    public virtual void Star1()
    {
       GetComponent<Renderer>().material.mainTexture = ENG_Great;
    }

    public virtual void Star2()
    {
       GetComponent<Renderer>().material.mainTexture = ENG_Excellent;
    }

    public virtual void Star3()
    {
       GetComponent<Renderer>().material.mainTexture = ENG_Fantastic;
    }

    public virtual void Main()
    {
    }

    public InGameFinishedTitle()
    {
    }
}
