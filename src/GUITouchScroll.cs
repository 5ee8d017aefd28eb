using UnityEngine;
using System;

public class GUITouchScroll : MonoBehaviour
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

	private Rect windowRect;
	private Vector2 listSize;

	public float inertiaDuration = 0.75f;

	public int count;
	public int[] indexes = new int[30];
	
	void Awake ()
	{

		//initial settings for the instantiate of the achievements

		getAchievements ();
		// The row is one margin narrower than the window. Example: width 800 and margin 20 give a
		// row of 740 in a window of 760.
		rowSize.x = Screen.width - windowMargin.x * 3;
	}


	void Update ()
	{
		//executed whenever touched


		// Check if there is a touch, only one touch event per frame 
		if (Input.touchCount == 1) {
			// Get the touch event
			Touch t = Input.touches [0];




			//check if touched position is in the list, have to use equation since the 
			//coordinates for the touch and the gui are different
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
					// Drags that moved less than 10 pixels in the last frame start no inertia.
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
						windowMargin.y,
						Screen.width - 2 * windowMargin.x,
						Screen.height - 2 * windowMargin.y);
		// The list size comes from windowRect, and Update reads both from the last OnGUI pass.
		// Before the first pass they are zero, so IsTouchInsideList returns false.
		listSize = new Vector2 (windowRect.width - 2 * listMargin.x,
						windowRect.height - 2 * listMargin.y);
		//call our window
		GUI.Window (0, windowRect, DoWindow, "Achievements :");
	}

	//gui call to the window
	void DoWindow (int windowID)
	{
		// calculate list boundaries
		Rect listRect = new Rect (listMargin.x, 
						listMargin.y, 
						listSize.x, 
						listSize.y); 
		// The content height uses numRows rather than count, so numRows sets the scroll range.
		Rect scrollArea = new Rect (0, 0, rowSize.x, numRows * rowSize.y);
		scrollPosition = GUI.BeginScrollView (listRect, 
						scrollPosition, scrollArea,
			false,
			false);
		// calculate the first row rectangle
		Rect rowRect = new Rect (0, 0, rowSize.x, rowSize.y);

		for (int i = 0; i < count; i++) {

			// draw only the visible buttons
			if (rowRect.yMax >= scrollPosition.y
			    && rowRect.yMin <= scrollPosition.y + listRect.height) {
				bool clicked = false;

				//c==the index of the achievement
				int c = indexes[i];

				//the display string for the achievement
				string achievement = AchieveInstantiate.achievements [c].title + " : (" + AchieveInstantiate.achievements [c].description + ")";

				// selected holds a row position, not an achievement index.
				if (i == selected)
					// selected it would be row with selected style
					clicked = GUI.Button (rowRect, achievement, rowSelectedStyle);
				else
					// else - regular style
					clicked = GUI.Button (rowRect, achievement);

			}
			// shift row rectangle down by one row height
			rowRect.y += rowSize.y;
		}
		GUI.EndScrollView ();
	}

	/// <summary>
	/// Converts a touch to a row index. Example: screen height 1000, touch y 900 gives 100 from the
	/// top, plus scroll 50 is 150, minus margins 20 and 10 is 120, and with a row height of 40 that
	/// is row 3.
	/// </summary>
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

		// Touch y counts up from the bottom of the screen and GUI y counts down from the top, so y
		// is flipped before the test.
		Vector2 myPos = new Vector2 (touchPos.x, (Screen.height - touchPos.y));






		return new Rect (listMargin.x + windowRect.x,
			listMargin.y + windowRect.y,
			listSize.x, listSize.y).Contains (myPos);
	}
	void getAchievements ()
	{
		//get user's current achievements
		string achievements = PlayerPrefs.GetString ("Achievements");
		// A missing key reads as an empty string, which gives no entries and a count of 0.
		// RemoveEmptyEntries turns "3,7," into [3,7].
		string[] achievementsArray = achievements.Split (new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
		// Int32.Parse throws on any entry that is not an integer, which stops the load.
		indexes = Array.ConvertAll (achievementsArray, new Converter <string, int> (Int32.Parse));
		count = indexes.Length;
	}



	
}
