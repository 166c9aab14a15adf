/*
 * Runs a false-colour scan grid that comes from the FalseColourImageGenerator on the same object.
 * One 2x2 block is the white target and one four-cell shape is the yellow target, and white or
 * yellow marker cells are painted on random cells and stepped one cell per scan towards a
 * destination. AssignTargetSquare must run before any white scan, and CheckBuildFinishedAndAssign
 * before any yellow scan, because each path reads the target those calls set. When a good scan's
 * marker arrives while the patient flag is set, the target shape is painted; a later arrival
 * clears it and sends markers to random cells.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class FalseColourImageScanning : MonoBehaviour
{
	GameObject targetSquare;
	Vector2 targetSquareCoords;
	/// <summary>
	/// The white target block: [0] is right of targetSquare, [1] is below it, [2] is below and
	/// right, and [3] is targetSquare itself. CheckNotAlreadyTargetSquare also reads it to keep the
	/// yellow shape out of the block's columns.
	/// </summary>
	GameObject[] targetCube = new GameObject[4];

	public int numOfWhiteSquaresAllowed;
	public int totalWhiteSquares;
	int currentNumberOfWhiteSquares = 0;

	public Material white;

	/// <summary>
	/// White markers on the grid. MoveSquares overwrites each entry with the cell it moved to, so
	/// the count only grows through CreateNewSquare and is only emptied by ResetSquares.
	/// </summary>
	List<GameObject> whiteSquares = new List<GameObject>();

	FalseColourImageGenerator FSCGen;

	/// <summary>
	/// Set by ColourFinalShape and cleared by undoColourShape and ResetSquares; MoveSquares checks
	/// it to decide between painting the block and clearing it.
	/// </summary>
	bool colouredFinalShapeWhite;
	/// <summary>
	/// Written by each white GoodScan; a marker reaching targetSquare paints the block only while
	/// this is true.
	/// </summary>
	bool patientHasCondition;

	public RandomStateAssignFSC randomState;

	/// <summary>
	/// Set through SetShapeBool. True gives a vertical line of four cells going down; false gives a
	/// zigzag going left, down, left.
	/// </summary>
	bool shapeHIV;
	public bool allowSquareMovement;

	bool colouredFinalShapeYellow;
	bool patientHasHIV;

	public CurrentPatient currentPatient;
	GameObject targetSquareHIV;

	/// <summary>
	/// The yellow shape. A candidate is accepted only after CheckTargetSquaresForShape fills this
	/// array and returns true, so the array holds the accepted shape once ChooseNewTargetSquare
	/// finishes.
	/// </summary>
	GameObject[] potentialSquares = new GameObject[4];

	
	int currentNumberOfYellowSquares = 0;
	public int totalYellowSquares;
	public int numOfYellowSquaresAllowed;

	public Material yellow;

	List<GameObject> YellowSquares = new List<GameObject>();

	public RandomStateAssignFSC random;

	public int randomNumberForHIVTreatment;

	float squareHeightWidth;

	List<GameObject> allSquares;

	Vector2 startPosition;

	void Start ()
	{
		FSCGen = GetComponent<FalseColourImageGenerator> ();

		// Integer Random.Range excludes its maximum, hence the +1: a totalWhiteSquares of 3 gives
		// a cap of 1, 2 or 3. ResetSquares calls Start again, so each reset re-rolls both caps.
		numOfWhiteSquaresAllowed = Random.Range (1, totalWhiteSquares + 1);

		numOfYellowSquaresAllowed = Random.Range(1, totalYellowSquares + 1);
	}

	public void AssignTargetSquare()
	{
		// The filter below treats these as the last column and the bottom row, so the chosen cell
		// has a neighbour to its right and one below for the block. For example, 5 cells per row
		// at width 0.3 give maxX 1.2, and only cells with x under 1.05 remain.
		var maxX = (FSCGen.squaresPerRow - 1) * FSCGen.squareWidthAndHeight;
		var minY = (FSCGen.numberOfRows - 1) * FSCGen.squareWidthAndHeight * -1;

		List<GameObject> allPotentialTargets = new List<GameObject>();

		// Half a square of margin, as positions carry float drift.
		allPotentialTargets.AddRange(FSCGen.allSquares.Where(x => x.transform.localPosition.x < maxX - FSCGen.squareWidthAndHeight / 2 && x.transform.localPosition.y > minY + FSCGen.squareWidthAndHeight / 2));

		// The grid needs at least two rows and two columns; otherwise the list is empty and
		// indexing it throws.
		targetSquare = allPotentialTargets[Random.Range(0, allPotentialTargets.Count)];

		AssignOtherTargetSquares ();                   
	}

	/// <summary>
	/// The addWhite flag selects the white list, cap and target; false does the same for yellow
	/// with targetSquareHIV. Candidates leave out cells whose shared material is either marker
	/// asset, and they leave out the current target cell.
	/// </summary>
	public void CreateNewSquare(bool addWhite)
	{	
		if (addWhite)
		{
			if (currentNumberOfWhiteSquares < numOfWhiteSquaresAllowed)
			{
				List<GameObject> possibleSquares = new List<GameObject>();

				possibleSquares.AddRange(FSCGen.allSquares.Where(x => x.GetComponent<MeshRenderer>().sharedMaterial != white && 
				                                                 x.transform != targetSquare.transform && 
				                                                 x.GetComponent<MeshRenderer>().sharedMaterial != yellow));

				var newSquare = possibleSquares[Random.Range(0, possibleSquares.Count)];

				newSquare.GetComponent<MeshRenderer>().material = white;

				currentNumberOfWhiteSquares++;

				whiteSquares.Add(newSquare);
			}               
		}

		if (!addWhite)
		{
			if (currentNumberOfYellowSquares < numOfYellowSquaresAllowed)
			{
				List<GameObject> possibleSquares = new List<GameObject>();

				possibleSquares.AddRange(FSCGen.allSquares.Where(x => x.GetComponent<MeshRenderer>().sharedMaterial != yellow && 
				                                                 x.transform != targetSquareHIV.transform && 
				                                                 x.GetComponent<MeshRenderer>().sharedMaterial != white));

				var newSquare = possibleSquares[Random.Range(0, possibleSquares.Count)];

				newSquare.GetComponent<MeshRenderer>().material = yellow;

				currentNumberOfYellowSquares++;

				YellowSquares.Add(newSquare);
			}            
		}
	}

	/// <summary>
	/// For white markers, patientHas also picks the destination: targetSquare when true, otherwise
	/// a random cell. Yellow markers always head for targetSquareHIV, and patientHasHIV alone
	/// decides whether the shape appears.
	/// </summary>
	public void GoodScan(bool patientHas, bool white)
	{
		List<GameObject> allPotentialTargetSquares = new List<GameObject>();

		GameObject target;
		target = white ? targetSquare : targetSquareHIV;

		allPotentialTargetSquares.AddRange(FSCGen.allSquares);
				                                                 

		GameObject desiredDestinationSquare = allPotentialTargetSquares[Random.Range(0, allPotentialTargetSquares.Count)];
		if (white)
		{
			CreateNewSquare(true);

			patientHasCondition = patientHas ? true : false;

			GameObject destinationSquare = patientHas ? targetSquare : desiredDestinationSquare;
			MoveSquares(destinationSquare, true, whiteSquares, true);
		}
		else
		{
			CreateNewSquare(false);

			patientHasHIV = patientHas ? true : false;

			GameObject destinationSquareHIV = targetSquareHIV;
			MoveSquares(destinationSquareHIV, true, YellowSquares, false);
		}

	}

	/// <summary>
	/// This path is always white with goodScan false, so markers reaching the random cell never
	/// paint or clear the block and just keep stepping.
	/// </summary>
	public void BadScan()
	{
		CreateNewSquare(true);

		MoveSquares(FSCGen.allSquares[Random.Range(0, FSCGen.allSquares.Count)], false, whiteSquares, true);
	}

	/// <summary>
	/// Each coloured square in squareList moves one grid step towards destinationSquare; its
	/// replacement takes its place in the list.
	/// </summary>
	public void MoveSquares(GameObject destinationSquare, bool goodScan, List<GameObject> squareList, bool whiteSquares)
	{
		// Once set, this stays true for the rest of the loop: this marker and every later one
		// jumps to a random cell instead of a neighbour.
		bool alreadyColouredFinalSquare = false;

		for (int i = 0; i < squareList.Count; i++)
		{
			GameObject  currentSquare = squareList[i];

			// Besides detecting arrival, these flags steer the step below: a shared y forces a
			// horizontal move, and a shared x forces a vertical one.
			bool horizontalMatch = currentSquare.transform.localPosition.x == destinationSquare.transform.localPosition.x ? true : false; 
			bool verticalMatch = currentSquare.transform.localPosition.y == destinationSquare.transform.localPosition.y ? true : false; 

			if (horizontalMatch && verticalMatch)
			{
				if (goodScan)
				{
					if (whiteSquares)
					{
						if (!colouredFinalShapeWhite && patientHasCondition)
						{
							ColourFinalShape(targetCube, white, true);
							// Returning here leaves this marker and every later one in the list
							// unmoved for this scan.
							return;
						}

						if (colouredFinalShapeWhite)
						{	
							undoColourShape(targetCube, true);

							destinationSquare = FSCGen.allSquares[Random.Range(0, FSCGen.allSquares.Count)];

							alreadyColouredFinalSquare = true;
						}
					}

					else
					{
						if (!colouredFinalShapeYellow && patientHasHIV)
						{
							ColourFinalShape(potentialSquares, yellow, false);
							return;
						}

						if (colouredFinalShapeYellow)
						{
							undoColourShape(potentialSquares, false);

							destinationSquare = FSCGen.allSquares[Random.Range(0, FSCGen.allSquares.Count)];

							alreadyColouredFinalSquare = true;
						}
					}
				}
			}

			// Random.Range(1,3) yields 1 or 2, so a marker that shares neither axis with the
			// destination picks an axis at random. At the destination both flags are true, so the
			// horizontal branch runs, and the sign helper returns -1 on a tie, so the marker steps
			// left.
			int newDirection = !verticalMatch && !horizontalMatch ? Random.Range(1,3) : 0 ; // 1 = horizontal, 2 = vertical
			
			if (newDirection == 1 || verticalMatch) //move horizontal
			{
				// With width 0.3, a marker at x 0.3 and a destination at x 0.9, the sign is +1 and
				// aim is 0.6, so the lookup finds the neighbour one column right. At the grid edge
				// no cell matches, and the lookup returns the marker itself. That cell is
				// repainted with the marker colour after being recoloured, so the marker stays
				// put.
				float aim = (PositiveOrNegativeChangeX(currentSquare.transform, destinationSquare.transform) * FSCGen.squareWidthAndHeight) + currentSquare.transform.localPosition.x;
			
				currentSquare.GetComponent<MeshRenderer>().material = FSCGen.cubeColours[Random.Range(0, FSCGen.cubeColours.Length)];

				GameObject replacementSquare = !alreadyColouredFinalSquare ? FindHorizontalAdjacentSquare(currentSquare, aim) : FSCGen.allSquares[Random.Range(0, FSCGen.allSquares.Count)];

				replacementSquare.GetComponent<MeshRenderer>().material = whiteSquares ? white : yellow;

				squareList[i] = replacementSquare;
			}

			else if (newDirection == 2 || horizontalMatch) //move vertical
			{
				float aim = (PositiveOrNegativeChangeY(currentSquare.transform, destinationSquare.transform) * FSCGen.squareWidthAndHeight) + currentSquare.transform.localPosition.y;

				currentSquare.GetComponent<MeshRenderer>().material = FSCGen.cubeColours[Random.Range(0, FSCGen.cubeColours.Length)];

				GameObject replacementSquare = !alreadyColouredFinalSquare ? FindVerticalAdjacentSquare(currentSquare, aim) : FSCGen.allSquares[Random.Range(0, FSCGen.allSquares.Count)];

				replacementSquare.GetComponent<MeshRenderer>().material = whiteSquares ? white : yellow;

				squareList[i] = replacementSquare;
			}
		}
	}

	/// <summary>
	/// Both x values are rounded to a tenth. The result is +1 when the destination is further right
	/// and -1 otherwise, including ties; for example, 0.61 and 0.58 both round to 0.6 and give -1.
	/// </summary>
	float PositiveOrNegativeChangeX(Transform currentSquare, Transform destinationSquare)
	{
		Vector2 currentSquarePosition = new Vector2(currentSquare.localPosition.x, currentSquare.localPosition.y);

		return Mathf.Round(destinationSquare.localPosition.x * 10) / 10 > Mathf.Round(currentSquarePosition.x * 10) / 10 ? 1 : -1;
	}

	float PositiveOrNegativeChangeY(Transform currentSquare, Transform destinationSquare)
	{
		Vector2 currentSquarePosition = new Vector2(currentSquare.localPosition.x, currentSquare.localPosition.y);

		return Mathf.Round(destinationSquare.localPosition.y * 10) / 10 > Mathf.Round(currentSquarePosition.y * 10) / 10 ? 1 : -1;
	}

	void AssignOtherTargetSquares()
	{
		// This relies on AssignTargetSquare excluding the last column and bottom row; otherwise a
		// lookup returns its starting cell and the block holds repeated cells.
		targetCube[0] = FindHorizontalAdjacentSquare(targetSquare, targetSquare.transform.localPosition.x + FSCGen.squareWidthAndHeight); //next square along
		targetCube[1] = FindVerticalAdjacentSquare(targetSquare, targetSquare.transform.localPosition.y - FSCGen.squareWidthAndHeight); //square below
		targetCube[2] = FindHorizontalAdjacentSquare(targetCube[1], targetCube[1].transform.localPosition.x + FSCGen.squareWidthAndHeight); //next square along from square below
		targetCube[3] = targetSquare;

	}

	/// <summary>
	/// Returns the first cell whose x, rounded to a tenth, equals the rounded adjustment and whose
	/// rounded y equals initialSquare's. With no match it returns initialSquare, which callers
	/// treat as staying in place.
	/// </summary>
	GameObject FindHorizontalAdjacentSquare(GameObject initialSquare, float adjustment)
	{
		foreach (GameObject square in FSCGen.allSquares)
		{
			if (Mathf.Round(square.transform.localPosition.x * 10) / 10 == Mathf.Round(adjustment * 10) / 10 && Mathf.Round(square.transform.localPosition.y * 10) / 10 == Mathf.Round(initialSquare.transform.localPosition.y * 10) / 10)
			{
				return square;
			}
		}

		return initialSquare;
	}

	GameObject FindVerticalAdjacentSquare(GameObject initialSquare, float adjustment)
	{
		foreach (GameObject square in FSCGen.allSquares)
		{
			if (Mathf.Round(square.transform.localPosition.y * 10) / 10 == Mathf.Round(adjustment * 10) / 10 && Mathf.Round(square.transform.localPosition.x * 10) / 10 == Mathf.Round(initialSquare.transform.localPosition.x * 10) / 10)
			{
				return square;
			}
		}

		return initialSquare;
	}

	/// <summary>
	/// Paints every cell in the array and sets the matching flag, which MoveSquares reads at the
	/// next arrival.
	/// </summary>
	void ColourFinalShape(GameObject[] targetSquares, Material materialColour, bool isWhite)
	{
		foreach (GameObject square in targetSquares)
		{
			square.GetComponent<MeshRenderer>().material = materialColour;
		}

		if (isWhite)
		{
			colouredFinalShapeWhite = true;
		}

		else
		{
			colouredFinalShapeYellow = true;
		}
	}

	/// <summary>
	/// Gives each cell a random grid colour so the shape blends back in, then clears the flag.
	/// </summary>
	void undoColourShape(GameObject[] targetSquares, bool isWhite)
	{
		foreach (GameObject square in targetSquares)
		{
			square.GetComponent<MeshRenderer>().material = FSCGen.cubeColours [Random.Range (0, FSCGen.cubeColours.Length)];
		}

		if (isWhite)
		{
			colouredFinalShapeWhite = false;
		}

		else
		{
			colouredFinalShapeYellow = false;
		}
	}

	/// <summary>
	/// Filters candidates by shapeHIV, picks one at random and recurses with a fresh draw until
	/// CheckNotAlreadyTargetSquare accepts one. The check reads targetCube, so AssignTargetSquare
	/// must have run first.
	/// </summary>
	void ChooseNewTargetSquare()
	{
		var maxX = (FSCGen.squaresPerRow - 1) * FSCGen.squareWidthAndHeight;
	    var minY = (FSCGen.numberOfRows - 1) * FSCGen.squareWidthAndHeight * -1;

		List<GameObject> allPotentialTargetSquares = new List<GameObject>();

		if (shapeHIV)
		{
			allPotentialTargetSquares.AddRange(FSCGen.allSquares.Where(x => x.transform.localPosition.x < maxX - FSCGen.squareWidthAndHeight / 2 && x.transform.localPosition.y > -0.45f));
		}

		else
		{
			allPotentialTargetSquares.AddRange(FSCGen.allSquares.Where(x => x.transform.localPosition.x > 0.15f && x.transform.localPosition.y > minY + FSCGen.squareWidthAndHeight / 2));
		}
		                                                                                                            

		targetSquareHIV = allPotentialTargetSquares[Random.Range(0, allPotentialTargetSquares.Count)];

		if (!CheckNotAlreadyTargetSquare(targetSquareHIV))
			ChooseNewTargetSquare();
	}

	/// <summary>
	/// A candidate is rejected when its x equals any block cell's x, so the yellow shape cannot
	/// start in either of the block's two columns; the rest of the shape is then checked.
	/// </summary>
	bool CheckNotAlreadyTargetSquare(GameObject newTargetSquare) 
	{
		foreach (GameObject targetCubeItem in targetCube) 
		{
			if (newTargetSquare.transform.localPosition.x == targetCubeItem.transform.localPosition.x)
				return false;
		}

		if (shapeHIV)
		{
			return CheckTargetSquaresForShape(newTargetSquare, true);
		}

		
		if (!shapeHIV)
		{	
			return CheckTargetSquaresForShape(newTargetSquare, false);
		}

		return true;
	}

	/// <summary>
	/// Fills potentialSquares with the candidate and three lookups, forming either a line going
	/// down or a zigzag going left, down, left. The result is rejected if any of the four shares an
	/// x with any block cell.
	/// </summary>
	bool CheckTargetSquaresForShape(GameObject newTargetSquare, bool isStraightLine)
	{
		if (isStraightLine)
		{
			potentialSquares[0] = newTargetSquare;

			potentialSquares[1] = FindVerticalAdjacentSquare(potentialSquares[0], potentialSquares[0].transform.localPosition.y - FSCGen.squareWidthAndHeight);
			
			potentialSquares[2] = FindVerticalAdjacentSquare(potentialSquares[1], potentialSquares[1].transform.localPosition.y -  FSCGen.squareWidthAndHeight);
			
			potentialSquares[3] = FindVerticalAdjacentSquare(potentialSquares[2], potentialSquares[2].transform.localPosition.y -  FSCGen.squareWidthAndHeight);

			foreach (GameObject targetCubeItem in targetCube) 
			{
				for (int j = 0; j < 4; j++)
				{
					if (potentialSquares[j].transform.localPosition.x == targetCubeItem.transform.localPosition.x)
						return false;
				}
			}
			return true;
		}
		
		if (!isStraightLine) 
		{
			potentialSquares[0] = newTargetSquare;
			
			potentialSquares[1] = FindHorizontalAdjacentSquare(potentialSquares[0], potentialSquares[0].transform.localPosition.x - FSCGen.squareWidthAndHeight);
			
			potentialSquares[2] = FindVerticalAdjacentSquare(potentialSquares[1], potentialSquares[1].transform.localPosition.y -  FSCGen.squareWidthAndHeight);
			
			potentialSquares[3] = FindHorizontalAdjacentSquare(potentialSquares[2], potentialSquares[2].transform.localPosition.x -  FSCGen.squareWidthAndHeight);

			foreach (GameObject targetCubeItem in targetCube) 
			{
				for (int j = 0; j < 4; j++)
				{
					if (potentialSquares[j].transform.localPosition.x == targetCubeItem.transform.localPosition.x)
						return false;
				}
			}

			return true;
		}
		return true;
	}
	
	/// <summary>
	/// Unity's object-to-bool test skips the reset until AssignTargetSquare has set targetSquare.
	/// targetSquareHIV and potentialSquares are not touched here; only CheckBuildFinishedAndAssign
	/// picks a new yellow target.
	/// </summary>
	public void ResetSquares()
	{
		if (targetSquare) {
			foreach (GameObject square in FSCGen.allSquares)
			{
				square.GetComponent<MeshRenderer>().material = FSCGen.cubeColours[Random.Range(0, FSCGen.cubeColours.Length)];
			}
			// The coloured squares and shapes of the last patient are forgotten.
			whiteSquares.Clear();
			YellowSquares.Clear();
			currentNumberOfWhiteSquares = currentNumberOfYellowSquares = 0;
			colouredFinalShapeWhite = colouredFinalShapeYellow = false;
			Start();
			AssignTargetSquare();
			random.Start();
		}
	}

	public void CheckBuildFinishedAndAssign()
	{
		ChooseNewTargetSquare();
	}

	/// <summary>
	/// Takes effect at the next ChooseNewTargetSquare, which reads it for both the candidate filter
	/// and the shape check.
	/// </summary>
	public void SetShapeBool(bool value)
	{
		shapeHIV = value;
	}
}
