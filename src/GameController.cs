/*
 * Runs a sum-to-ten sliding puzzle on a grid of 5 rows and 4 columns. Start builds the holders and
 * boxes, and initialize sets the mode's limits before setNumber deals the numbers and special
 * cells. A swipe is read by OnMouseDown and OnMouseUp and passed to MovesTheBoxes, which shifts
 * number boxes through MoveBox and then runs the tunnel, spring and bomb handlers on special cells
 * that now hold a box. Two numbers that meet and sum to ten start the CompleteBox coroutine, which
 * locks dragging while it animates and then raises completedCount. Update draws the timer or move
 * count and, at five matches, shows the end panel and saves the completion count to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class GameController : MonoBehaviour {

	//------------------------------------------------------
	public UILabel timer;
	public GameObject[] boxes;
	public Transform[] carts;
	public ParticleSystem starPrefab;
	public int score;
	public bool canDrag;
	public bool countTime;
	public bool isCalculating;
	public List<string> test;
	public Transform bombPrefab;
	public Transform springPrefab;
	public GameObject BoxSample;
	public GameObject Num;
	public GameObject BoxHolderSample;
	public GameObject formula;
	public GameObject MatchPair;
	public GameObject female;
	public GameObject male;
	public GameObject Endfemale;
	public GameObject Endmale;
	public GameObject BG;
	public GameObject TutPage;
	public RuntimeAnimatorController bombAnimatorController;
	public RuntimeAnimatorController springAnimatorController;
	public GameObject endPanel;
	public GameObject endGameLine;
	public GameObject NoMoveLeft;

	private bool isMouseButtonDown;
	private bool validInput;
	private float offset_x;
	private float offset_y;
	private Transform topics;
	private float timeRemain;
	private float timeMax;
	private float timeUsed;
	/// <summary>
	/// Only Mode2 lowers this, once per accepted swipe; when it is at or below zero, Update shows
	/// NoMoveLeft.
	/// </summary>
	public int moveRemain;
	private int cartNumber;
	private int[,] tunnelCoordinate;
	/// <summary>
	/// Number of pairs matched. At five the game ends, and Update then raises it to six so the end
	/// panel is shown only once.
	/// </summary>
	private int completedCount;
	/// <summary>
	/// Count of finished games, kept in step with the GameCompleted key in PlayerPrefs; a value of
	/// zero or less shows the tutorial page at start.
	/// </summary>
	public static int GameCompleted;
	private bool isCalculatingComboFinished;
	private GameObject bombBox;
	private GameObject[] tunnelBox;
	private GameObject[,] BoxArray;
	private BoxHolder[,] boxHolders;
	private GameObject[,] tempArray;
	private float MouseInitX;
	private float MouseInitY;
	public static event Action<int> OnGamePlayCompleted;
	private string mode;

	private Sprite heartpairone;
	private Sprite heartpairtwo;
	private Sprite heartpairthree;
	private Sprite heartpairfour;
	private Sprite heartpairfive;

	private const int Right = 0;
	private const int Left = 1;
	private const int Top = 2;
	private const int Down = 3;

	/// <summary>
	/// Filled by setNumber with the tunnel cells; ProcessTunnel picks its exit from this list.
	/// </summary>
	private List<BoxHolder> tunnelHolders;
	/// <summary>
	/// False while CompleteBox animates, so Update holds back the NoMoveLeft panel until the match
	/// has finished.
	/// </summary>
	private bool showGameOver;

	//called at the first frame creation
	void Start () {
		if (GetComponentInChildren<PPAController>()== null) {
			GameObject ppa = new GameObject ("PPAController");
			ppa.AddComponent<PPAController> ();
			ppa.transform.parent = transform;
		}

		MunerisController._instance.addListeners ();
		MunerisController._instance.controller = this;
		mode = PlayerPrefs.GetString ("PlayMode");
		Debug.Log ("GameMode:"+mode);
		// A missing key is stored as zero, so the first run shows the tutorial page below.
		if (!PlayerPrefs.HasKey ("GameCompleted")) {
			GameCompleted = 0;
			PlayerPrefs.SetInt ("GameCompleted", GameCompleted);
		} else {
			GameCompleted = PlayerPrefs.GetInt ("GameCompleted");
			PlayerPrefs.SetInt ("GameCompleted", GameCompleted);
		}

		if (PlayerPrefs.GetInt ("GameCompleted") <= 0) {
			TutPage.SetActive (true);
		} else {
			TutPage.SetActive (false);
		}

		// Width 4 and height 5 give five rows and four columns, the size BombShuffle's arrays
		// assume. The boxes must exist before initialize runs, because its setNumber call fills
		// them.
		createBox(4,5);
		initialize();
		completedCount = 0;
		loadheartpair ();
	}
	#region  Load Sprite
	void loadheartpair(){
		heartpairone = Resources.Load<Sprite> ("Box/valentines/pair/loveheart_19");
		heartpairtwo = Resources.Load<Sprite> ("Box/valentines/pair/loveheart_28");
		heartpairthree = Resources.Load<Sprite> ("Box/valentines/pair/loveheart_37");
		heartpairfour = Resources.Load<Sprite> ("Box/valentines/pair/loveheart_46");
		heartpairfive = Resources.Load<Sprite> ("Box/valentines/pair/loveheart_55");
	}
	#endregion

	#region Create box holder/box
	/// <summary>
	/// Arrays are indexed [row, column]. Columns are spread over 0.9 stretch widths and rows over
	/// 1.2; for width 4 and height 5, both steps come out to 0.3 * stretchWidth. Columns start at
	/// -0.45, so the grid is centred on x = 0. Holders sit at z = -3, behind boxes at z = -5, and
	/// each holder keeps a link to its box.
	/// </summary>
	public void createBox(int width, int height) {

		boxHolders = new BoxHolder[height, width];
		BoxArray = new GameObject[height, width];
		tempArray = new GameObject[height, width];

		offset_x = 0.9f * Helper.stretchWidth / (width - 1 );
		offset_y = 1.2f * Helper.stretchWidth / (height - 1);
		float xOffset = -0.45f  * Helper.stretchWidth;

		float yOffset = 0.415f * Helper.stretchWidth+0.05f;
		for (int i = 0; i < height; i++) {    
            for (int j = 0; j < width; j++) {
				GameObject boxHolder = (GameObject)Instantiate (BoxHolderSample, new Vector3(xOffset+offset_x*j, yOffset-offset_y*i, -3), new Quaternion(0,0,0,0));
				// Names use 1-based row then column, so the cell at row index 1, column index 2
				// becomes BoxHolder23.
				boxHolder.name = "BoxHolder" +(i+1).ToString() +(j+1).ToString();
				boxHolder.GetComponent<SpriteRenderer>().sortingOrder = -1;
				boxHolders[i, j] = boxHolder.GetComponent<BoxHolder>();
				boxHolders[i, j].row = i;
				boxHolders[i, j].column = j;
			}
		}

		for (int i = 0; i < height; i++) {    
			for (int j = 0; j < width; j++) {
				GameObject box = (GameObject)Instantiate (BoxSample, new Vector3(xOffset+offset_x*j, yOffset-offset_y*i, -5), new Quaternion(0,0,0,0));
				box.name = "Box" +(i+1).ToString() +(j+1).ToString();
				BoxArray[i,j] = box;
				boxHolders[i, j].box = box.transform;
			}
		}
	}
	#endregion

	#region Assign number(number box/special box)
	/// <summary>
	/// Builds a value grid where 0 marks a free cell, 1 to 9 are numbers and a special cell stores
	/// its BoxType value plus 10. It then hands each value to BoxHolder.Init.
	/// </summary>
	public void setNumber() {
		int[,] Numbers = new int[BoxArray.GetLength(0), BoxArray.GetLength(1)];

		Numbers.Initialize ();

		tunnelHolders = new List<BoxHolder>();
		//generate special box first, to avoid generate duplicate tunnel
		bool isFirstTunnel = false;
		// Each BoxType value from Wall through Bomb gets one cell. Adding 10 to the type keeps
		// these values apart from the numbers 1 to 9.
		for (int i=(int)BoxType.Wall ; i<=(int)BoxType.Bomb ; i++){ // i is the type of the special box
			//random a position


			int startRow = (i==(int)BoxType.Spring || i==(int)BoxType.Bomb) ? 1 : 0;
			int endRow = BoxArray.GetLength(0) - ((i== (int)BoxType.Spring || i==(int)BoxType.Bomb) ? 1 : 0);
			int startColumn = (i==(int)BoxType.Spring || i==(int)BoxType.Bomb) ? 1 : 0;
			int endColumn = BoxArray.GetLength(1) - ((i== (int)BoxType.Spring || i==(int)BoxType.Bomb) ? 1 : 0);
			int row = UnityEngine.Random.Range (startRow,endRow);
			int column = UnityEngine.Random.Range (startColumn,endColumn);
			// Re-rolls until it hits a free cell; the loop only ends while at least one zero cell
			// is left in the allowed range.
			while(Numbers[row,column] != 0)
			{
				row=  UnityEngine.Random.Range(startRow,endRow);
				column=  UnityEngine.Random.Range(startColumn,endColumn);
			}
			Numbers [row, column] = i + 10;

			//generate 2 tunnels, so that each has another to exit from
			if (i==(int)BoxType.Tunnel && !isFirstTunnel) {
				i -=  1;
				isFirstTunnel = true;
			}
		}

		//generate number
		bool isFirstTime = false;
		// With 5 placed twice, the numbers form exactly five pairs summing to ten (1+9, 2+8, 3+7,
		// 4+6, 5+5), which matches the five matches Update waits for.
		for (int i = 1; i<=9; i++){
			int row = UnityEngine.Random.Range (0,BoxArray.GetLength(0));
			int column = UnityEngine.Random.Range (0,BoxArray.GetLength(1));
			while(Numbers[row,column] != 0)
			{
				row=  UnityEngine.Random.Range(0,BoxArray.GetLength(0));
				column=  UnityEngine.Random.Range(0,BoxArray.GetLength(1));
			}
			Numbers [row, column] = i;

			//generate 2 number 5
			if (i==5 && !isFirstTime) {
				i -=  1;
				isFirstTime = true;
			}
		}

		//initialize box
		for (int i=0 ; i < BoxArray.GetLength(0) ; i++){
			for (int j = 0; j < BoxArray.GetLength(1); j++) {				
				boxHolders[i, j].Init (Numbers [i, j]);
				if (boxHolders[i, j].type == BoxType.Bomb) {
					Animator animator = boxHolders [i, j].gameObject.AddComponent<Animator> ();
					animator.runtimeAnimatorController = bombAnimatorController;
				} else if (boxHolders[i, j].type == BoxType.Spring){
					Animator animator = boxHolders [i, j].gameObject.AddComponent<Animator> ();
					animator.runtimeAnimatorController = springAnimatorController;
				} else if (boxHolders[i, j].type == BoxType.Tunnel){
					tunnelHolders.Add (boxHolders [i, j]);
				} 
			}
		}


	}
	#endregion

	private void numberoutline(){
		Instantiate (Num);
	}

	/// <summary>
	/// Resets the per-game state and deals a new board. Mode1 counts time up from zero and sets
	/// moveRemain to 10, which nothing lowers in that mode. Mode2 starts with 10 moves and shows
	/// them in the timer label. Any other mode sets no limits, so moveRemain keeps its current
	/// value.
	/// </summary>
	public void initialize() {
		score = 0;
		cartNumber = 0;
		countTime = true;
		canDrag = true;
		validInput = true;
		tunnelBox = new GameObject[2];
		tunnelCoordinate = new int[2,2];
		if (mode == "Mode1") {
			timeUsed = 0;
			timeRemain = 3000;
			timeMax = 30;
			moveRemain = 10;
		} else if (mode == "Mode2") {
			moveRemain = 10;
			timer.text = moveRemain.ToString ();
		} else if (mode == "Mode3") {

		}
		isCalculatingComboFinished = false;
		//hide sprite of box
		foreach (Transform cart in carts) {
			cart.GetComponent<SpriteRenderer> ().sprite = null;
		}
		setNumber ();

	}

	/// <summary>
	/// Records where the press began; OnMouseUp compares the release point against it.
	/// </summary>
	void OnMouseDown() {
		MouseInitX = Input.mousePosition.x;
		MouseInitY = Input.mousePosition.y;
	}

	void OnMouseDrag() {}

	/// <summary>
	/// The axis with the larger movement wins; a tie goes to the horizontal. A swipe with zero
	/// movement in both axes counts as Down.
	/// </summary>
	void OnMouseUp() {
		float posX = Input.mousePosition.x;
		float posY = Input.mousePosition.y;
		bool horizontal = Mathf.Abs (posX - MouseInitX) >= Mathf.Abs (posY - MouseInitY);

		if (horizontal && posX - MouseInitX > 0)
			MovesTheBoxes (Right);
		else if (horizontal && posX - MouseInitX < 0)
			MovesTheBoxes (Left);
		else if (posY - MouseInitY > 0)
			MovesTheBoxes (Top);
		else
			MovesTheBoxes (Down);
	}

	/// <summary>
	/// Collects every visible box whose sprite name contains "cart", hiding it and blanking its
	/// label. It then scatters the saved sprites and labels onto randomly chosen hidden cells. The
	/// 5x4 arrays match the grid built by createBox(4,5).
	/// </summary>
	public void BombShuffle(){
		Destroy (GameObject.Find("Bomb(Clone)"));
		bombBox.GetComponent<SpriteRenderer>().color = Color.white;
		Sprite[,] tempNums = new Sprite[5,4];
		string[,] draggedItemNames = new string[5,4];
		tempNums.Initialize ();
		draggedItemNames.Initialize ();
		for (int row = 0; row <BoxArray.GetLength(0); row++)
			for (int col=0; col<BoxArray.GetLength(1); col++) {
				if(BoxArray[row, col].GetComponent<SpriteRenderer>().enabled && BoxArray[row,col].GetComponent<SpriteRenderer>().sprite.name.Contains("cart")) {
					tempNums[row, col] = BoxArray[row, col].GetComponent<SpriteRenderer>().sprite;
					draggedItemNames [row, col] = BoxArray [row, col].GetComponentInChildren<TextMesh> ().text;
					BoxArray[row, col].GetComponent<SpriteRenderer>().enabled = false;
					BoxArray [row, col].GetComponentInChildren<TextMesh> ().text = string.Empty;
				}
			}
		for (int row =0 ; row <BoxArray.GetLength(0) ; row++)
			for (int col = 0; col <BoxArray.GetLength(1); col++) {
				int randRow = UnityEngine.Random.Range(0, BoxArray.GetLength(0));
				int randCol = UnityEngine.Random.Range(0, BoxArray.GetLength(1));
				// Re-rolls until it finds a cell with a disabled renderer. Placing a sprite
				// re-enables that cell, so no two saved boxes land on the same one.
				while(BoxArray[randRow, randCol].GetComponent<SpriteRenderer>().enabled) {
					randRow = UnityEngine.Random.Range(0, BoxArray.GetLength(0));
					randCol = UnityEngine.Random.Range(0, BoxArray.GetLength(1));
				}
				if(tempNums[row, col] != null) {
					BoxArray[randRow, randCol].GetComponent<SpriteRenderer>().sprite = tempNums[row, col];
					Debug.Log (draggedItemNames [row, col]);
					BoxArray [randRow, randCol].GetComponentInChildren<TextMesh> ().text = draggedItemNames[row, col];
					BoxArray[randRow, randCol].GetComponent<SpriteRenderer>().enabled = true;
				}
			}
	}
	#region Move boxes 

	private bool IsOutOfBound(int i, int j){
		if(i >= boxHolders.GetLength(0) || i < 0 || j >= boxHolders.GetLength(1)|| j < 0)
			return true;
		else 
			return false;
	}

	/// <summary>
	/// Does nothing while canDrag is false, which CompleteBox sets during a match animation. Each
	/// direction scans from the edge it moves toward, so the cell in front is emptied before the
	/// box behind it is tried. For example, swiping Right on a row of 3, 5, empty, empty moves the
	/// 5 first and then the 3, giving empty, 3, 5, empty. Each cell is visited once, so a box moves
	/// at most one cell per swipe.
	/// </summary>
	public void MovesTheBoxes(int direction) {
        if (!canDrag)
			return;

		int offsetRow = 0;
		int offsetCol = 0;
		List<BoxHolder> specialHolders = new List<BoxHolder> ();
		BoxHolder boxHolder = null;
		BoxHolder targetBoxHolder = null; 
		switch (direction) {		
		case Right:
			offsetCol = 1;//horizontal offset
			for (int i = 0; i < boxHolders.GetLength (0); i++)
				for (int j = boxHolders.GetLength (1)-1; j >= 0; j--) {
					boxHolder = boxHolders [i, j];
					if (boxHolder.type == BoxType.Number) {
						if (IsOutOfBound (i + offsetRow, j + offsetCol))
							continue;
						targetBoxHolder = boxHolders [i + offsetRow, j + offsetCol];	
						// special boxes (spring, bomb etc) are processed after all moves
						MoveBox (boxHolder, targetBoxHolder);
					} else if(boxHolder.type != BoxType.Empty){ 
						// Cells that are neither empty nor numbers are gathered as the scan passes
						// them. Whether they hold a box is checked only after all moves, so a box
						// that moved onto one during this swipe is caught.
						specialHolders.Add (boxHolder);
					}
				}			
			break;
		case Left:
			offsetCol = -1;
			for (int i = 0; i < boxHolders.GetLength (0); i++)
				for (int j = 0; j < boxHolders.GetLength (1); j++) {
					boxHolder = boxHolders [i, j];
					if (boxHolder.type == BoxType.Number) {
						if (IsOutOfBound (i + offsetRow, j + offsetCol))
							continue;
						targetBoxHolder = boxHolders [i + offsetRow, j + offsetCol];	
						MoveBox (boxHolder, targetBoxHolder);
					} 
					else if(boxHolder.type != BoxType.Empty)
						specialHolders.Add (boxHolder);
				}			
			break;
		case Top:
			offsetRow = -1;//vertical offset			
			for (int i = 0; i < boxHolders.GetLength (1); i++)
				for (int j = 0; j < boxHolders.GetLength (0); j++) {
					boxHolder = boxHolders [j, i];
					if (boxHolder.type == BoxType.Number) {//number		
						if (IsOutOfBound (j + offsetRow, i + offsetCol))
							continue;
						targetBoxHolder = boxHolders [j + offsetRow, i + offsetCol];	
						MoveBox (boxHolder, targetBoxHolder);
					}
					else if(boxHolder.type != BoxType.Empty)
						specialHolders.Add(boxHolder);
				}
			break;
		case Down:
			offsetRow = 1;//vertical offset
			for (int i = 0; i < boxHolders.GetLength (1); i++)
				for (int j = boxHolders.GetLength (0)-1; j >= 0; j--) {
					boxHolder = boxHolders [j, i];
					if (boxHolder.type == BoxType.Number) {//number
						if (IsOutOfBound (j + offsetRow, i + offsetCol))
							continue;
						targetBoxHolder = boxHolders [j + offsetRow, i + offsetCol];	
						MoveBox (boxHolder, targetBoxHolder);
					} 
					else if(boxHolder.type != BoxType.Empty)
						specialHolders.Add(boxHolder);
				}

			break;
		}

		// Tunnels holding a box are handled first, then springs and bombs in scan order; special
		// cells without a box are skipped.
		List<BoxHolder> handledTunnel = specialHolders.FindAll (x => x.type == BoxType.Tunnel && x.box);
		foreach (BoxHolder holder in handledTunnel) {
			ProcessTunnel (holder, direction, offsetRow, offsetCol);
		}

		foreach (BoxHolder holder in specialHolders) {
			if(!holder.box)
				continue;
			switch (holder.type) {
			case BoxType.Spring:
				ProcessSpring (holder);
				break;
			case BoxType.Bomb:
				ProcessBomb (holder);
				break;
			}
		}

		// In Mode2, every accepted swipe costs a move, even one that moves nothing.
		if (mode == "Mode2") {
			moveRemain--;
			timer.text = moveRemain.ToString ();
		}
	}
		#endregion

	#region Move box/check whether box is complete
	/// <summary>
	/// Has three outcomes. A number target whose value sums to ten with the mover is matched: its
	/// label is set to 10, the mover is destroyed, both holders are cleared and CompleteBox
	/// animates the target box. A Wall, or a number that does not sum to ten, blocks the move. Any
	/// other target, including empty and special cells, takes the box. For example, 3 onto 7
	/// matches, while 3 onto 4 stays put.
	/// </summary>
	void MoveBox(BoxHolder boxHolder, BoxHolder targetBoxHolder){

		if (targetBoxHolder.type == BoxType.Number && isBoxComplete(boxHolder, targetBoxHolder)) {
			targetBoxHolder.boxText.text = "10";
			StartCoroutine("CompleteBox", targetBoxHolder.box.gameObject);
			Destroy (boxHolder.box.gameObject);
			boxHolder.Clear (true);
			targetBoxHolder.Clear(true);
		}
		else if(targetBoxHolder.type != BoxType.Wall && targetBoxHolder.type != BoxType.Number ){
			targetBoxHolder.SetNumber (boxHolder.box);
			boxHolder.Clear (true);
		}
	}

	bool isBoxComplete(BoxHolder holder1, BoxHolder holder2) {
		// int.Parse throws on a non-numeric label, so both holders must show a number.
		int boxNum1 = int.Parse(holder1.boxText.text);
		int boxNum2 = int.Parse(holder2.boxText.text);
		if (boxNum1 + boxNum2 == 10)
			return true;
		return false;
	}
	#endregion

	//Random reallocate number
	void ProcessSpring(BoxHolder boxHolder){
		// Throws the sprung box to a random Empty holder anywhere on the board through
		// SpringNumberSetOnce, then clears the spring cell.
		List<BoxHolder> emptyBox = new List<BoxHolder> ();
		for (int i = 0; i < boxHolders.GetLength (0); i++) {
			for (int j = 0; j < boxHolders.GetLength (1); j++) {
				if (boxHolders [i, j].type == BoxType.Empty) {
					emptyBox.Add (boxHolders [i, j]);
				}
			}
		}
		BoxHolder empty = emptyBox [UnityEngine.Random.Range (0, emptyBox.Count)];
		boxHolder.SpringNumberSetOnce (boxHolder.box, empty);

		boxHolder.Clear (false);
	}



	#region bomb bean process
	/// <summary>
	/// Turns the bomb cell into an ordinary number cell, then reshuffles the values of every number
	/// cell, this one included. Values are drawn without replacement from the collected list, so
	/// the same set of numbers lands in new places; for example, 2, 8, 5 over three cells might
	/// come back as 5, 2, 8.
	/// </summary>
	void ProcessBomb(BoxHolder boxHolder){

		boxHolder.type = BoxType.Number;
		// DestroyImmediate removes the Animator at once rather than at the end of the frame,
		// before the sprite is swapped.
		DestroyImmediate(boxHolder.gameObject.GetComponent<Animator>());
		boxHolder.GetComponent<SpriteRenderer> ().sprite = BoxSprtie.GetEmptyCartSprite ();

		List<int> numCache = new List<int> ();

		List<BoxHolder> numBox = new List<BoxHolder> ();
		for (int i = 0; i < boxHolders.GetLength (0); i++) {
			for (int j = 0; j < boxHolders.GetLength (1); j++) {
				if (boxHolders [i, j].type == BoxType.Number) {
					numCache.Add (int.Parse(boxHolders [i, j].boxText.text));
					numBox.Add (boxHolders [i, j]);
				}
			}
		}

		foreach (BoxHolder holder in numBox) {
			int index = UnityEngine.Random.Range (0, numCache.Count);
			holder.Init (numCache [index]);
			numCache.RemoveAt (index);
		}
	}

	#endregion

	/// <summary>
	/// The exit is another tunnel chosen at random (with two tunnels, always the other one), and
	/// the box is placed one step past it in the swipe direction. If that cell is off the grid or
	/// not Empty, the box is pushed back the way it came instead.
	/// </summary>
	void ProcessTunnel (BoxHolder boxHolder, int direction, int offsetRow, int offsetColumn){

		List<BoxHolder> tunnels = tunnelHolders.FindAll (x => x != boxHolder);
		BoxHolder matchTunnel = tunnels [UnityEngine.Random.Range (0, tunnels.Count)];

		int endrow = matchTunnel.row + offsetRow;
		int endcolumn = matchTunnel.column + offsetColumn;
		bool pushBack = false; 
		if (!IsOutOfBound (endrow , endcolumn)) {
			BoxHolder correspondHolder = boxHolders [endrow, endcolumn];//targetposition
			Debug.Log ("correspondHolder:" + correspondHolder.name);


			if (correspondHolder.type == BoxType.Empty) {
				boxHolder.TunnelNumber (boxHolder.box, correspondHolder.transform, matchTunnel.transform, true);
				boxHolder.Clear (false);
			} else {
				pushBack = true;
			}
		} else {
			pushBack = true;
		}


		// Push-back walks opposite to the swipe, dropping the carried box into each cell and
		// picking up whatever was there, and stops at the first cell that held nothing. For
		// example, swiping Right into a tunnel at column 2 with a blocked exit puts the box in
		// column 1; if column 1 held a box, that box moves on to column 0.
		if (pushBack) {
			Transform mobileBox = boxHolder.box;
			int r, c;

			switch (direction) {
			case Right:
				r = boxHolder.row;
				c = boxHolder.column - 1;
				for (; c >= 0; c--) {
					Transform temp = boxHolders [r, c].box;
					boxHolders [r, c].SetNumber (mobileBox);
					mobileBox = temp;
					if (!mobileBox)
						break;
				}
				break;
			case Left:
				r = boxHolder.row;
				c = boxHolder.column + 1;
				for (; c < boxHolders.GetLength (1); c++) {
					Transform temp = boxHolders [r, c].box;
					boxHolders [r, c].SetNumber (mobileBox);
					mobileBox = temp;
					if (!mobileBox)
						break;
				}
				break;	
			case Top:				
				c = boxHolder.column;
				r = boxHolder.row + 1;
				for (; r < boxHolders.GetLength (0); r++) {
					Transform temp = boxHolders [r, c].box;
					boxHolders [r, c].SetNumber (mobileBox);
					mobileBox = temp;
					if (!mobileBox)
						break;
				}
				break;
			case Down:
				c = boxHolder.column;
				r = boxHolder.row - 1;
				for (; r >= 0; r--) {
					Transform temp = boxHolders [r, c].box;
					boxHolders [r, c].SetNumber (mobileBox);
					mobileBox = temp;
					if (!mobileBox)
						break;
				}
				break;
			}
		}
		boxHolder.Clear (false);

	}


	/// <summary>
	/// Runs for about three seconds: first the heart sprite and a random sound from kiss0 to kiss2,
	/// then the star, pair panel and background, then cleanup. canDrag and showGameOver stay false
	/// throughout, so swipes are ignored and NoMoveLeft is held back until completedCount has been
	/// raised.
	/// </summary>
	IEnumerator CompleteBox(GameObject box) {
		
		showGameOver = false;
        canDrag = false;
		ShowHeartPair (box);
        AudioController.PlayOnce("kiss" +UnityEngine.Random.Range(0,3));
		yield return new WaitForSeconds (1.5f);
		ParticleSystem star = Instantiate(starPrefab) as ParticleSystem;
		star.transform.position = box.transform.position;
		MatchPair.SetActive (true);
		ShowPair (box);
		BG.SetActive(true);
		yield return new WaitForSeconds (1.5f);
		MatchPair.SetActive (false);
		BG.SetActive(false);
		Destroy(star.gameObject);
		Destroy(box);
        canDrag = true;
        completedCount++;
		showGameOver = true;
	}

	/// <summary>
	/// Swaps the box sprite for the heart loaded in loadheartpair that matches its icon; the BF and
	/// GF numbers in each case add up to ten, such as BF01 with GF09. An unlisted name keeps its
	/// sprite, and the TweenScale is enabled either way.
	/// </summary>
	private void ShowHeartPair(GameObject box){
			string spriteName = box.GetComponent <SpriteRenderer> ().sprite.name;
			switch (spriteName) {
			case "ICON_BF01_pilot":
			case "ICON_GF09_pilot":
				box.GetComponent<SpriteRenderer>().sprite = heartpairone;
				break;
			case "ICON_BF02_pilot":
			case "ICON_GF08_pilot":
				box.GetComponent<SpriteRenderer>().sprite = heartpairtwo;
				break;
			case "ICON_BF03_pilot":
			case "ICON_GF07_pilot":
				box.GetComponent<SpriteRenderer> ().sprite = heartpairthree;
				break;
			case "ICON_BF04_pilot":
			case "ICON_GF06_pilot":
				box.GetComponent<SpriteRenderer> ().sprite = heartpairfour;
				break;
			case "ICON_BF05_pilot":
			case "ICON_GF05_pilot":
				box.GetComponent<SpriteRenderer>().sprite = heartpairfive;
				break;
			}

			box.GetComponent<TweenScale>().enabled = true;
	}


	/// <summary>
	/// Called after ShowHeartPair, so it usually sees the loveheart names that method assigned. It
	/// sets the two body sprites for that pair.
	/// </summary>
	private void ShowPair(GameObject box){
		string spriteName = box.GetComponent <SpriteRenderer>().sprite.name;
		switch (spriteName) {
		case "loveheart_19":
		case "ICON_GF09_pilot":
			female.GetComponentInChildren<UISprite> ().spriteName = "GF09_body";
			male.GetComponentInChildren<UISprite> ().spriteName = "BF01_body";
			break;
		case "loveheart_28":
		case "ICON_GF08_pilot":
			female.GetComponentInChildren<UISprite> ().spriteName = "GF08_body";
			male.GetComponentInChildren<UISprite> ().spriteName = "BF02_body";
			break;
		case "loveheart_37":
		case "ICON_GF07_pilot":
			female.GetComponentInChildren<UISprite> ().spriteName = "GF07_body";
			male.GetComponentInChildren<UISprite> ().spriteName = "BF03_body";
			break;
		case "loveheart_46":
		case "ICON_GF06_pilot":
			female.GetComponentInChildren<UISprite> ().spriteName = "GF06_body";
			male.GetComponentInChildren<UISprite> ().spriteName = "BF04_body";
			break;
		case "loveheart_55":
		case "ICON_GF05_pilot":
			female.GetComponentInChildren<UISprite> ().spriteName = "GF05_body";
			male.GetComponentInChildren<UISprite> ().spriteName = "BF05_body";
			break;
		}
	}

	private void RandomEndGameLine(){
		// Random.Range with integer bounds excludes 8, so one of the eight lines from 0 to 7 is
		// always chosen.
		int random = UnityEngine.Random.Range (0, 8);
		switch (random) {
		case 0: endGameLine.GetComponent<UILabel> ().text = "You Complete Me"; break;
		case 1: endGameLine.GetComponent<UILabel> ().text = "I Love You"; break;
		case 2: endGameLine.GetComponent<UILabel> ().text = "Kiss Kiss"; break;
		case 3: endGameLine.GetComponent<UILabel> ().text = "I Wanna Be Yours"; break;
		case 4: endGameLine.GetComponent<UILabel> ().text = "Crazy For You"; break;
		case 5: endGameLine.GetComponent<UILabel> ().text = "You're The One I Want"; break;
		case 6: endGameLine.GetComponent<UILabel> ().text = "Be Mine"; break;
		case 7: endGameLine.GetComponent<UILabel> ().text = "We're Better Together"; break;
		}
	}

	void Update() {
		if (countTime)
			timeUsed += Time.deltaTime;
		// Minutes and seconds come from timeUsed; 65.4 seconds gives 1 and 5, which the
		// zero-padding branch shows as 1:05.
		int second=Mathf.FloorToInt(timeUsed%60);

		timeRemain -= Time.deltaTime;
		if (completedCount < 5){
			if (mode ==  "Mode1"){
				if (second < 10)
				timer.text =Mathf.FloorToInt(timeUsed / 60).ToString() + ":0"+ second.ToString();
				else
					timer.text = Mathf.FloorToInt(timeUsed / 60).ToString()+":"+ second.ToString();
			}
			else if (mode == "Mode2") {
				timer.text = moveRemain.ToString ();
			}
		}
		// Runs once: the end panel appears, and GameCompleted is raised, announced and saved.
		// completedCount then moves past five, so this block and the timer text stop updating.
		if (completedCount == 5) {
			Debug.Log ("--MatchPair-1");
			MatchPair.SetActive (true);
			Debug.Log ("--endPanel-1");
			RandomEndGameLine ();
			endPanel.SetActive (true);
			GameCompleted++;
	
			OnGamePlayCompleted.Invoke (GameCompleted);
			PlayerPrefs.SetInt ("GameCompleted", GameCompleted);
			completedCount++;
		}

		// Before any match, running out of moves shows NoMoveLeft at once, and a mode that leaves
		// moveRemain at 0 meets this condition immediately. After a match, the panel also waits
		// until the game is unfinished and no match animation is running.
		if (completedCount > 0) {
			if (moveRemain <= 0 && completedCount < 5 && showGameOver) {
				NoMoveLeft.SetActive (true);
			}
		} else {
			if (moveRemain <= 0) {
				NoMoveLeft.SetActive (true);
			}
		}
	}
}
