using UnityEngine;

/// <summary>
/// Full-screen overlay of the speed power (Btn960_Right, PowerUpDisplaySpeed); the hazards clear it.
/// </summary>
[System.Serializable]
public class ScreenEffectA_Fade : ScreenEffectA_Overlay
{
	[System.NonSerialized]
	public static bool InEffect;

	protected override bool Effect { get { return InEffect; } set { InEffect = value; } }
}
