/*
 * Each frame, this restacks a column of text objects below an anchor. Every item keeps its x and z
 * but gets a y one gap below the item before it, and the first item goes below the anchor.
 */
using UnityEngine;

public class AlignTextBoxesDynamic : MonoBehaviour {

	public GameObject anchor;

	public GameObject[] itemsToChangeInOrder;

	public float padding;

	private int newLines;

	public float newLineConstant = 0.06f; 
	
	void Update () 
	{
		CalculateTipBoundsAndMove();
	}

	public void CalculateTipBoundsAndMove()
	{
		Bounds anchorBounds = anchor.GetComponent<TextMesh>().renderer.bounds;
		
		for(int i = 0; i < itemsToChangeInOrder.Length; i++)
		{
			float x = itemsToChangeInOrder[i].transform.localPosition.x;
			float z = itemsToChangeInOrder[i].transform.localPosition.z;
			
			float previousY = 0f;
			float previousScale = 0f;
			
			if(i == 0)
			{
				previousY = anchor.transform.localPosition.y;
				previousScale = anchor.transform.localScale.y;
				newLines = anchor.GetComponent<InsertLineBreak>().newLineCounter;
			}
			else
			{
				previousY = itemsToChangeInOrder[(i-1)].transform.localPosition.y;
				previousScale = itemsToChangeInOrder[(i-1)].transform.localScale.y;
				newLines = itemsToChangeInOrder[(i-1)].GetComponent<InsertLineBreak>().newLineCounter;
			}
			
			// The gap is padding plus the previous text's half height plus its line-break count
			// times newLineConstant, all scaled by the previous y scale. For example, previous y
			// 1, padding 0.1, extents 0.2, two breaks, constant 0.06 and scale 1 give y 0.58.
			float y = previousY - (padding + anchorBounds.extents.y+(newLines*newLineConstant))*previousScale;
			
			itemsToChangeInOrder[i].transform.localPosition = new Vector3 (x, y, z);
			anchorBounds = itemsToChangeInOrder[i].GetComponent<TextMesh>().renderer.bounds;
		}
	}
}
