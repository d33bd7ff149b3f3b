using UnityEngine;

/// <summary>
/// Red full-screen overlay of CubeMotor's time warnings. CubeMotor only ever sets InEffect, so
/// the overlay flashes once (up, then down) and clears the flag itself.
/// </summary>
[System.Serializable]
public class ScreenEffectA_RedFade : ScreenEffectA_Overlay
{
	[System.NonSerialized]
	public static bool InEffect;

	protected override bool Effect { get { return InEffect; } set { InEffect = value; } }

	protected override void Faded (bool up)
	{
		if (!up) { InEffect = false; }
	}
}
