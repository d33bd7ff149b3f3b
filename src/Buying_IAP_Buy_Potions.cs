/*
 * Trades 1000 stored coins for ten red and ten blue potions when the button is clicked, as long as
 * no pop-up message is showing and no purchase is marked in progress. With too few coins, it pops
 * the crystal prompt and plays a warning sound instead. Coins and potion stock live in
 * PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class Buying_IAP_Buy_Potions : MonoBehaviour
{
	public Buying_IAP_Buy_Potions() {}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void  OnMouseUpAsButton()
	{
		// A missing key reads as 0, so the purchase is allowed until something stores a nonzero
		// value.
		int IAPisProcessing = PlayerPrefs.GetInt("IAP_Processing");
		Action_InMenu_Seound ActSounder = (Action_InMenu_Seound) GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		if (!Buy_FreeCubes_Dismiss.MessageOn && IAPisProcessing == 0) {
			print("Buying Potions");
			BuyPotionPacks();
		}
	}

	public virtual void  BuyPotionPacks()
	{
		GameObject PopUp_Crystal = GameObject.Find("OBJ_PopUpCrystal");
		Action_InMenu_Seound ActSounder = (Action_InMenu_Seound) GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		int SysCoins = PlayerPrefs.GetInt("Coins");
		// Exactly 1000 coins is enough and leaves 0; with 999 coins the else branch runs.
		if (SysCoins >= 1000) {
			ActSounder.LevelUpFCN();
			SysCoins -= 1000;
			PlayerPrefs.SetInt("Coins",SysCoins);
			GameObject Potion_Red = GameObject.Find("OBJ_PotionRed");
			Potion_Red.animation.Play("PopAnimation");
			GameObject Potion_Blue = GameObject.Find("OBJ_PotionBlue");
			Potion_Blue.animation.Play("PopAnimation");
			int PlayerRedPotionStock = PlayerPrefs.GetInt("PlayerRedPotionStock");
			int PlayerBluePotionStock = PlayerPrefs.GetInt("PlayerBluePotionStock");
			PlayerRedPotionStock += 10;
			PlayerBluePotionStock += 10;
			PlayerPrefs.SetInt("PlayerRedPotionStock",PlayerRedPotionStock);
			PlayerPrefs.SetInt("PlayerBluePotionStock",PlayerBluePotionStock);
		} else if (SysCoins <= 1000) {
			print("Not Enough Cubes");
			PopUp_Crystal.animation.Play("PopAnimation");
			ActSounder.NeedMoreCubesFCN();
		}
	}
}
