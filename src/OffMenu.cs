using UnityEngine;

public class OffMenu : MonoBehaviour {

    public GameObject UI;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // A left click hides the UI and space shows it again; both are checked every frame.
        if (Input.GetMouseButtonDown(0))
        {
            UI.SetActive(false);
        }
        if (Input.GetKeyDown("space"))
        {
            UI.SetActive(true);
        }
	}
}
