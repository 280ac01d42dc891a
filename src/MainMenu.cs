/*
 * Runs a Unity main menu. Start initializes ads, shows a top banner, resets the time scale and
 * restores sound, quality and privacy-consent state from PlayerPrefs into both the engine and the
 * indicator objects. The button handlers write the same keys ("Sound", "qualitylvl",
 * "PrivacyCheck") and toggle the same indicators, so Start and the handlers must agree on key
 * names and stored values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    // Options
    public GameObject SettingDialouge;
    public int quality;
    public GameObject highquality, Mediumquality, lowquality, on, off, audiosource;
    /// <summary>
    /// Holds the stored "Sound" value; only 0 and 1 change anything in Start.
    /// </summary>
    private int sounds;

    //Privacy
    public GameObject PrivacyDialogue;
  

    private void Start()
    {     
        Advertisements.Instance.Initialize();
        Advertisements.Instance.ShowBanner(BannerPosition.TOP, BannerType.SmartBanner);
        //for P-A-U-S-E
        Time.timeScale = 1;
        //SoundPart
        sounds = PlayerPrefs.GetInt("Sound");
        // GetInt returns 0 for a missing key, so on first launch sound counts as off until
        // AgreeButton stores 1. Any other stored value leaves the audio source and the on/off
        // objects as they are in the scene.
        if (sounds == 0)
        {
            audiosource.GetComponent<AudioSource>().enabled = false;
            on.SetActive(false);
            off.SetActive(true);
        }
        if (sounds == 1)
        {
            audiosource.GetComponent<AudioSource>().enabled = true;
            off.SetActive(false);
            on.SetActive(true);
        }

        // A missing key gives 0, the first quality level. setqualityvalues only handles 5, 3 and
        // 0, so any other stored level leaves the indicators as they are in the scene.
        quality = PlayerPrefs.GetInt("qualitylvl");
        QualitySettings.SetQualityLevel(quality);
        setqualityvalues();


        //Privacy
        int PrivacyCheck = PlayerPrefs.GetInt("PrivacyCheck");
        // A missing key reads as 0, so the dialogue shows on every launch until AgreeButton stores
        // 1.
        if (PrivacyCheck == 0)
        {
            PrivacyDialogue.SetActive(true);
        }
        if (PrivacyCheck == 1)
        {
            PrivacyDialogue.SetActive(false);
        }


    }
    /// <summary>
    /// Agreeing also turns sound on and stores "Sound" as 1, so the next Start finds both keys set.
    /// </summary>
    public void AgreeButton()
    {
        PlayerPrefs.SetInt("Sound", 1);
        audiosource.GetComponent<AudioSource>().enabled = true;
        off.SetActive(false);
        on.SetActive(true);
        PlayerPrefs.SetInt("PrivacyCheck", 1);
        PrivacyDialogue.SetActive(false);
        
    }
    public void Decline()
    {
        Application.Quit();
    }
    /// <summary>
    /// Repeats the indicator half of the three quality handlers; its level numbers must stay in
    /// step with theirs.
    /// </summary>
    public void setqualityvalues()
    {
        if (quality == 5)
        {
            Mediumquality.SetActive(false);
            lowquality.SetActive(false);
            highquality.SetActive(true);
        }
        if (quality == 3)
        {
            highquality.SetActive(false);
            lowquality.SetActive(false);
            Mediumquality.SetActive(true);
        }
        if (quality == 0)
        {
            highquality.SetActive(false);
            Mediumquality.SetActive(false);
            lowquality.SetActive(true);
        }

    }
    void Update()
    {
      
    }
    //---------------Play----------------------------
    public void onPlay()
    {
        // The scene load runs right after the interstitial request in the same call.
        Advertisements.Instance.ShowInterstitial(null);
        SceneManager.LoadScene("LevelSelection");
    }
   
    public void onRateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }
    public void onMoreApp()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }
    public void Exit()
    {
        Application.Quit();
    }
    public void onOption()
    { 
            SettingDialouge.SetActive(true);
    }
    /// <summary>
    /// High, medium and low map to quality levels 5, 3 and 0 here and in setqualityvalues.
    /// </summary>
    public void OnHighQuality()
    {
        QualitySettings.SetQualityLevel(5);
        PlayerPrefs.SetInt("qualitylvl", 5);
        Mediumquality.SetActive(false);
        lowquality.SetActive(false);
        highquality.SetActive(true);
    }
    public void OnMediumQuality()
    {
        QualitySettings.SetQualityLevel(3);
        PlayerPrefs.SetInt("qualitylvl",3);
        highquality.SetActive(false);
        lowquality.SetActive(false);
        Mediumquality.SetActive(true);
    }
    public void OnLowQuality()
    {
        QualitySettings.SetQualityLevel(0);
        PlayerPrefs.SetInt("qualitylvl", 0);
        highquality.SetActive(false);
        Mediumquality.SetActive(false);
        lowquality.SetActive(true);
    }
    
    
     /// <summary>
     /// Both sound handlers store the choice at once, so the next Start restores it.
     /// </summary>
     public void SoundOn()
    {
        
        PlayerPrefs.SetInt("Sound", 1);
        audiosource.GetComponent<AudioSource>().enabled = true;
        off.SetActive(false);
        on.SetActive(true);
    }
    public void Soundoff()
    {
        
        PlayerPrefs.SetInt("Sound", 0);
        audiosource.GetComponent<AudioSource>().enabled = false;
        on.SetActive(false);
        off.SetActive(true);

    }
    public void OptionDialougeHide()
    {
        SettingDialouge.SetActive(false);
    }
 
}
