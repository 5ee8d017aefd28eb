using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[RequireComponent (typeof(AudioSource))]
public class GameManager : MonoBehaviour {
	
	public Transform Player, PlayerSpawnPoint, levelPart, levelStartPoint; //these need to be on the script,
	                                                    //but they will probably be moved to an empty object
														//with its own script later on. 
	public GameObject panel;
	public Text achivementDescription;
	public ui UI;
	public AudioClip backGroundMusic;
	public List<obstacles> Obstacles = new List<obstacles>(); 					//defines all obstacles that should preload with their limits.
	public int preloadLevelParts = 6;
	public float scorePerSecond = 5;
	public bool adsEnabled = true;
	public Texture unlockButtonTexture,unlockButtonTexture_new;
	public Texture movieTexture_green,movieTexture_red;
	
	//obstacles
	int obstaclesPreloadCount;
	//level
	bool hasAdded;
	float distanceInterval, nextDistance; //?!level parts to be seamlessly re-occuring: $disInt is horizontal size of level part coordinates
											//$nextDist is a cumulative float of distances for level parts to spread out equally
	BoxCollider2D col; 															//stores BoxCollider2D of levelPart, needed to get X size.
	Transform[] level; 															//just an array to hold preloaded levelParts and move them dynamically.
	
	//obstacles
	Vector3 newObstaclePos;
	int rnd;
	int passed; 
	
	RunController playerControls;
	float score;
	string unlockedAchivements;
	
	int nextAchievementScore;
	int nextAchievementId;
	
	AchieveInstantiate achieveInstantiateScript;
	Dictionary<int, Achievement> achievementsList;
	
	GoogleMobileAdsCustomScript admobAndroidClass;
	
	#region coins variables
	int interstitialShown = 0; //checks if platform ad is already shown. Prevents showing it one the same
	int admobCounter; //This int is used to check if it's time to hide banner on restart, so it would show new banner again.
	int showAdmobInt;
	int chartboostFailCounter;
	//these ints check if adding coints has been processed,upgrade icon and coins counter(text animation)
	int coinsAdded;
	int coinAmount; //score calculated to give certain amount of coins
	int currentCoins;
	int coinCheckDone;
	string unlockedItems; //inside here, items unlocked from upgrades page are stored. Used to determine which upgrades button to show
	#endregion
	
	BGmusic bgmusicObj; // This object is needed to determine if video already watched on this session
	int videoButtonBlinking;

	public IEnumerator achvementAppear(string s)
	{
		// The panel is squeezed by 0.7 on x, then iTween grows it to 0.64. The text shows after 1
		// s and clears 3 s later.
		panel.transform.localScale -= new Vector3 (0.7f, 0, 0);
		panel.SetActive(true);
		iTween.ScaleTo (panel, iTween.Hash("x",0.64));
		yield return new WaitForSeconds(1f);
		achivementDescription.text = s;
		yield return new WaitForSeconds(3f);
		achivementDescription.text = string.Empty;
		panel.SetActive(false);
	}
	
	void Awake()
	{
		achieveInstantiateScript = gameObject.GetComponent<AchieveInstantiate>();
		achievementsList = achieveInstantiateScript.getAchievements();
		panel.SetActive (false);
		nextAchievementScore = 5;
		nextAchievementId=4;
		if(backGroundMusic!=null)
		{
			audio.loop=true;
			audio.clip=backGroundMusic;
			audio.Play();
		}
		
		ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default);
		
		if(adsEnabled)
		{
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
			GameObject admobObj = GameObject.Find ("AdmobObj");
			admobAndroidClass = admobObj.GetComponent<GoogleMobileAdsCustomScript>();
		}
	}
	
	void Start()
	{
		bgmusicObj = FindObjectOfType<BGmusic>();
		
		if(bgmusicObj.videoWatched!=1)
		{
			if(!ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default))
			{
				ChartboostSDK.Chartboost.cacheRewardedVideo(ChartboostSDK.CBLocation.Default);
			}
		}

		UI.upgradesButton.texture = unlockButtonTexture;
		currentCoins = PlayerPrefs.GetInt("coins");
		// The cached list is only read here, so achievements unlocked during this scene are not
		// seen by the Contains checks in Update.
		unlockedAchivements = getAcivements();
		// Five obstacles are preloaded for each obstacle type. The respawn check in Update
		// compares against half of this.
		obstaclesPreloadCount = Obstacles.Count * 5;
		level = new Transform[preloadLevelParts];
		if (!Player){ Player = GameObject.FindGameObjectWithTag("Player").transform;}//Finds player region script.
		playerControls = Player.GetComponent<RunController>();
		// A part that has some other 2D collider gets an extra BoxCollider2D, disabled, which is
		// used only to read its width.
		if (levelPart.GetComponent<Collider2D>() && !levelPart.GetComponent<BoxCollider2D>())//Sets X size distance for repositioning of levelPart.
		{
			col = levelPart.gameObject.AddComponent<BoxCollider2D>();//also adds BoxCollider2d if none exist, because it's easier to get X size.
			col.enabled = false;// no need for levelPiece to have this collider in-game.
		}
		else
		{
			col = levelPart.GetComponent<BoxCollider2D>();//assigns BoxCollider2d.
		}
		
		// distanceInterval is the spacing between level parts, so parts are placed edge to edge.
		distanceInterval = col.size.x;
		LoadLevel();//performs LoadLevel method on Start.
		LoadObstacles();//performs LoadObstacles method on Start after LoadLevel is done.
	}
	
	string getAcivements()
	{
		string achievementIds = PlayerPrefs.GetString("Achievements");
		if(achievementIds.Equals(string.Empty))
		{
			return achievementIds;
		}
		else
		{
			return achievementIds + ",";
		}
	}
	
	void FixedUpdate()
	{
		if(playerControls.play && !playerControls.gameOver)
		{
			// Score grows at a third of scorePerSecond each second, so the default 5 gives about
			// 1.67 metres per second.
			score+=scorePerSecond*(Time.deltaTime/3);
		}
	}
	IEnumerator showLoadingText()
	{
		UI.loadingUI.enabled=true;
		yield return new WaitForSeconds(10);
		UI.loadingUI.enabled=false;
	}
	void Update () 
	{
		UI.ScoreUI.text = "Metres: " + score.ToString("F0");
		
		if(nextAchievementId<=25){
		// Scores are compared as rounded text, so an achievement only fires on a frame where the
		// score rounds to exactly the next step of 5. Ids 4 to 25 map to 5, 10 and so on up to 110
		// metres.
		if(score.ToString("F0").Equals(nextAchievementScore.ToString()) && !unlockedAchivements.Contains(nextAchievementId.ToString()))
		{	
			StartCoroutine(achvementAppear(achievementsList[nextAchievementId].title));
			//modify achievements string
			string newAchievements = getAcivements() + nextAchievementId.ToString();
			PlayerPrefs.SetString("Achievements", newAchievements);
			nextAchievementId++;
			nextAchievementScore+=5;
		}
		else if(score.ToString("F0").Equals(nextAchievementScore.ToString()) && unlockedAchivements.Contains(nextAchievementId.ToString()))
		{
			nextAchievementScore+=5;
			nextAchievementId++;
			Debug.Log("reached here");
		}
		}
		
		if(UI.startHintUI)//Only shows START hint at the beginning of the level part.
		{
			if (!playerControls.play)
			{
				UI.startHintUI.enabled=true;
			}
			else
			{
				UI.startHintUI.enabled=false;
			}
		}
		
		#region CoinAmount calculation (higher distance gives more coins)
		if(playerControls.gameOver)
		{
			
			// Bands are exclusive below and inclusive above. Scores of 0.99 or less give no coins,
			// as Restart sets coinAmount back to 0. Past 30.99 the coins equal whole metres, so
			// 42.7 gives 42.
			if(score>0.99 & score<=2.99)
			{
				coinAmount=1;
			}
			else if(score>2.99 & score<=5.99)
			{
				coinAmount=2;
			}
			else if(score>5.99 & score<=10.99)
			{
				coinAmount=3;
			}
			else if(score>10.99 & score<=15.99)
			{
				coinAmount=4;
			}
			else if(score>15.99 & score<=20.99)
			{
				coinAmount=6;
			}
			else if(score>20.99 & score<=25.99)
			{
				coinAmount=8;
			}
			else if(score>25.99 & score<=30.99)
			{
				coinAmount=10;
			}
			else if(score>30.99)
			{
				coinAmount=(int)score;
			}
			
			// coinsAdded keeps the award to once per run, since this block runs every frame while
			// gameOver is set. Restart clears it.
			if(coinsAdded==0)
			{
				PlayerPrefs.SetInt("coins",PlayerPrefs.GetInt("coins")+coinAmount);
			
				StartCoroutine(playCoinTextAnimation());
				
				coinsAdded=1;
			}
		#endregion
		
		// A missing Score key is seeded with the current score, so the record check that follows
		// will not fire for it.
		if (!PlayerPrefs.HasKey("Score"))
		{
			PlayerPrefs.SetFloat("Score",score);
		}
		if (PlayerPrefs.GetFloat("Score")<score)
		{
			UI.ScoreUI.enabled=false;
			UI.newRecordUI.enabled=true;
			UI.newRecordUI.text="New record:"+score.ToString("F0");
			PlayerPrefs.SetFloat("Score",score);
		}
		
		// The upgrades icon is only checked once per game over. The else-if chain stops at the
		// first item that is still locked and affordable.
		if(coinCheckDone==0)
		{
			
			unlockedItems=PlayerPrefs.GetString("unlockedItems");
			int savedCoins = PlayerPrefs.GetInt("coins");
			if(!unlockedItems.Contains("1") && savedCoins>=200)
			{
				UI.upgradesButton.texture = unlockButtonTexture_new;
			}
			else if(!unlockedItems.Contains("2") && savedCoins>=300)
			{
				UI.upgradesButton.texture = unlockButtonTexture_new;
			}
			else if(!unlockedItems.Contains("3") && savedCoins>=500)
			{
				UI.upgradesButton.texture = unlockButtonTexture_new;
			}
			else if(!unlockedItems.Contains("4") && savedCoins>=2000)
			{
				UI.upgradesButton.texture = unlockButtonTexture_new;
			}
			coinCheckDone=1;
		}
		
		UI.bestScoreUI.text="Best: "+PlayerPrefs.GetFloat("Score").ToString("F0");
		UI.CoinsUI.text="Coins: "+ currentCoins;
		
			UI.restrartButton.enabled=true;
			UI.exitButton.enabled=true;
			UI.bestScoreUI.enabled=true;
			UI.CoinsUI.enabled=true;
			
			UI.moreAppsButton.enabled=true;
			UI.upgradesButton.enabled=true;
			UI.rateButton.enabled=true;
			
		#region Chartboost ad show
		// Rewarded videos are cached or offered only until bgmusicObj.videoWatched is 1. Restart
		// clears that flag each time videoCounter reaches 5.
		if(!ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default) & bgmusicObj.videoWatched!=1)
		{
			ChartboostSDK.Chartboost.cacheRewardedVideo(ChartboostSDK.CBLocation.Default);
		}
		
		else if(ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default) & bgmusicObj.videoWatched!=1)
		{
			UI.videoButton.enabled=true;
			
			if(videoButtonBlinking==0)
			{
				StartCoroutine(animateVideoButton());
				videoButtonBlinking=1;
			}
		}
		#endregion
		
		UI.friendScoresButton.enabled=true;
		
		UI.myRank.enabled=true;
		
		#region Admob ad show
		if(adsEnabled)
		{
			
			admobAndroidClass.bannerView.Show();
			
			// Chartboost is tried first and gated by the AdMob timer. interstitialShown keeps it
			// to at most one attempt per game over.
			if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default) && interstitialShown == 0 && admobAndroidClass.adTimerReady==1) {
				ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);//show it
				admobAndroidClass.adTimerReady=0;
				admobAndroidClass.resetAdTimer();
				interstitialShown = 1; //set this to 1, so it won't happen again
			} else if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)  && interstitialShown==0) {
				
				// AdMob shows only after Chartboost has missed three game overs in a row and the
				// run scored more than 2. The counter stops at 3.
				if(chartboostFailCounter<3){chartboostFailCounter+=1;} // this int checks if chartboost interstitial has failed 3 times in a row. If so, then we can let admob work. 
				
				// The first miss only requests an AdMob interstitial. It is shown on a later miss
				// once loaded, and then the flag clears so another request can follow.
				if(showAdmobInt==0)//This is needed to tell admob to stop loading ads so often.
				{
					admobAndroidClass.RequestInterstitial();//make an ad request
					showAdmobInt=1;
				}
				else if(admobAndroidClass.admobInterstitialLoaded==1 & chartboostFailCounter>=3 & score>2)//The reason to do it again is so that
				{											//there would be a max of 3 fails in AD loading. Most times, internet connection is bad when it fails, but occasionally it doesn't work before death.
								
					admobAndroidClass.ShowInterstitial ();
					admobAndroidClass.admobInterstitialLoaded=0;
					admobAndroidClass.adTimerReady=0;
					admobAndroidClass.resetAdTimer();
					
					showAdmobInt=0;
				}
				
				if(admobAndroidClass.admobIntFailed==1)
				{
					admobAndroidClass.RequestInterstitial();//make an ad request
					admobAndroidClass.admobIntFailed=0;
				}				
				
				interstitialShown = 1; //set this to 1, so it won't happen again
			}
		}
		#endregion

		if(Input.touchCount > 0) 
		{
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
				//if pressed the restart button, restart. If exit, exit. (previously was default mobile input, but now it's working)
				if(UI.restrartButton.HitTest(Input.GetTouch(0).position)) 
				{
					PlaySound(UI.clickSound);
					StartCoroutine ("Restart");
				}
				else if(UI.myRank.HitTest(Input.GetTouch(0).position))
				{
					if(adsEnabled){admobAndroidClass.bannerView.Hide();}
					PlaySound(UI.clickSound);	
					Application.LoadLevel(3);
					
				}
				else if(UI.mainMenuButton.HitTest(Input.GetTouch(0).position))
				{
					if(adsEnabled){admobAndroidClass.bannerView.Hide();}
					PlaySound(UI.clickSound);	
					Application.LoadLevel(0);
				}
				else if(UI.friendScoresButton.HitTest(Input.GetTouch(0).position))
				{
					PlaySound(UI.clickSound);
					Application.LoadLevel(4);
				}
				else if(UI.rateButton.HitTest(Input.GetTouch(0).position))
				{
					PlaySound(UI.clickSound);
					Application.OpenURL("http://game-site.example/");
					
				}
				#region Chartboost video ad
				else if(UI.videoButton.HitTest(Input.GetTouch(0).position))
				{
					PlaySound(UI.clickSound);
					
					ChartboostSDK.Chartboost.showRewardedVideo(ChartboostSDK.CBLocation.Default);
				}
				#endregion
				else if(UI.moreAppsButton.HitTest(Input.GetTouch(0).position))
				{
					PlaySound(UI.clickSound);	
					StartCoroutine(showLoadingText());
					
					if (ChartboostSDK.Chartboost.hasMoreApps(ChartboostSDK.CBLocation.Default)) {
						ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
					} 
					else
					{
						ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default);
						ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
					}
				}
				else if(UI.exitButton.HitTest(Input.GetTouch(0).position))
				{
					PlaySound(UI.clickSound);	
					Application.Quit();
				}
				else if(UI.upgradesButton.HitTest(Input.GetTouch(0).position))
				{
					PlaySound(UI.clickSound);
					Application.LoadLevel (6);
				}
			}
		}
		}
		else
		{
			UI.ScoreUI.enabled=true;
			UI.rateButton.enabled=false;
			
			UI.videoButton.enabled=false;
			UI.newRecordUI.enabled=false;
			UI.loadingUI.enabled=false;
			UI.restrartButton.enabled=false;
			UI.exitButton.enabled=false;
			UI.bestScoreUI.enabled=false;
			UI.CoinsUI.enabled=false;
			UI.moreAppsButton.enabled=false;
			UI.upgradesButton.enabled=false;
			UI.friendScoresButton.enabled=false;
			UI.myRank.enabled = false;
		}
		// This loop and the obstacle loops below run every frame, whether or not the run is over.
		for (int i=0; i<(level.Length);i++)
		{
			// A part is recycled once the player is more than half the pool's length past it. With
			// 6 parts 10 units wide, that is 30 units, and the part jumps to the start point plus
			// the running nextDistance.
			if (Player.position.x > level[i].position.x + (distanceInterval * preloadLevelParts)/2)
			{
				//arbitrary formula to center preloadedlevel parts under the distance at which player dies.
				// nextDistance keeps growing from the value LoadLevel or ReloadLevel left, so each
				// recycled part lands one interval beyond the furthest one placed.
				nextDistance+=distanceInterval;//nextdistance is multiplied by number of levelparts(0,1,2,..).Creates cumulative distance which always changes.
				level[i].position = new Vector3 (levelStartPoint.position.x +nextDistance,levelStartPoint.position.y,levelStartPoint.position.z);
			}
		}
		foreach (obstacles obj in Obstacles){//obstacles check bellow.
			for(int i=0; i<obj.preloadedObstacles.Count;i++)
			{
				// An obstacle counts as passed once it is 10 units behind the player. The Contains
				// check stops the same one being counted twice.
				if(obj.preloadedObstacles[i].position.x <= (Player.position.x - 10) && !obj.passedObstacles.Contains(obj.preloadedObstacles[i]))
				{
					obj.passedObstacles.Add(obj.preloadedObstacles[i]);
					passed++;
				}
			}
			for(int j=0; j<obj.passedObstacles.Count;j++)
			{
				rnd = Random.Range(0, Obstacles.Count);
				for(int n=0; n<Obstacles[rnd].passedObstacles.Count; n++)
				{
					
						// Obstacles are respawned once half the pool or more has been passed,
						// 10 of 20 for four types, and only when the random type's passed list is
						// as long as the current one. Other counts leave them waiting.
						if(passed >= (obstaclesPreloadCount/2) && (Obstacles[rnd].passedObstacles.Count==obj.passedObstacles.Count))
						{
							newObstaclePos.y = levelStartPoint.position.y + Random.Range (Obstacles[rnd].Positions.min.y,Obstacles[rnd].Positions.max.y);
							
							// newObstaclePos.x is never reset here, so respawned obstacles
							// continue the running x offset from LoadObstacles. Only
							// ReloadObstacles sets it back to 0.
							Obstacles[rnd].passedObstacles[j].position = levelStartPoint.position + newObstaclePos;
							Obstacles[rnd].passedObstacles[j].gameObject.SetActive(true);
								
							newObstaclePos.x += Random.Range(Obstacles[rnd].Positions.min.x, Obstacles[rnd].Positions.max.x); 
							
							// Removing at j shifts the later entries down, so the next j sees a
							// different obstacle. passed is lowered to match.
							Obstacles[rnd].passedObstacles.RemoveAt(j);
							passed--;
							break;
						}
				}
			}
		}
	}

	void LoadLevel()
	{
		nextDistance = 0;
		for (int i=0; i<preloadLevelParts; i++)
		{
			nextDistance += distanceInterval;
			level [i] = (Transform)Instantiate(levelPart, new Vector3 (levelStartPoint.position.x + nextDistance,levelStartPoint.position.y,levelStartPoint.position.z), Quaternion.identity);
		}
	}
	void ReloadLevel()
	{
		nextDistance = 0;
		for (int i=0; i<level.Length; i++)
		{
			nextDistance += distanceInterval;
			level [i].position = new Vector3 (levelStartPoint.position.x + nextDistance,levelStartPoint.position.y,levelStartPoint.position.z);
		}
		ReloadObstacles();
	}
	
	void LoadObstacles()
	{
		for(int i=0;i<obstaclesPreloadCount;i++)
		{
			rnd = Random.Range(0, Obstacles.Count);
			newObstaclePos.y = levelStartPoint.position.y + Random.Range (Obstacles[rnd].Positions.min.y,Obstacles[rnd].Positions.max.y);
			
			Obstacles[rnd].preloadedObstacles.Add((Transform)Instantiate(Obstacles[rnd].obstaclePrefab, levelStartPoint.position + newObstaclePos, Quaternion.identity));
			
			newObstaclePos.x += Random.Range(Obstacles[rnd].Positions.min.x, Obstacles[rnd].Positions.max.x);
			
			// When Ach4available is 1, the first spawned obstacle is tagged Obstacle1.
			if(i==0 & PlayerPrefs.GetInt("Ach4available")==1)
			{
				Obstacles[rnd].preloadedObstacles[0].tag = "Obstacle1";
			}
		}
	}
	
	/// <summary>
	/// All obstacles are destroyed and rebuilt, so passed and the x offset have to start from 0
	/// again.
	/// </summary>
	void ReloadObstacles()
	{
		passed = 0;
		newObstaclePos.x = 0;
		
		foreach(obstacles obj in Obstacles){		
			for(int i=0; i<obj.preloadedObstacles.Count;i++)
			{
				Destroy (obj.preloadedObstacles[i].gameObject);
			}
			obj.preloadedObstacles.Clear();
			obj.passedObstacles.Clear();
		}
		
		LoadObstacles();
	}
	
	public void updateCoinText()//this method runs on UI ad button press
	{
		UI.videoButton.enabled=false;
		
		StartCoroutine(playCoinTextAnimation());
	}
	
	IEnumerator playCoinTextAnimation()// updates coin text gradually
	{
		int updatedCoinAmount = PlayerPrefs.GetInt("coins");
		float waitTime = 0.2f;
		
		// When more than 3 coins are owed, the count ticks every 0.1 s instead of every 0.2 s.
		// Each tick adds one coin and plays a sound.
		if((updatedCoinAmount-currentCoins)>3)
		{
			waitTime=0.1f;//waitTime is shorter if there is a lot to add because animation would take too much time.
		}
		while(currentCoins<updatedCoinAmount)// this happens until current text has reached the increased number
		{
			
			yield return new WaitForSeconds(waitTime);
			
			PlaySound(UI.coinSound);//coins sound effect
			
			currentCoins++;
		}
	}

	
	//works until ad is on.Flashing green and red indicated User that button can be pressed to get extra coins.
	IEnumerator animateVideoButton()
	{
		//This is needed to prevent animation when it's not visible. OBSCURE but necessary.
		while (playerControls.gameOver) {
		UI.videoButton.texture = movieTexture_green;
		
			yield return new WaitForSeconds(0.5f);//flash time if green
		
		UI.videoButton.texture = movieTexture_red;
		
			yield return new WaitForSeconds(0.8f);//flash time if red
		}
	}
	
	IEnumerator Restart()
	{
		// The wait lets the click sound start before the level and obstacles are reset.
		yield return new WaitForSeconds(0.1f);//this wait is needed to properly play sound before scene changes(reload)
		
		if(adsEnabled)
		{
			if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
			{
				ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
			}
			
			// The banner is hidden on eleven restarts, counts 0 to 10. The twelfth restart only
			// resets the counter, so the banner stays up.
			if (admobCounter<=10) { //it's like SHOW AD 10 times before hiding it for some time.
			admobAndroidClass.bannerView.Hide ();
			admobCounter+=1;
			}
			else
			{
			admobCounter=0;
			}
		}
		
		Player.position = PlayerSpawnPoint.position;
		ReloadLevel();
		
		// The score is cleared after ReloadLevel. gameOver is then set to false, so the end-of-run
		// block stops on the next frame.
		score = 0;
		playerControls.gameOver = false;
		
		playerControls.Reset();
		coinsAdded=0;
		coinAmount=0;
		currentCoins = PlayerPrefs.GetInt("coins");
		interstitialShown = 0;
		coinCheckDone=0;
		videoButtonBlinking=0;
		
		
		if(bgmusicObj.motherObject==1 && bgmusicObj.videoWatched==1)
		{
			bgmusicObj.videoCounter+=1;
		}
		// Once five restarts have passed after a watched video, the rewarded video is offered
		// again and the count starts over for the next one.
		if(bgmusicObj.videoCounter==5)
		{
			bgmusicObj.videoWatched=0;
			bgmusicObj.videoCounter=0;
		}
	}
	
	void PlaySound(AudioClip ac){
		
		if (ac)//clik it only if there is an actual sound.
		{
			audio.clip = ac;
			audio.Play();
		}
	}
	
	void OnDrawGizmos()
	{
		float distance = 0;
		for(int i=0;i<Obstacles.Count;i++)
		{
			string minLabel = Obstacles[i].obstaclePrefab.name + " Min: " + (levelStartPoint.position.y + Obstacles[i].Positions.min.y).ToString() + ";";
			string maxLabel = Obstacles[i].obstaclePrefab.name + " Max: " + (levelStartPoint.position.y + Obstacles[i].Positions.max.y).ToString() + ";";
						
			Vector3 maxPoint = new Vector3(levelStartPoint.position.x,levelStartPoint.position.y +Obstacles[i].Positions.max.y,levelStartPoint.position.z);
			Vector3 minPoint = new Vector3(levelStartPoint.position.x,levelStartPoint.position.y +Obstacles[i].Positions.min.y,levelStartPoint.position.z);
			
			// When min and max y are almost the same, one combined label is drawn instead of two.
			if(Mathf.Abs(Obstacles[i].Positions.max.y-Obstacles[i].Positions.min.y)>0.05)//checks if Max and Min y positions
			{
			GizmoText.DrawTextBox(maxPoint, new Vector2(distance,0),50,100,20,maxLabel,7,Color.green);
			}
			else
			{
			minLabel = Obstacles[i].obstaclePrefab.name + " Min-Max: \n" + (levelStartPoint.position.y + Obstacles[i].Positions.min.y).ToString() + " - " + (levelStartPoint.position.y + Obstacles[i].Positions.max.y).ToString() + ";";
			}
			
			GizmoText.DrawTextBox(minPoint, new Vector2(distance,0),50,100,20,minLabel,7,Color.green);
			
			distance+=3.5f;//cool effect :). Spreads obstacle names in a cool way so they don't overlap each other.
			
		}
		Vector2 lvlpart = new Vector2(levelPart.GetComponent<BoxCollider2D>().size.x,-0.2f);//y offset 

			
		Gizmos.DrawWireSphere (new Vector3(levelStartPoint.position.x + lvlpart.x, levelStartPoint.position.y, levelStartPoint.position.z),0.1f);
		GizmoText.DrawTextBox(levelStartPoint.position, lvlpart,50,150,20,"Level and obstacles start point",8,Color.white);
		
		GizmoText.DrawTextBox(PlayerSpawnPoint.position, Vector2.zero,50,150,20,"SPAWN POINT",8,Color.white);
	}
}
[System.Serializable]
public class obstacles

{
	public Transform obstaclePrefab;
	public positions Positions;
	[HideInInspector]
	public List<Transform> preloadedObstacles = new List<Transform>();
	[HideInInspector]
	public List<Transform> passedObstacles = new List<Transform>();
}
[System.Serializable]
public class positions
{
	public Vector2 min;
	public Vector2 max;
}

[System.Serializable]//IT CAN BECOME HANDY.
public class ui
{
	public GUIText ScoreUI;
	public GUIText CoinsUI;
	public GUIText newRecordUI;
	public GUIText bestScoreUI;
	public GUIText loadingUI;
	public GUITexture restrartButton;
	public GUITexture friendScoresButton;
	public GUITexture exitButton;
	public GUITexture rateButton;
	public GUITexture videoButton;
	public GUIText startHintUI; //START hint UI
	public GUITexture myRank;
	public GUITexture mainMenuButton;
	public GUITexture moreAppsButton;
	public GUITexture upgradesButton;
	
	
	//sound
	public AudioClip clickSound;
	public AudioClip coinSound;
	
}
