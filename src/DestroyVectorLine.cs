/*
 * Destroys the vector line held by each of three line components on this object, skipping any
 * component that is not attached. Nothing runs until destroyLines is called.
 */
using UnityEngine;
using Vectrosity;

public class DestroyVectorLine : MonoBehaviour {
	
	private VectorLine pulseLine;
	private VectorLine drawLine;
	private VectorLine vectrosityLine;
	
	void Awake () {}
	
	// Update is called once per frame
	void Update () {}
	
	 public void destroyLines () {
		
		if(GetComponent<VectrosityTests>())
		{
			vectrosityLine = GetComponent<VectrosityTests>().myLine;
			VectorLine.Destroy(ref vectrosityLine); 
			
		}
		if(GetComponent<PulseLine>())
		{
			pulseLine = GetComponent<PulseLine>().myLine;
			VectorLine.Destroy(ref pulseLine); 
			
		}
		if(GetComponent<DrawLine>())
		{
			drawLine = GetComponent<DrawLine>().myLine;
			VectorLine.Destroy(ref drawLine); 
		}
	
	}
}
