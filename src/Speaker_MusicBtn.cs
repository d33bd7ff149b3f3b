/*
 * Holds a music GameObject reference set in the Inspector; Start runs no code.
 */
using UnityEngine;

[System.Serializable]
public class Speaker_MusicBtn : MonoBehaviour 
{
	public GameObject Music;
	
	virtual public void Start () {}

	virtual public void Main () {}
}
