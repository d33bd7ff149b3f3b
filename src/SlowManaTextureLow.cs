/*
 * Shows the lower segment of the slow power-up gauge. Each frame it reads
 * PowerUpDisplaySlow.PowerUpSlowNum, hides the renderer at 0 or below and, for 1 to 15, enables it
 * with the matching texture; for example, 7 shows Mana07. Counts above 15 match no branch, so the
 * renderer keeps whatever it last showed, such as Mana15 after a step from 15 to 16, while
 * SlowManaTextureHigh draws the upper segment.
 */
using UnityEngine;

public class SlowManaTextureLow : MonoBehaviour {
	/// <summary>
	/// One texture per count, Mana01 for 1 through Mana15 for 15, set on the serialized public
	/// fields.
	/// </summary>
	public Texture2D Mana01;
	public Texture2D Mana02;
	public Texture2D Mana03;
	public Texture2D Mana04;
	public Texture2D Mana05;
	public Texture2D Mana06;
	public Texture2D Mana07;
	public Texture2D Mana08;
	public Texture2D Mana09;
	public Texture2D Mana10;
	public Texture2D Mana11;
	public Texture2D Mana12;
	public Texture2D Mana13;
	public Texture2D Mana14;
	public Texture2D Mana15;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// The checks are separate ifs, but their conditions are mutually exclusive, so at most one
		// branch runs each frame.
		if (PowerUpDisplaySlow.PowerUpSlowNum <= 0) {
			renderer.enabled = false;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 1) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana01;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 2) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana02;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 3) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana03;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 4) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana04;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 5) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana05;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 6) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana06;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 7) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana07;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 8) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana08;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 9) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana09;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 10) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana10;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 11) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana11;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 12) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana12;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 13) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana13;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 14) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana14;}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 15) {
			renderer.enabled = true;
			renderer.material.mainTexture = Mana15;}
		}
}
