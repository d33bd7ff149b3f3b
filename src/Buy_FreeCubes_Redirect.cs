/*
 * Handles a click on a store pop-up button. When the shared pop-up flag is on, it hides the
 * message board and clears the flag for the rate, Facebook and Twitter message types.
 */
using System;
using UnityEngine;

[Serializable]
public class Buy_FreeCubes_Redirect : MonoBehaviour
{
	public Buy_FreeCubes_Redirect() {}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void  OnMouseDown()
	{
		// Clicks do nothing unless a message is showing. Any other message type leaves the flag
		// set and the board visible.
		if (Buy_FreeCubes_Dismiss.MessageOn) {
			Buy_FreeCubes_MessageBoard MessageBoard = (Buy_FreeCubes_MessageBoard) GameObject.Find("OBJ_PopUpMessage_Store").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
			if (Buy_FreeCubes_Dismiss.MessageType == "RateUs") {
				print("Go To Rate Us");
				StartCoroutine(MessageBoard.RendererDisable());
				Buy_FreeCubes_Dismiss.MessageOn = false;
			}
			if (Buy_FreeCubes_Dismiss.MessageType == "Facebook") {
				print("Go To Facebook");
				StartCoroutine(MessageBoard.RendererDisable());
				Buy_FreeCubes_Dismiss.MessageOn = false;
			}
			if (Buy_FreeCubes_Dismiss.MessageType == "Twitter") {
				print("Go To Twitter");
				StartCoroutine(MessageBoard.RendererDisable());
				Buy_FreeCubes_Dismiss.MessageOn = false;
			}
		}
	}
}
