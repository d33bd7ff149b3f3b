/*
 * Shows the upper segment of the slow power-up gauge. Each frame it reads the static
 * PowerUpDisplaySlow.PowerUpSlowNum, hides the renderer at 15 or below and, for 16 to 30, enables
 * it with the matching texture; for example, 22 shows Mana22. Values above 30 match no branch, so
 * the renderer keeps the state and texture it had on the previous frame. SlowManaTextureLow covers
 * counts 1 to 15 in the same way.
 */
using UnityEngine;

public class SlowManaTextureHigh : MonoBehaviour {
	/// <summary>
	/// One texture per count, Mana16 for 16 through Mana30 for 30, set on the serialized public
	/// fields.
	/// </summary>
	public Texture2D Mana16;
	public Texture2D Mana17;
	public Texture2D Mana18;
	public Texture2D Mana19;
	public Texture2D Mana20;
	public Texture2D Mana21;
	public Texture2D Mana22;
	public Texture2D Mana23;
	public Texture2D Mana24;
	public Texture2D Mana25;
	public Texture2D Mana26;
	public Texture2D Mana27;
	public Texture2D Mana28;
	public Texture2D Mana29;
	public Texture2D Mana30;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// The checks are separate ifs, but their conditions are mutually exclusive, so at most one
		// branch runs each frame.
		if (PowerUpDisplaySlow.PowerUpSlowNum <= 15) {
			renderer.enabled = false;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 16) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana16;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 17) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana17;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 18) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana18;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 19) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana19;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 20) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana20;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 21) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana21;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 22) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana22;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 23) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana23;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 24) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana24;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 25) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana25;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 26) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana26;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 27) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana27;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 28) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana28;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 29) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana29;}
		// 30 is the highest count handled here.
		if (PowerUpDisplaySlow.PowerUpSlowNum == 30) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana30;}
	}
}
