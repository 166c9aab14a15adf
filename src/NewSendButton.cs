using UnityEngine;

public class NewSendButton : MonoBehaviour {

	public NewAllowPlayerInput playerInput;

	public void OnClick () 
	{
		// Passes the current typed text on, exactly as the Enter path would.
		string input = playerInput.GetMessage();
		playerInput.EnterMessage(input);
	}
}
