/*
 * Shows one ad when the scene starts, then loads the Game scene. Global.m_maxLive is set to 3 if
 * the ad was watched to the end, and to 2 if it was skipped, failed, or was not ready within 5
 * seconds of Start. Awake initialises the ad service, and Update polls Ads until it either shows
 * the ad or times out; after that m_bAds stays false.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour
{
    private float m_startTime;
    private bool m_bAds;
    private float m_timeout = 5f;

    void Awake()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.allowPrecache = true;
            Advertisement.Initialize("UNITY_ADS_GAME_ID");
        }
        else
        {
            Debug.Log("Platform not supported");
        }
    }

    // Use this for initialization
    void Start()
    {
        m_bAds = true;
        m_startTime = Time.timeSinceLevelLoad;
    }

    // Update is called once per frame
    void Update()
    {
        Ads();
    }

    private void Ads()
    {
        if (!m_bAds)
        {
            return;
        }

        // On an unsupported platform no ad gets ready, so the timeout below loads the Game scene.
        if (Advertisement.isSupported && Advertisement.isInitialized && Advertisement.isReady())
        {
            ShowOptions showOptions = new ShowOptions();
            // pause asks the ad service to pause the game while the ad plays; HandleShowResult
            // then does the scene load.
            showOptions.pause = true;
            showOptions.resultCallback = HandleShowResult;
            Advertisement.Show(null, showOptions);
        }
        else if (Time.timeSinceLevelLoad - m_startTime > m_timeout)
        {
            Global.m_maxLive = 2;
            Global.GetAdsCount();
            Application.LoadLevel("Game");
        }
        else
        {
            return;
        }

        m_bAds = false;
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                Global.m_maxLive = 3;
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                Global.m_maxLive = 2;
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                Global.m_maxLive = 2;
                break;
        }

        Global.GetAdsCount();
        Application.LoadLevel("Game");
    }
}
