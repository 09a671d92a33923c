/*
 * Builds a grid of sprites in which one cell holds a different picture. It picks one of ten
 * arrays, using element 0 for the common sprite and element 1 for the odd one. FSpriteClick calls
 * DestroyGameObjects after each pick, and that call clears the grid, spawns a new one and may grow
 * it. Once time runs out, Update resets the growth state and only clears the grid.
 */
using UnityEngine;
using System.Collections;

public class FSpawner : MonoBehaviour
{
	public Vector3							position;
	public GameObject[] 					character1;
	public GameObject[] 					character2;
	public GameObject[] 					character3;
	public GameObject[] 					character4;
	public GameObject[] 					character5;
	public GameObject[] 					character6;
	public GameObject[] 					character7;
	public GameObject[] 					character8;
	public GameObject[] 					character9;
	public GameObject[] 					character10;
	/// <summary>
	/// Set in Awake: the engine allows no Screen query while the object is created.
	/// </summary>
	private float 							offset;
	private float 							spriteWidth;
	private float 							spriteHeight;
	private static bool						addColumn ;
	private static int						inrow = 1;
	private int 							noOfRows = 2;
	private int 							noOfColumns = 2;
	/// <summary>
	/// Sixteen slots fit the largest grid, 4 by 4.
	/// </summary>
	private GameObject[]					sprites = new GameObject[16];
	private float 							screenCenterX;
	private float 							screenCenterY;
	private GameObject[]					character = new GameObject[2];
	public ArrayList						charList = new ArrayList();
	void Start ()
	{

	}
	void Awake()
	{
		position = new Vector3(0,0,0);
		offset = CCAppController.getMWidth(10);
		spriteWidth = CCAppController.getMWidth(84.5f);
		spriteHeight = CCAppController.getMHeight(102.5f);
		// This is integer division, so a width of 1081 gives 540.
		screenCenterX = Screen.width / 2;
		screenCenterY = Screen.height / 2;
		CCAppController.Ftimeover = false;
		CCAppController.Fscore = 0;
		FSpriteClick.isClicked = false;
		charList.Add(character1);
		charList.Add(character2);
		charList.Add(character3);
		charList.Add(character4);
		charList.Add(character5);
		charList.Add(character6);
		charList.Add(character7);
		charList.Add(character8);
		charList.Add(character9);
		charList.Add(character10);
		SpawnGameObjects();
	}
	/*Function used to SPAWN game objects*/
	private void SpawnGameObjects()
	{
		// Random.Range with ints leaves out the maximum, so the index is 0 to 9, one for each of
		// the ten arrays.
		int characterIndex = UnityEngine.Random.Range(0,10);
		character = (GameObject[]) charList[characterIndex];
		// Cells sit 2 × spriteWidth apart and start (columns − 1) × spriteWidth left of centre, so
		// three columns land at centre − 2w, centre and centre + 2w. Rows are placed the same way,
		// starting above centre and moving down.
		float xPos = screenCenterX - ((noOfColumns - 1) * spriteWidth);
		float yPos = screenCenterY + ((noOfRows - 1) * spriteHeight);
		int counter = 0;
		// The one cell whose counter equals oddCell gets character[1], the odd picture.
		int oddCell = UnityEngine.Random.Range(0,noOfRows * noOfColumns); 
		for (int i = 0; i < noOfRows; i++)
		{
			for(int j = 0; j < noOfColumns; j++)
			{
				// The z of 10 is the distance from the camera used to turn the screen point into a
				// world point.
				position = Camera.main.ScreenToWorldPoint(new Vector3(xPos,yPos,10));
				if(oddCell == counter)
				{
				sprites[counter] = Instantiate(character[1], position,Quaternion.identity);
				}
				else
				{
				sprites[counter] = Instantiate(character[0], position,Quaternion.identity);
				}
				xPos = xPos + (spriteWidth * 2);
				counter++;
			}
			yPos = yPos - (spriteHeight * 2 );
			xPos = screenCenterX - ((noOfColumns - 1) * spriteWidth);
		}
	}

	public void DestroyGameObjects()
	{
		// All 16 slots are checked, and empty ones are skipped.
		for( int i = 0; i < sprites.Length; i++)
		{
			if(sprites[i] != null)
			{
				Destroy(sprites[i]);
			}
		}
		// SpawnGameObjects runs before increaseSprites, so a new size takes effect only on the
		// following round.
		if(!CCAppController.Ftimeover)
		{
			SpawnGameObjects();
			increaseSprites();
		}
	}
	/// <summary>
	/// The grid grows on every second call, adding first a row and then a column. Starting from
	/// inrow 1 at 2×2, the first call gives 3 rows × 2 columns, the third gives 3×3, then 4×3, then
	/// 4×4. inrow and addColumn are static and keep their values across scene loads.
	/// </summary>
	void increaseSprites()
	{
			inrow ++;
			if(inrow ==2)
			{
			inrow = 0;
			if (addColumn == true) {
			if (noOfColumns < 4) {
				noOfColumns++;
				} 
			addColumn = false;
			} else {
			if (noOfRows < 4) {
				noOfRows++;
				}
			addColumn = true;
			}
	  }
	}


	// Update is called once per frame
	void Update ()
	{
		// This runs every frame while Ftimeover is set. Resetting the static growth state lets the
		// next game start from the same pattern.
		if (CCAppController.Ftimeover) {
			 
		    inrow = 1;
			addColumn = false;
			DestroyGameObjects();
			}
	}
}
