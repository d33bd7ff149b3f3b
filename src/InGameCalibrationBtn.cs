/*
 * Ends an in-progress calibration when the player taps or clicks a tagged object. On each
 * left-button press, Update casts a ray from the main camera through the mouse position. A hit on
 * an object tagged TargetObjTag calls CalibrateFilterFCN, which checks game state, picks a tweak
 * value from the calibration code and starts InGameCalibration.EndCalibrating.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class InGameCalibrationBtn : MonoBehaviour
{
    public string TargetObjTag;

    public InGameCalibrationBtn()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit = new RaycastHit();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Only colliders within 100 units count.
            if (Physics.Raycast(ray, out hit, 100f))
            {
                var other = hit.collider.gameObject;
                if ((other.tag == TargetObjTag))
                    CalibrateFilterFCN();
            }

        }

    }

    public virtual void CalibrateFilterFCN()
    {
        if (!ActionInGameInfoSetup.TouchDelayBtn && !InGameBtn_Pause.GamePaused && !InGameFinishedTrigger.GameFinished && InGameCalibration.CalibrationOK && InGameCalibration.InCalibrating && ActionInGameInfoSetup.SYSEndingLoading)
        {
            // Codes 1 to 4 map to tweak 1 and code 5 maps to tweak 5; any other code leaves the
            // tweak unchanged.
            if ((InGameCalibration.CalibrationCode == 1 || InGameCalibration.CalibrationCode == 2 || InGameCalibration.CalibrationCode == 3 || InGameCalibration.CalibrationCode == 4))
                InGameCalibration.CalibrationTweak = 1;
            if ((InGameCalibration.CalibrationCode == 5))
                InGameCalibration.CalibrationTweak = 5;
            var calibration = (InGameCalibration)FindObjectOfType(typeof(InGameCalibration));
            StartCoroutine(calibration.EndCalibrating());
        }
    }

    public virtual void Main()
    {
    }
}
