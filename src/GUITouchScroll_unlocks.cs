using UnityEngine;
using System;

public class GUITouchScroll_unlocks : MonoBehaviour
{
	public GUISkin optionsSkin; 

	private float scrollVelocity;
	private float timeTouchPhaseEnded;
	public Vector2 scrollPosition;
	private int selected = -1;

	public int numRows;
	public Vector2 rowSize;
	public Vector2 windowMargin;
	public Vector2 listMargin;
	public GUIStyle rowSelectedStyle;
	public Texture unlockable0;
	public Texture unlockable1;
	public Texture unlockable2;
	public Texture unlockable3;
	public Texture unlockable4;
	public Texture questionTexture;

	private Rect windowRect;
	private Vector2 listSize;
	
	public float inertiaDuration = 0.75f;
	
	public int count;
	public int[] indexes = new int[30];
	
	void Awake ()
	{
		getAchievements ();
		rowSize.x = Screen.width - windowMargin.x * 3;
		// Shop rows are 3.5 times the configured height, truncated. Example: 40 becomes 140.
		rowSize.y = (int)(rowSize.y * 3.5);
	}
	
	
	void Update ()
	{
		//executed whenever touched
		
		
		// Check if there is a touch, only one touch event per frame 
		if (Input.touchCount == 1) {
			// Get the touch event
			Touch t = Input.touches [0];
			




			bool touchIsInList = IsTouchInsideList (t.position);	
			
			// Evalutate if the touch is the first one, begining of the movment

			
			if (t.phase == TouchPhase.Began && touchIsInList) {
				// remember which row was pressed
			
				selected = TouchToRowIndex (t.position);
				scrollVelocity = 0;
			} else if (t.phase == TouchPhase.Canceled || !touchIsInList) {
				// cancel out the touch if it was moved out of the list
				selected = -1;
			} else if (t.phase == TouchPhase.Moved && touchIsInList) {
				// scroll the content, copy  position exactly
				
				selected = -1;
				
				scrollPosition.y += t.deltaPosition.y;
			} else if (t.phase == TouchPhase.Ended) {
				
				if (selected > -1 && touchIsInList) {
					
					// the row was selected and the touch ended within the list
					Debug.Log ("Player selected row " + selected);
					
				} else {
					if (Mathf.Abs (t.deltaPosition.y) >= 10) {
						// we have to calculate velocity for the last frame
						scrollVelocity = (int)(t.deltaPosition.y / t.deltaTime);
					}
					timeTouchPhaseEnded = Time.time;
				}
			}
		} else {
			// there is no touch
			selected = -1;
			
			// apply inertia if it's not zero
			if (scrollVelocity != 0) {
				// slow down - from V(current) to zero, in time "inertiaDuration"
				float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
				// if we are at the top or at the bottom byond the scrollable area - the inverse speed value
				if (scrollPosition.y <= 0 || scrollPosition.y >= numRows * rowSize.y - listSize.y)
					scrollVelocity = -scrollVelocity;
				//the decreasing velocity value
				float v = Mathf.Lerp (scrollVelocity, 0.0f, t);
				// adjust the position of the scroll window (Y-coord = the top of the window)
				scrollPosition.y += v * Time.deltaTime;
				
				// finish iteration - zero the speed
				if (t >= 1.0f)
					scrollVelocity = 0;
			}
		}
	}
	void OnGUI ()
	{
		//set the skin
		GUI.skin = optionsSkin;
		
		// calculate window size (Screen size minus margins), simples
		windowRect = new Rect (windowMargin.x,
						windowMargin.y + 20,
						Screen.width - 2 * windowMargin.x,
						Screen.height - 2 * windowMargin.y);
		listSize = new Vector2 (windowRect.width - 2 * listMargin.x,
						windowRect.height - 2 * listMargin.y);
		//call our window

		string items = "Unlocked: "
			+ PlayerPrefs.GetString ("unlockedItems").Length
				+ "/5 , Coins: "
				+ PlayerPrefs.GetInt("coins").ToString();

		GUI.Window (0, windowRect, DoWindow, items);
	}
	
	//gui call to the window
	void DoWindow (int windowID)
	{
		// calculate list boundaries
		Rect listRect = new Rect (listMargin.x, 
						listMargin.y, 
						listSize.x, 
						listSize.y); 
		Rect scrollArea = new Rect (0, 0, rowSize.x, numRows * rowSize.y);
		scrollPosition = GUI.BeginScrollView (listRect, 
						scrollPosition, scrollArea,
			false,
			false);
	
		//width for the texture 80%
		float x = (int)(rowSize.x * 0.80);
		
		// calculate the first row rectangle
		Rect textureRow = new Rect (0, 0, x, rowSize.y);
		
		x = (int)(rowSize.x * 0.82);

		float buttonWidth = (int)(rowSize.x * 0.18);
		//width for the button
		Rect buttonRow = new Rect (x, 0, buttonWidth, rowSize.y / 2);

		// Always five items, no matter what count or numRows hold.
		for (int i = 0; i < 5; i++) {

			// draw only the visible buttons
			if (textureRow.yMax >= scrollPosition.y
			    && textureRow.yMin <= scrollPosition.y + listRect.height) {
				bool clicked = false;

				string ItemName = "Row Number " + i;
				string buttonText = "Unlock";
				int coins = 0;
				int unlocked = 0;
				
				//check if it is unlocked by finding it in PlayerPrefs
				if (PlayerPrefs.GetString ("unlockedItems").Contains (i.ToString ())) {
					unlocked = 1;
				}

				GUIContent itemMaker = new GUIContent();
				switch(i){
				// Item 0 keeps a price of 0, so if it is missing from unlockedItems, any balance
				// of zero or more unlocks it.
				case 0:
					itemMaker.image = unlockable0;
					itemMaker.text = " Star Burst :";
					
					if(PlayerPrefs.GetInt("activeBurst") == i){
						buttonText = "Active!";
					}

					break;
				case 1:
					itemMaker.image = unlockable1;
					coins = 200;
					itemMaker.text = " Glowing Star Burst :";
					
					if (unlocked != 1) {
						
						itemMaker.text += "\n " + coins + " coins";
					}
					
					if(PlayerPrefs.GetInt("activeBurst") == i){
						buttonText = "Active!";
					}

					break;
				case 2:
					itemMaker.image = unlockable2;
					coins = 300;
					itemMaker.text = " Cloud Burst :";
					
					if (unlocked != 1) {
						
						itemMaker.text += "\n " + coins + " coins";
					}
					
					if(PlayerPrefs.GetInt("activeBurst") == i){
						buttonText = "Active!";
					}

					break;
				case 3:
					itemMaker.image = unlockable3;
					coins = 500;
					itemMaker.text = " Smiley Burst :";
					
					if (unlocked != 1) {
						
						itemMaker.text += "\n " + coins + " coins";
					}
					
					if(PlayerPrefs.GetInt("activeBurst") == i){
						buttonText = "Active!";
					}

					break;
				case 4:
					itemMaker.image = unlockable4;
					coins = 2000;
					itemMaker.text = " Skull Burst :";
					
					if (unlocked != 1) {
						
						itemMaker.text += "\n " + coins + " coins";
					}
					
					if(PlayerPrefs.GetInt("activeBurst") == i){
						buttonText = "Active!";
					}

					break;
				}
				// Locked items replace the image and name set above, so only the price shows.
				if (unlocked != 1) {
					itemMaker.image = questionTexture;
					itemMaker.text = "  ???\n -" + coins + " coins";

				}
			
				if (PlayerPrefs.GetString ("unlockedItems").Contains (i.ToString ())) {
					itemMaker.text +="\n (unlocked!)";
					GUI.Label(textureRow, itemMaker);
				}
				else{
					GUI.Label(textureRow, itemMaker, optionsSkin.GetStyle("lockedStyle"));
				}


				// An owned item that is not active offers "Select".
				if (!buttonText.Equals ("Active!") 
				    && PlayerPrefs.GetString ("unlockedItems").Contains (i.ToString ())) {
					buttonText = "Select";
				}
		

				// Style precedence runs from the affordable locked style up to the active style,
				// which wins over both.
				string buttonStyle = "Button";
				if (PlayerPrefs.GetInt ("coins") >= coins &&
				    !PlayerPrefs.GetString ("unlockedItems").Contains (i.ToString ())){
					buttonStyle = "unlockableButton";
				}
				if (buttonText.Equals ("Active!")) {
					
					buttonStyle = "activeButton";
				}	


				// The owned check runs before the purchase check, so a click on an owned item
				// never charges coins. A purchase click makes the item owned, and the first check
				// is already past.
				if (GUI.Button (buttonRow, buttonText, optionsSkin.GetStyle (buttonStyle))) {
					if (PlayerPrefs.GetString ("unlockedItems").Contains (i.ToString ()) 
					    && !buttonText.Equals ("Active!")){
						PlayerPrefs.SetInt ("activeBurst", i);
						buttonText = "Active!";
					}
					if (PlayerPrefs.GetInt ("coins") >= coins &&
					    !PlayerPrefs.GetString ("unlockedItems").Contains (i.ToString ())) {
						// The coins >= price guard keeps the balance from going negative.
						PlayerPrefs.SetInt ("coins", 
						                    PlayerPrefs.GetInt ("coins")-coins);
						//unlock it automatically set it as active
						PlayerPrefs.SetInt ("activeBurst", i);
						// Appends a single digit, so the unlocked count grows by exactly one.
						PlayerPrefs.SetString ("unlockedItems", 
						                       PlayerPrefs.GetString ("unlockedItems") + i);
						// buttonText is local to this row. The new label appears on the next GUI
						// pass, which reads PlayerPrefs again.
						buttonText = "Active!";
					}
				}
				

			}
			// shift row rectangle down by one row height
			textureRow.y += rowSize.y;
			// Both rectangles move together so each button stays level with its label.
			buttonRow.y += rowSize.y;

		}
		GUI.EndScrollView ();
	}
	
	int TouchToRowIndex (Vector2 touchPos)
	{
		// invert Y-coordinate
		float y = Screen.height - touchPos.y;
		// add up position of visible area in the list
		y += scrollPosition.y;
		// remove top margins
		y -= windowMargin.y;
		y -= listMargin.y;
		// get the row's index
		int index = (int)(y / rowSize.y);
		// limit the row's index in a range 0...numRows
		index = Mathf.Min (index, numRows);
		// done
		return index;
	}
	
	bool IsTouchInsideList (Vector2 touchPos)
	{
		
		Vector2 myPos = new Vector2 (touchPos.x, (Screen.height - touchPos.y));
		
		return new Rect (listMargin.x + windowRect.x,
			listMargin.y + windowRect.y,
			listSize.x, listSize.y).Contains (myPos);
	}
	void getAchievements ()
	{

		count = 10;
	}

	
}
