/*
 * Each frame, moves a store character entry to its in-use or not-in-use height. The height depends
 * on whether its target style equals the stored player style and on the screen ratio.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_Sstore_Character_Pattern : MonoBehaviour
{
	private int CharacterStylePlayerPrefs;

	public int TargetCharacterStylePlayerPrefs;

	public int SetupCharacterStylePlayerPrefs;

	public float NotInUseY;

	public float InUseY;

	public float NotInUseYiPad;

	public float InUseYiPad;

	public Menu_Sstore_Character_Pattern() {}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		CharacterStylePlayerPrefs = PlayerPrefs.GetInt("PlayerStyle");
		if (CharacterStylePlayerPrefs == TargetCharacterStylePlayerPrefs) {
			// Ratios of 1.49 and above, such as 16:9 at about 1.78, use the first pair of heights.
			// Ratios of 1.34 and below, such as 4:3 at about 1.33, use the iPad pair. Between them
			// the position is left as it is.
			if (PlayerPrefsLevel.SysScreenRatio >= 1.49f)
				transform.position = new Vector3(transform.position.x,InUseY,transform.position.z);
			if (PlayerPrefsLevel.SysScreenRatio <= 1.34f)
				transform.position = new Vector3(transform.position.x,InUseYiPad,transform.position.z);
		}
		if (CharacterStylePlayerPrefs != TargetCharacterStylePlayerPrefs) {
			if (PlayerPrefsLevel.SysScreenRatio >= 1.49f)
				transform.position = new Vector3(transform.position.x,NotInUseY,transform.position.z);
			if (PlayerPrefsLevel.SysScreenRatio <= 1.34f)
				transform.position = new Vector3(transform.position.x,NotInUseYiPad,transform.position.z);
		}
	}
}
