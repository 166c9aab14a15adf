/*
 * Collects typed characters into a prompt line shown in a UI Text, and passes the line to
 * NewEmailConsole on Enter when inEmail is set. Characters are read each frame from
 * Input.inputString, but only while no menu is open, the player is not in the treatment room and
 * input is not finished.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewAllowPlayerInput : MonoBehaviour
{
    string message;
    bool playerFinishedInput;
    bool allowInput, finishedMessage;
    private GameObject bed;

    public GameObject textInput;
    public bool inTreatmentRoom, inEmail, intro;
    bool introNameGiven, teoHackLevel;

    int level;

    void Awake()
    {
        level = GameObject.Find("Player Stats").GetComponent<PlayerStats>().level;
    }
    // Use this for initialization
    void Start()
    {
		message += ">";
    }

    // Update is called once per frame
    void Update()
    {
        if (!CoreValues.ValueManager.MenuOpen)
        {
            GetComponent<Text>().text = message;

            // Backspace can delete the '>' prompt; this puts it back on the next frame.
            if (message.Length == 0)
				message += ">";

            if (!inTreatmentRoom && !playerFinishedInput)
            {
                foreach (char c in Input.inputString)
                {
                    playerEnterName(c);
                }
            }
        }
    }

    /// <summary>
    /// Handles one character: '/' is ignored in the intro, backspace removes the last character,
    /// Enter submits only when inEmail is set, and anything else is appended. A '\r' also needs a
    /// non-empty message.
    /// </summary>
    void playerEnterName(char c)
    {
        if (intro && c == '/')
        {
            return;

        }
        

        if (c == "\b"[0])
        {
            if (message.Length != 0)
            {
                message = message.Substring(0, message.Length - 1);
            }
        }
        else if (c == "\n"[0] || (c == "\r"[0] && !playerFinishedInput && message.Length != 0))
        {
            if (inEmail)
            {
                EnterMessage(message);
            }
        }
        else
        {
            message += c;
        }
    }

    public string GetMessage()
    {
        return message;
    }

    /// <summary>
    /// The sent text still starts with the '&gt;' prompt; clearing and then rerunning Start leaves
    /// the line as just '&gt;'.
    /// </summary>
    public void EnterMessage(string messageToSearch)
    {
        GetComponent<NewEmailConsole>().searchPlayerInput(messageToSearch);
        message = string.Empty;
        Start();

    }
}
