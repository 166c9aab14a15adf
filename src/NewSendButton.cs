/*
 * On click, submits the input component's own current message through EnterMessage.
 */
using UnityEngine;

public class NewSendButton : MonoBehaviour {

	public NewAllowPlayerInput playerInput;

	public void OnClick () 
	{
		playerInput.EnterMessage(playerInput.GetMessage());
	}
}
