using UnityEngine;

/// <summary>
/// Full-screen overlay of the slow power (Btn960_Left, DextrousPowerUpSlowButton, PowerUpSlowButton2); the hazards clear it.
/// </summary>
[System.Serializable]
public class ScreenEffectA_BlackFade : ScreenEffectA_Overlay
{
	[System.NonSerialized]
	public static bool InEffect;

	protected override bool Effect { get { return InEffect; } set { InEffect = value; } }
}
