/*
 * Makes each crystal a collectible. At start it adds itself to the level's coin total; on first
 * contact it counts as collected, plays a sound, spawns a blink effect and destroys itself.
 */
using UnityEngine;

using System;



[Serializable]
public class OBJ_Crystal_Trigger : MonoBehaviour
{
  public GameObject InstantiateBlink;

  public bool OnlyAddOnceTGL;

  public OBJ_Crystal_Trigger()
    {
    }

  public virtual void Start()
    {
    // Runs once per crystal at scene start, so the total equals the number of crystals loaded.
    ActionInGameInfoSetup.TotalCoinsNumberInLevel = ActionInGameInfoSetup.TotalCoinsNumberInLevel + 1;
    OnlyAddOnceTGL = false;
    }

  public virtual void Update()
    {
    }

  public virtual void OnTriggerEnter(Collider col)
    {
    // Destroy takes effect only at the end of the frame. This flag stops a second collider in the
    // same frame from counting the crystal twice.
    if (!OnlyAddOnceTGL)
      {
      OnlyAddOnceTGL = true;
      ActionInGameInfoSetup.TotalCoinsCollectedInLevel = ActionInGameInfoSetup.TotalCoinsCollectedInLevel + 1;
      // Looks up the sound component on the object named "Main Camera". The name has to match for
      // the sound call to work.
      Action_InGameSound inGameSound = (Action_InGameSound) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
      inGameSound.SoundCrystal();
      GameObject blink = (GameObject) UnityEngine.Object.Instantiate(InstantiateBlink, transform.position, transform.rotation);
      blink.name = "FX_CrystalBlink";
      UnityEngine.Object.Destroy(gameObject);
      }
    }
}
