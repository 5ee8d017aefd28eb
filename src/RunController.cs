using UnityEngine;

/// <summary>
/// The player's script. The first tap starts the run, each later tap jumps and shows the burst
/// effect that the upgrades shop made active, and an obstacle's trigger ends the run.
/// </summary>
public class RunController : MonoBehaviour {
	
	public bool play, gameOver;
	public float speed = 6;
	public float jumpVelocity = 10;
	public Transform[] bursts; //burst effects, in the order of the upgrades shop
	
	void Update ()
	{
		if (gameOver || Input.touchCount == 0 || Input.GetTouch(0).phase != TouchPhase.Began)
		{
			return;
		}
		if (!play)
		{
			play = true;
		}
		else
		{
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, jumpVelocity);
			Transform burst = (Transform)Instantiate(bursts[PlayerPrefs.GetInt("activeBurst")], transform.position, Quaternion.identity);
			Destroy(burst.gameObject, 1f);
		}
	}
	
	void FixedUpdate ()
	{
		if (play && !gameOver)
		{
			rigidbody2D.velocity = new Vector2(speed, rigidbody2D.velocity.y);
		}
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		gameOver = true;
		rigidbody2D.velocity = Vector2.zero;
		// The first obstacle of a new player's first run unlocks achievement 3, appended as
		// GameManager appends ids.
		if (other.tag == "Obstacle1" && PlayerPrefs.GetInt("Ach4available") == 1)
		{
			string achievementIds = PlayerPrefs.GetString("Achievements");
			PlayerPrefs.SetString("Achievements", achievementIds.Equals(string.Empty) ? "3" : achievementIds + ",3");
			PlayerPrefs.SetInt("Ach4available", 0);
		}
	}
	
	public void Reset ()
	{
		play = false;
		rigidbody2D.velocity = Vector2.zero;
	}
}
