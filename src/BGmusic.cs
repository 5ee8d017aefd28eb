/*
 * Plays looping background music that survives scene loads, pauses it while a Chartboost rewarded
 * video is shown, and adds the video's reward to the saved coin count. Only the first instance
 * with a clip starts the music; later instances skip that work in Start, but they still subscribe
 * to the video events.
 */
using UnityEngine;
using System;
using ChartboostSDK;

public class BGmusic : MonoBehaviour {
	public AudioClip backGroundMusic;
    public int audioPaused = 0;
    public int videoWatched = 0;
    /// <summary>
    /// Static, so it is shared by every instance and stays set after the first one starts playing.
    /// </summary>
    static bool created = false;
    /// <summary>
    /// Set to 1 only on the instance that started the music; only that instance pays rewards.
    /// </summary>
    public int motherObject = 0;
    public int videoCounter = 0;

    void Start()

    {
        if (backGroundMusic != null && created == false)
        {
            motherObject = 1;
            GetComponent<AudioSource>().loop = true;
            GetComponent<AudioSource>().clip = backGroundMusic;
            GetComponent<AudioSource>().Play();
            // Keeps this object alive when the scene changes, so the music keeps playing.
            DontDestroyOnLoad(this.gameObject);
            created = true;
        }
    }


    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable stops the handlers from running on a
        // disabled or destroyed object.
        ChartboostSDK.Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
        ChartboostSDK.Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
        ChartboostSDK.Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        ChartboostSDK.Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
    }

    void OnDisable()
    {
        ChartboostSDK.Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
        ChartboostSDK.Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
        ChartboostSDK.Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
        ChartboostSDK.Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
    }

    // Update is called once per frame
    void Update()
    {
        // Pressing "a" in DemoLevel adds 10 coins and refreshes the GameManager's coin display.
        if (Input.GetKeyDown("a") && Application.loadedLevelName.Equals("DemoLevel"))
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10);
            FindObjectOfType<GameManager>().updateCoinText();
        }
    }

    void didDisplayRewardedVideo(CBLocation location)
    {
        // The flag ensures the music is paused only once per video.
        if(audioPaused == 0)
        {
           GetComponent<AudioSource>().Pause();
           audioPaused = 1;
        }
    }
    
    /// <summary>
    /// Dismiss and close both resume the music; whichever fires first clears the flag, so the other
    /// does nothing.
    /// </summary>
    void didDismissRewardedVideo(CBLocation location)
    {
        if(audioPaused == 1)
        {
            GetComponent<AudioSource>().Play();
            audioPaused = 0;
        }
    }

    void didCloseRewardedVideo(CBLocation location)
    {
        if(audioPaused == 1)
        {
            GetComponent<AudioSource>().Play();
            audioPaused = 0;
        }
    }
	
    void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        // videoWatched is cleared by GameManager's Restart five restarts after a paid video, so
        // one completed video is paid until then.
        if(motherObject == 1 && videoWatched == 0){

        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + reward);
            if (Application.loadedLevelName.Equals("DemoLevel"))
        {
            FindObjectOfType<GameManager>().updateCoinText();
        }
        videoWatched = 1;
    }
    }
}
