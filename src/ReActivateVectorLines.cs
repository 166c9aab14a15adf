using UnityEngine;
using Vectrosity;

/**Redraws vector lines on a container if a child in the container is deactive on start*/
public class ReActivateVectorLines : MonoBehaviour {
	void Start () {
	}
	
	void Update () {
	}

	/// <summary>
	/// Reruns Start on each line script present. Each rerun creates a fresh VectorLine from the
	/// current positions.
	/// </summary>
	public void ReActivateVectors(){
		if (GetComponent<VectrosityTests> ()) {
			GetComponent<VectrosityTests>().Start();
		}

		if (GetComponent<PulseLine> ()) {
			GetComponent<PulseLine>().Start();
		}

		if (GetComponent<DrawLine> ()) {
			GetComponent<DrawLine>().Start();
		}
	}
}
