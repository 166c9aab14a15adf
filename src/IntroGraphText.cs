/*
 * Sets up and starts the intro graph animations. Two AutoType texts, found by object name, get
 * their messages and begin typing, and then the vector grid and both axis lines are started. Every
 * object is looked up by name, so each one must exist in the scene with the expected component.
 */
using UnityEngine;

public class IntroGraphText : MonoBehaviour {

	

	// Update is called once per frame
	void Update () {
	
	}

    void Awake() {
       

        
    }

    void startAnimations() {
        AutoType carbonateAuto = GameObject.Find("carbonate").GetComponent<AutoType>();
        AutoType graphAuto = GameObject.Find("graphText").GetComponent<AutoType>();

        carbonateAuto.message = "carbonate";
        graphAuto.message = "Look for cluster in graph " + "\n" + "if a cluster cannot be found" + "\n" + "patient is healthy and can" + "\n" + "be discharged";

        carbonateAuto.StartTyping();
        graphAuto.StartTyping();

        VectorGridBuild vectorGrid = GameObject.Find("Vector Grid").GetComponent<VectorGridBuild>();
        GraphLineLerp graphLineLerp = GameObject.Find("LineX").GetComponent<GraphLineLerp>();
        YGraphLineLerp yGraphLineLerp = GameObject.Find("LineY").GetComponent<YGraphLineLerp>();

        vectorGrid.startGrid();
        graphLineLerp.startGraph();
        yGraphLineLerp.startGraph();
    }
}
