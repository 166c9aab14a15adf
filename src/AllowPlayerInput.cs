/*
 * Collects typed characters each frame into a line that starts with ">" and shows it on this
 * TextMesh. When Enter is pressed, the line goes to a handler chosen by the flags: the
 * treatment-room search, the email console, or the intro's name and save-or-leave steps. Input is
 * ignored while the menu is open. In the treatment room it is also ignored until the bed sits at
 * its on-screen x and the text has finished typing.
 */
using UnityEngine;
using CoreValues;
using System.Linq;

public class AllowPlayerInput : MonoBehaviour
{
	private string message;
	bool playerFinishedInput;
	bool allowInput;
	bool finishedMessage;
	
	GameObject bed;
	
	public GameObject textInput;
	public bool inTreatmentRoom;
	public bool inEmail;
	public bool intro;
	
	private bool introNameGiven;
	private bool teoHackLevel;
	private int level;
	
	void Start () 
	{
		level = GameObject.Find("Player Stats").GetComponent<PlayerStats>().level;
		message += ">";
		// On levels listed in GET_LEVELSWITHTEOHACKCONSOLE, lowercase vowels typed in the
		// treatment room are scrambled.
		teoHackLevel = CoreValues.ValueManager.GET_LEVELSWITHTEOHACKCONSOLE.Contains(level) ? true : false;
		
		//if in treatment room, do not want user to have to wait for text to type out
		if(inTreatmentRoom == true)
		{
			finishedMessage = true;
			bed = GameObject.Find("bed");
		}
	}
	
	void Update () 
	{
		if(!CoreValues.ValueManager.MenuOpen)
		{
			// set message text to UI
			GetComponent<TextMesh>().text = message;
			
			// if message is empty, reset
			if(message.Length == 0)
			{
				// Backspace can remove the leading ">", so it is put back on the next frame.
				message += ">";
			}
			
			// if not in the treatment room, user can't enter input while text loads
			if (!finishedMessage && inTreatmentRoom)
			{
				finishedMessage = textInput.GetComponent<AutoType>().finishedMessage;
			}
			
			if (inTreatmentRoom)
			{
				if (bed.transform.position.x == bed.GetComponent<BedMovement>().onScreen && !playerFinishedInput && finishedMessage)
				{
					char c;
					//just typed a key on this update pass
					foreach (char cur in Input.inputString) 
					{
						c = teoHackLevel ? MixUpVowels(cur) : cur;
						playerEnterName(c);
					}
				}
			}
			
			if (!inTreatmentRoom && !playerFinishedInput)
			{
				char c;
				//just typed a key on this update pass
				foreach (char cur in Input.inputString) 
				{
					c = cur;
					playerEnterName(c);
				}
			}
		}
	}
	
	void playerEnterName(char c)
	{
		// In the intro, "/" is dropped rather than added to the line.
		if(intro && c == "/"[0])
		{
			return;
		}
		
		if(c == "\b"[0])
		{
			if(message.Length != 0)
			{
				message = message.Substring(0, message.Length - 1);
			}
		}	
		else if(c == "\n"[0] || (c == "\r"[0] && (!playerFinishedInput && message.Length != 0)))
		{
			// Enter is "\n", or "\r" on a non-empty line. After clearing the line, the
			// treatment-room and email handlers call Start() again to put back the ">" prompt.
			if(inTreatmentRoom)
			{
				GetComponent<GetPlayerInputRegex>().searchPlayerInput(message);
				message = string.Empty;
				Start();
			}
			
			if(inEmail)
			{
				GetComponent<EmailConsole>().searchPlayerInput(message);
				message = string.Empty;
				Start();
			}
			
			if(intro)
			{
				PlayerStats playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();	
				IntroSceneText introSceneText = GameObject.Find("BlackScreen").GetComponent<IntroSceneText>();	
				
				AutoType welcomeStop = GameObject.Find ("welcome text").GetComponent<AutoType>();
				
				if(welcomeStop.finishedMessage && !introNameGiven)
				{
					// Substring(1) drops the leading ">" so only the typed name is stored.
					playerStats.playerName = message.Substring(1, message.Length - 1);
					message = string.Empty;
					introSceneText.LoadingScreen();
					introNameGiven = true;
				}
				
				if(GameObject.Find("security question").GetComponent<AutoType>().finishedMessage && introNameGiven)
				{
					// Any line containing "save" or "leave", in any case, is accepted. "save" is
					// checked first, so a line with both counts as save.
					if(message.Substring(1, message.Length - 1).ToLower().Contains("save"))
					{
						playerStats.initialChoiceWasSave = true;
						message = string.Empty;
						introSceneText.LoadingScreen2();
					}
					else if(message.Substring(1, message.Length - 1).ToLower().Contains("leave"))
					{
						playerStats.initialChoiceWasSave = false;
						message = string.Empty;
						introSceneText.LoadingScreen2();
					}
					else if(GameObject.Find("error").GetComponent<AutoType>().message != "Input should be 'save' or 'leave' only")
					{
						// The error text is set and retyped only when it differs, so repeated
						// wrong entries do not restart its typing.
						GameObject.Find("error").GetComponent<AutoType>().message = "Input should be 'save' or 'leave' only";
						GameObject.Find("error").GetComponent<AutoType>().StartTyping();
					}
				}
			}
		}
		else
		{	
			message += c;
		}
	}
	
	char MixUpVowels(char c)
	{
		// Lowercase vowels move one step along a, e, i, o, u, and u wraps to a. For example, "hat"
		// becomes "het"; other characters pass through unchanged.
		if (c == 'a') {return 'e';}
		if (c == 'e') {return 'i';}
		if (c == 'i') {return 'o';}
		if (c == 'o') {return 'u';}
		if (c == 'u') {return 'a';}
		return c;
	}
}
