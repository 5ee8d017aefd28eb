/*
 * Shows the saved best score when the menu starts, and when the first touch begins it checks the
 * buttons in a fixed order, plays a click, then loads scene 1, 2, 3 or 4 or quits.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class MainMenu : MonoBehaviour {
	
	public GUITexture Play, Friends, Exit, Rank, Achievements_button;
	public GUIText score;
	
	//sound
	public AudioClip clickSound;
	
	bool touch; 
	Vector3 touchPos;
	
	// Use this for initialization
	void Start () {
		// The score text is left as the scene set it unless a best score above zero has been
		// saved, and F0 rounds it to a whole number.
		if (PlayerPrefs.HasKey("Score") && PlayerPrefs.GetFloat("Score") >0)
		{
			score.enabled = true;
			score.text = "Best Score: " + PlayerPrefs.GetFloat("Score").ToString("F0");
		}
	
	}


	// Update is called once per frame
	void Update () 
	{
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began) 
			{	
				// Only the first touch is tested, and the chained else branches let at most one
				// button act per touch.
				if(Play.guiTexture.HitTest(Input.GetTouch(0).position)) 
				{
					PlaySound(clickSound);
					Application.LoadLevel(1);	
				}
				else if(Achievements_button.guiTexture.HitTest(Input.GetTouch(0).position))
				{
					PlaySound(clickSound);
					Application.LoadLevel(2);
				}
				else if(Rank.guiTexture.HitTest(Input.GetTouch(0).position))
				{
					PlaySound(clickSound);
					Application.LoadLevel(3);
				}
				else if(Friends.guiTexture.HitTest(Input.GetTouch(0).position))
				{
					PlaySound(clickSound);
					Application.LoadLevel(4);
				}
				else if(Exit.guiTexture.HitTest(Input.GetTouch(0).position))
				{
					PlaySound(clickSound);	
					Application.Quit();
				}
			}
		}
	}
	
	void PlaySound(AudioClip ac){
		
		// A missing clip is skipped; otherwise it replaces whatever clip the AudioSource held.
		if (ac)
		{
			audio.clip = ac;
			audio.Play();
		}
	}
}
