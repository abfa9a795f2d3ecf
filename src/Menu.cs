/*
 * Runs a menu scene. Buttons move the player between panels, each driven by an Animator: the main
 * buttons, FREECASH, SETTINGS, QUIT, ModeSelection, WalkingLevel and ShootingLevel. The last step
 * loads a gameplay scene behind a progress bar. Most transitions first close one Animator, then
 * call the next step by name through Invoke after a fixed delay, so the delays and the method-name
 * strings must stay in step. Choices travel through PlayerPrefs keys such as "Walk", "Shooting"
 * and "Settings" and through static fields such as Level_No. Start restores volumes and level
 * locks, and Update keeps volumes, score text and unlocked buttons current every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class Menu : MonoBehaviour {
    /// <summary>
    /// Handle of the scene load started by LoadYourAsyncScene. That coroutine polls it every frame
    /// until the new scene has activated.
    /// </summary>
    AsyncOperation async;

    public Dropdown Quality;

    public Image LoadingBarImage;

    /// <summary>
    /// Only entries 0 and 1 are used, and both get the saved effects volume, so the array needs at
    /// least two sources assigned.
    /// </summary>
    public AudioSource[] FX;
    /// <summary>
    /// Gets the saved "MuiscFXValue" volume in AtStartLoading, and gets it every frame in Update
    /// while settings are open.
    /// </summary>
    public AudioSource Music;


    //Animators
    public Animator MainUpButtons;
    public Animator RightMAin;
    public Animator LeftMain;
    public Animator FREECASH;
    public Animator SETTINGS;
    public Animator SETTINGSPANEL;
    public Animator QUIT;
    public Animator ModeSelection;
    public Animator WalkingLevel;
    public Animator ShootingLevel;
   
    /// <summary>
    /// LoadingOFF shows MainPanel1 after the start-up loading unless Level_Loading.nextlevelflag is
    /// 1. OnClickPlayButton switches to MainPanel2, which stays active until a level is picked.
    /// </summary>
    public GameObject MainPanel1, MainPanel2;
   
    public GameObject PlayModePanel;
    public GameObject WalkingLevels;
    public GameObject ShootingLevels;

    public GameObject LoadingPanel;
    public GameObject SETTINGBLACK;
    public GameObject LoadingToGameplay;
    public GameObject SwimmingPanel;

    /// <summary>
    /// These two objects swap. Opening settings shows ArrowPEachaButton and hides ArrowAgaButton,
    /// and closing settings reverses that.
    /// </summary>
    public GameObject ArrowAgaButton;
    public GameObject ArrowPEachaButton;

    public Button SettingButton;
    public Button Gifts;
    public Button removeads;

    public Slider MusicSlider;
    public Slider FXSlider;

    public GameObject Sorry;
    public GameObject SorryMode;
    public GameObject Congo;
    public GameObject ModeCongo;
    public GameObject ExitPAnel;

    public GameObject RemoveAdds;

    /// <summary>
    /// Both objects are deactivated in Start when "UNLOCKLEVELS" is 1.
    /// </summary>
    public GameObject UnlockLevelsssssssssss;
    public GameObject UnlockLevelsssssssssss1;

    /// <summary>
    /// button[i] pairs with locks[i] and buttons[i] pairs with locks1[i]. Start walks all four
    /// arrays with button.Length, so the other three must be at least that long.
    /// </summary>
    public Button[] button;
	public Button[] buttons;
    
    /// <summary>
    /// These are static, so their values belong to the type and persist when another scene is
    /// loaded. check is set to 0 in Start and again before each level load.
    /// </summary>
    public static int CAr, check;
    public static int CameraCheck;
    
    /// <summary>
    /// After Night, Dark, Sunny, Fire or Simplesky runs, exactly one of these five flags is 1.
    /// Before any of them runs, all five are 0.
    /// </summary>
    public static int NightMode;
    public static int Battle;
    public static int DarkMode;
    public static int DefaultMode;
    public static int FireMode;
    public static int SimpleSkyMode;
    
    /// <summary>
    /// E1, E2 and E3 keep exactly one of these three at 1 after any of them runs.
    /// ResetVariablesEnviroment clears all three first.
    /// </summary>
    public static int Env1, Env2, Env3;
    public static int ArcadeMode;

    
    public static int Enviro;

    /// <summary>
    /// Set by OnClickLevelSelection. LoadYourAsyncScene only starts a load for values 1 to 20, and
    /// the interstitial check uses the range 4 to 20.
    /// </summary>
    public static int Level_No =0;

    bool play;

    public GameObject[] locks;
	public GameObject[] locks1;
    
    public Text TotalScore;
    public Text TotalScoreCopy;

    /// <summary>
    /// Sets the four main-screen bools true to bring the main buttons in. Back handlers also call
    /// it by name through Invoke after their own panel has closed.
    /// </summary>
    void MainPAnelAnimationStart()
    {
        MainUpButtons.SetBool("UP", true);
        LeftMain.SetBool("LEFT", true);
        RightMAin.SetBool("Right", true);
        SETTINGS.SetBool("SETTINGS", true);
    }

    /// <summary>
    /// Clears the same four bools. Callers wait 1 to 1.3 s before opening the next panel so this
    /// exit animation can play first.
    /// </summary>
    void MainPAnelAnimationClose()
    {
        MainUpButtons.SetBool("UP", false);
        LeftMain.SetBool("LEFT", false);
        RightMAin.SetBool("Right", false);
        SETTINGS.SetBool("SETTINGS", false);
     

    }
    /// <summary>
    /// The 1.3 s delay lets MainPAnelAnimationClose finish before FREECASH opens.
    /// </summary>
    public void OnClickFreeCash()
    {
        ButtonSoundOn();
        MainPAnelAnimationClose();
        Invoke("Main1toFreeCash", 1.3f);
    }

    void Main1toFreeCash()
    {
        // The banner named "defaultBanner" is removed before it is shown again, so only one exists
        // at a time. Each screen picks its own size and position, here a SmartBanner at bottom
        // center. When "ADSUNLOCK" is 1, the banner is removed and not shown again.
        admob.Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");

        // SoundOnforPAnel briefly enables the AudioSource on the object named "Sound".
        SoundOnforPAnel();

        FREECASH.SetBool("FREECASH", true);

    }

    /// <summary>
    /// Clears FREECASH, then restarts the main animations and panel sound 1 s later. The banner is
    /// not touched here, so the bottom-center one from Main1toFreeCash stays.
    /// </summary>
    public void BackFromFreeCashtoMAin2()
    {
        ButtonSoundOn();
        FREECASH.SetBool("FREECASH", false);
        Invoke("MainPAnelAnimationStart", 1f);
        Invoke("SoundOnforPAnel", 1f);
    }


    #region OnClickSettingButton

    // setting button from main menu 1
    public void OnClickSettingButton()
    {
        // While settings are open, the banner becomes a MediumRectangle at the middle right.
        admob.Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.MIDDLE_RIGHT, 0, "defaultBanner");

        // While "Settings" is 1, Update copies both slider values into PlayerPrefs and into the
        // audio sources every frame. OnClickBackFromSetting sets it back to 0.
        PlayerPrefs.SetInt("Settings", 1);
        ButtonSoundOn();
        ArrowAgaButton.SetActive(false);
        ArrowPEachaButton.SetActive(true);


        SETTINGS.SetBool("SETTINGSPANEL", true);

        // Only the Image components are disabled, which hides the three main buttons while
        // SETTINGBLACK covers the screen. OnClickBackFromSettingOFFSETTingPAnelBlack enables them
        // again.
        SettingButton.GetComponent<Image>().enabled = false;
        Gifts.GetComponent<Image>().enabled = false;
        removeads.GetComponent<Image>().enabled = false;

        SETTINGBLACK.SetActive(true);

    }

    // back from setting panel to main menu one
    public void OnClickBackFromSetting()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");

        PlayerPrefs.SetInt("Settings", 0);
        ButtonSoundOn();

        // Sets the black-overlay bool on SETTINGSPANEL while the SETTINGS panel bool is cleared.
        SETTINGSPANEL.SetBool("SETTINGKAPANELBLACK", true);

        SETTINGS.SetBool("SETTINGSPANEL", false);

        ArrowAgaButton.SetActive(true);
        // The arrow is visible again but cannot be pressed until the restore step runs 2 s later.
        ArrowAgaButton.GetComponent<Button>().interactable = false;
        ArrowPEachaButton.SetActive(false);

        // The 2 s delay covers the settings close. The restore method re-enables the arrow, shows
        // the button images and hides SETTINGBLACK.
        Invoke("OnClickBackFromSettingOFFSETTingPAnelBlack", 2f);

    }
    void OnClickBackFromSettingOFFSETTingPAnelBlack()
    {
        ArrowAgaButton.GetComponent<Button>().interactable = true;
        SettingButton.GetComponent<Image>().enabled = true;
        Gifts.GetComponent<Image>().enabled = true;
        removeads.GetComponent<Image>().enabled = true;

        SETTINGBLACK.SetActive(false);
    }
    #endregion

    #region OnClickQuitButton

    /// <summary>
    /// Same pattern as the free-cash flow: the main buttons leave, then the QUIT panel opens 1.3 s
    /// later.
    /// </summary>
    public void OnClickQuitButton()
    {
        ButtonSoundOn();
        MainPAnelAnimationClose();
        Invoke("Main1toQUIT", 1.3f);
    }

    void Main1toQUIT()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        // While the quit panel is open, the banner moves to top center.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");

        SoundOnforPAnel();

        QUIT.SetBool("QUIT", true);

    }

    /// <summary>
    /// Moves the banner back to bottom center and brings the main screen back 1 s after QUIT
    /// closes.
    /// </summary>
    public void BackFromQUITtoMAin2()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");

        ButtonSoundOn();
        QUIT.SetBool("QUIT", false);
        Invoke("MainPAnelAnimationStart", 1f);
        Invoke("SoundOnforPAnel", 1f);
    }

    /// <summary>
    /// Closes the QUIT panel and calls Application.Quit 1 s later. Application.Quit has no effect
    /// in the Editor.
    /// </summary>
    public void OnClickYesIQuit()
    {
        ButtonSoundOn();
        QUIT.SetBool("QUIT", false);
        Invoke("YesIQuit", 1f);
    }
    void YesIQuit()
    {
        Application.Quit();
    }
    #endregion

    #region OnClickPlayMain
    /// <summary>
    /// Enabling MainPanel1's Animator starts its exit, and MainPanel2 is activated at once, so both
    /// are visible during the change. After 1.4 s, Main1toMAin2 starts the main animations and
    /// deactivates MainPanel1.
    /// </summary>
    public void OnClickPlayButton()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");

        ButtonSoundOn();
        Invoke("Main1toMAin2", 1.4f);
        Invoke("SoundOnforPAnel", 1.4f);

        MainPanel1.GetComponent<Animator>().enabled = true;
        MainPanel2.SetActive(true);
    }
    void Main1toMAin2()
    {
        MainPAnelAnimationStart();

        MainPanel1.SetActive(false);
    }


    /// <summary>
    /// Clears the main animations, then opens PlayModePanel and the ModeSelection animation 1 s
    /// later.
    /// </summary>
    public void OnClickPlayGame()
    {

        ButtonSoundOn();
        MainPAnelAnimationClose();
        Invoke("Main2toModeSelection", 1f);
    }
    void Main2toModeSelection()
    {
        SoundOnforPAnel();
        PlayModePanel.SetActive(true);
        ModeSelection.SetBool("ModeSelection", true);
    }


    /// <summary>
    /// Both branches clear "Walk" and "Shooting", so a later load or LoadingOFF does not see a
    /// stale mode. When Level_Loading.nextlevelflag is 1, the branch repeats the OnClickPlayButton
    /// sequence without the banner change. Otherwise it only replays the main animations after 1.5
    /// s.
    /// </summary>
    public void BackFromModeSelectiontoMAin2()
    {
        if (Level_Loading.nextlevelflag == 1)
        {
            ButtonSoundOn();
            ModeSelection.SetBool("ModeSelection", false);
            PlayerPrefs.SetInt("Walk", 0);
            PlayerPrefs.SetInt("Shooting", 0);
            MainPanel1.GetComponent<Animator>().enabled = true;
            MainPanel2.SetActive(true);
            Invoke("Main1toMAin2", 1.4f);

        }
        else
        {
            PlayerPrefs.SetInt("Walk", 0);
            PlayerPrefs.SetInt("Shooting", 0);
            ButtonSoundOn();
            ModeSelection.SetBool("ModeSelection", false);
            Invoke("MainPAnelAnimationStart", 1.5f);
            Invoke("SoundOnforPAnel", 1.5f);
        }
    }

    #endregion

    #region WalkingMode

    /// <summary>
    /// "Walk" = 1 is what OnClickLevelSelection and LoadYourAsyncScene read to choose the walking
    /// grid and its scene table. This method leaves "Shooting" untouched; the back handlers clear
    /// both keys.
    /// </summary>
    public void OnClickWalkingMode()
    {
        PlayerPrefs.SetInt("Walk", 1);

        ButtonSoundOn();

        ModeSelection.SetBool("ModeSelection", false);

        // The walking grid opens at 1.5 s and the panel sound plays at 1.7 s, after ModeSelection
        // starts closing.
        Invoke("SoundOnforPAnel", 1.7f);
        Invoke("OpenWalkingLevels", 1.5f);

    }

    void OpenWalkingLevels()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        // While the level grid is open, the banner becomes a MediumRectangle at the bottom left.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");

        WalkingLevel.SetBool("WalkingLevel", true);
    }

    /// <summary>
    /// Clears "Walk", closes the walking grid and reopens mode selection. MainPanel2 is activated
    /// only when Level_Loading.nextlevelflag is 1. SwimmingPanel is hidden 0.5 s later.
    /// </summary>
    public void BackFromWalkingLeveltoMAin2()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");


        if (Level_Loading.nextlevelflag == 1)
        {
            MainPanel2.SetActive(true);
        }

        PlayerPrefs.SetInt("Walk", 0);
        ButtonSoundOn();
        WalkingLevel.SetBool("WalkingLevel", false);
        ModeSelection.SetBool("ModeSelection", true);

        Invoke("OnClickSwimmingBackBtn", 0.5f);


    }
    #endregion

    #region Swimming Mode

    /// <summary>
    /// Only deactivates SwimmingPanel. It is also called by name from BackFromWalkingLeveltoMAin2.
    /// </summary>
    public void OnClickSwimmingBackBtn()
    {
        SwimmingPanel.SetActive(false);
       
    }
    /// <summary>
    /// Closes mode selection and plays the panel sound 1.5 s later. It sets no PlayerPrefs key and
    /// opens no panel.
    /// </summary>
    public void OnClickSWimmingMode()
    {
        ButtonSoundOn();
        ModeSelection.SetBool("ModeSelection", false);
        Invoke("SoundOnforPAnel", 1.5f);

    }

    #endregion



    #region ShootingMode

    /// <summary>
    /// Mirrors OnClickWalkingMode with "Shooting" = 1. Here the grid and the sound both fire at 1.5
    /// s.
    /// </summary>
    public void OnClickShootingMode()
    {
        PlayerPrefs.SetInt("Shooting", 1);

        ButtonSoundOn();

        ModeSelection.SetBool("ModeSelection", false);

        Invoke("SoundOnforPAnel", 1.5f);
        Invoke("OpenShootingLevels", 1.5f);
    }

    void OpenShootingLevels()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        ShootingLevel.SetBool("ShootingLevel", true);
    }

    /// <summary>
    /// Clears "Shooting", swaps the shooting grid for mode selection and restores the bottom-center
    /// banner. Unlike the walking back button, it does not touch SwimmingPanel or MainPanel2.
    /// </summary>
    public void BackFromShootingLeveltoMAin2()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        PlayerPrefs.SetInt("Shooting", 0);
        ButtonSoundOn();
        ShootingLevel.SetBool("ShootingLevel", false);
        ModeSelection.SetBool("ModeSelection", true);


    }
    #endregion








    /// <summary>
    /// i comes from the level button's click parameter. The grid that gets closed depends on
    /// "Shooting": any value other than 1 closes the walking grid.
    /// </summary>
    public void OnClickLevelSelection(int i)
    {
        Level_No = i;

        if (PlayerPrefs.GetInt("Shooting") == 1)
        {
            ShootingLevel.SetBool("ShootingLevel", false);
        }
        else
        {
            WalkingLevel.SetBool("WalkingLevel", false);
        }

        
        MainPanel2.SetActive(false);

        ButtonSoundOn();
        // The coroutine waits 0.5 s before reading Level_No and the mode keys. The interstitial
        // check below therefore runs before any scene load begins.
        StartCoroutine(LoadYourAsyncScene());
        // A full-screen ad is offered only for levels 4 to 20, only when one is already loaded and
        // only while "ADSUNLOCK" is not 1. Levels 1 to 3 never show one.
        if (Level_No > 3 && Level_No <= 20 && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
            }
        }

    }
    #region Ratw,Privacy,Moregames

    /// <summary>
    /// Plays the click sound and opens a fixed store URL through Application.OpenURL. The privacy
    /// and more-games handlers below do the same with their own URLs.
    /// </summary>
    public void RateUs()
    {
        ButtonSoundOn();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.highway.game");
    }
    public void OnClickPrivacyPolicy()
    {
        Application.OpenURL("https://play.google.com/store/apps");
        ButtonSoundOn();
    }
    public void OnClickMoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
        ButtonSoundOn();
    }
    #endregion

    // Use this for initialization
    void Start()
    {
        // Removes any banner left from an earlier scene. AtStartLoading's Bannner call shows a new
        // top-center one 0.5 s later.
        admob.Admob.Instance().removeBanner("defaultBanner");

        // "ADSUNLOCK" set to 1 hides the remove-ads offer, and every banner and interstitial of the
        // menu is then skipped.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 1)
        {
            RemoveAdds.SetActive(false);
        }
        // The sliders start at the saved volumes, so an open settings panel saves them back unchanged.
        MusicSlider.value = PlayerPrefs.GetFloat("MuiscFXValue", MusicSlider.value);
        FXSlider.value = PlayerPrefs.GetFloat("SoundFXValue", FXSlider.value);
        // Schedules the start-up banner, the loading-panel fade at 3 s and LoadingOFF at 3.5 s.
        AtStartLoading();

        play = false;
        check = 0;
        // Invoke delays and WaitForSeconds run on scaled time. If timeScale were still 0 from an
        // earlier scene, none of the delayed menu steps would ever fire.
        Time.timeScale = 1;

        //Level  unlocking
        for (int i = 0; i < button.Length; i++)
        {
            // A level unlocks only when its key holds its own number. For example, i = 2 reads
            // "Level3", and the button opens only if that value is 3. Missing keys read 0, which
            // never matches.
            if (PlayerPrefs.GetInt("Level" + (i + 1).ToString()) == (i + 1))
            {
                button[i].interactable = true;
                locks[i].gameObject.SetActive(false);
            }
            // The second grid uses the same rule with the "Levels" prefix, so "Levels3" must be 3
            // for buttons[2].
            if (PlayerPrefs.GetInt("Levels" + (i + 1).ToString()) == (i + 1))
            {
                buttons[i].interactable = true;
                locks1[i].gameObject.SetActive(false);
            }

        }
        // "UNLOCKLEVELS" = 1 hides both unlock offers and opens every button and lock in both
        // grids, whatever the per-level keys say.
        if (PlayerPrefs.GetInt("UNLOCKLEVELS") == 1)
        {
            UnlockLevelsssssssssss.SetActive(false);
            UnlockLevelsssssssssss1.SetActive(false);
                for (int i = 0; i < button.Length; i++)
                {
                    button[i].interactable = true;
					locks[i].gameObject.SetActive(false);
					buttons[i].interactable = true;
					locks1[i].gameObject.SetActive(false);
                }
			
            
        }

      
    }



    /// <summary>
    /// Hides both "sorry" messages together.
    /// </summary>
    public void SorryOFf()
    {
        Sorry.SetActive(false);
        SorryMode.SetActive(false);
    }
    public void Playyyyyyyyyyyyyyyyyyyyyyyyyy()
    {
        ButtonSoundOn();
       

    }
    #region Back From MAin Panel BAck Btn


    /// <summary>
    /// Reloads the active scene by its build index, so Start runs again and every panel returns to
    /// its scene setup. The static fields keep their values across the reload.
    /// </summary>
    public void BackFromMAinPAnel()
    {
        SceneManager.LoadScene(Application.loadedLevel); //Refresh Level
    }
    #endregion
    #region ButtonEnviro
    /// <summary>
    /// Clears Env1 to Env3 so the E1 to E3 handlers can set exactly one of them.
    /// </summary>
    void ResetVariablesEnviroment()
    {
        Env1 = 0;
        Env2 = 0;
        Env3 = 0;
    }
    /// <summary>
    /// Clears the five mode flags. Battle and ArcadeMode are not included.
    /// </summary>
    void ResetVariablesModes()
    {
        NightMode = 0;
        SimpleSkyMode = 0;
        FireMode = 0;
        DarkMode = 0;
        DefaultMode = 0;
    }
    void ModeSelected()
    {
        ButtonSoundOn();
    }
    /// <summary>
    /// Each mode handler clears all five mode flags, raises its own and plays the click sound.
    /// Example: Dark after Night leaves DarkMode 1 and NightMode 0.
    /// </summary>
    public void Night()
    {
        ResetVariablesModes();
        NightMode = 1;
        ModeSelected();

    }
    public void Dark()
    {
        ResetVariablesModes();
        DarkMode = 1;
        ModeSelected();
    }
    public void Sunny()
    {
        ResetVariablesModes();
        DefaultMode = 1;
        ModeSelected();

    }
    public void Fire()
    {
        ResetVariablesModes();
        FireMode = 1;
        ModeSelected();
    }
    public void Simplesky()
    {
        ResetVariablesModes();
        SimpleSkyMode = 1;
        ModeSelected();
    }


    /// <summary>
    /// Plays the click, clears all three Env flags, then sets Env1. E2 and E3 work the same way for
    /// their own flag.
    /// </summary>
    public void E1()
    {
        ButtonSoundOn();
        ResetVariablesEnviroment();
        Env1 = 1;

    }
    public void E2()
    {
        ButtonSoundOn();
        ResetVariablesEnviroment();
        Env2 = 1;

    }
    public void E3()
    {
        ButtonSoundOn();
        ResetVariablesEnviroment();
        Env3 = 1;

    }
    /// <summary>
    /// Both back handlers only play the click sound and change no state.
    /// </summary>
    public void BackFromS_E()
    {


        ButtonSoundOn();

    }
    public void BackFromMode_E()
    {

        ButtonSoundOn();
    }
    #endregion

    #region Battle Mode
    /// <summary>
    /// Sets Battle to 1 and ArcadeMode to 0. Neither flag is cleared by the mode or environment
    /// resets.
    /// </summary>
    public void Battle_Mode()
    {
        ButtonSoundOn();
        Battle = 1;
        ArcadeMode = 0;
    }
    #endregion
    /// <summary>
    /// Stores "Backkkkkkkkkkk" = 1 before loading build index 0.
    /// </summary>
    public void LoadScene()
    {
        PlayerPrefs.SetInt("Backkkkkkkkkkk", 1);
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Runs 0.5 s after LoadingFading and picks what appears once the loading screen ends. With
    /// Level_Loading.nextlevelflag at 1, MainPanel2 comes back. "W" is checked before "S", so the
    /// walking grid wins if both are 1, and the matching "Walk" or "Shooting" key is set again. If
    /// neither is 1, only MainPanel2 shows, with both keys cleared.
    /// </summary>
    public void LoadingOFF()
    {
        if (Level_Loading.nextlevelflag == 1)
        {
            PlayerPrefs.SetInt("Walk", 0);
            PlayerPrefs.SetInt("Shooting", 0);
            MainPanel2.SetActive(true);

            print("abc");


            if (PlayerPrefs.GetInt("W") == 1)
            {
                admob.Admob.Instance().removeBanner("defaultBanner");
                if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");

                WalkingLevel.SetBool("WalkingLevel", true);
                PlayerPrefs.SetInt("Walk", 1);
            }
            else if (PlayerPrefs.GetInt("S") == 1)
            {
                admob.Admob.Instance().removeBanner("defaultBanner");
                if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");

                ShootingLevel.SetBool("ShootingLevel", true);
                PlayerPrefs.SetInt("Shooting", 1);
            }
        }
        else
        {
            PlayerPrefs.SetInt("Walk", 0);
            PlayerPrefs.SetInt("Shooting", 0);
            // Otherwise both mode keys are cleared and the first menu screen is shown.
            MainPanel1.SetActive(true);
        }
    }
    /// <summary>
    /// Saved volumes are applied here only when "home" is 1 or Level_Loading.nextlevelflag is 1.
    /// GetFloat without a default returns 0 for a key never saved, which would mute that source.
    /// </summary>
    public void AtStartLoading()
    {
        if (PlayerPrefs.GetInt("home") == 1 || Level_Loading.nextlevelflag == 1)
        {
            FX[0].volume = PlayerPrefs.GetFloat("SoundFXValue");
            FX[1].volume = PlayerPrefs.GetFloat("SoundFXValue");
            Music.volume = PlayerPrefs.GetFloat("MuiscFXValue");
        }

        Invoke("Bannner", 0.5f);


        Invoke("LoadingFading", 3f);

    }
    /// <summary>
    /// Shows the top-center banner with no remove first; Start has already removed the old one.
    /// </summary>
    void Bannner()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
    }
    /// <summary>
    /// When Level_Loading.nextlevelflag is 1, the banner moves to bottom center. Enabling
    /// LoadingPanel's Animator starts its fade, and LoadingOFF follows 0.5 s later.
    /// </summary>
    public void LoadingFading()
    {

        if (Level_Loading.nextlevelflag == 1)
        {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                admob.Admob.Instance().removeBanner("defaultBanner");
                admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
            }
        }


        LoadingPanel.GetComponent<Animator>().enabled = true;

        Invoke("LoadingOFF", 0.5f);

    }

    /// <summary>
    /// Maps dropdown entries to quality indices: 0 gives 3, 1 gives 0 and 2 gives 5. Any other
    /// dropdown value leaves the current level unchanged.
    /// </summary>
    public void EnviromentQuality()
    {
        if (Quality.value == 0)
        {
            QualitySettings.SetQualityLevel(3);
        }
        else if (Quality.value == 1)
        {
            QualitySettings.SetQualityLevel(0);
        }
        else if (Quality.value == 2)
        {
            QualitySettings.SetQualityLevel(5);
        }
    }
    // Update is called once per frame
    void Update()
    {

        

        // While settings are open, the slider values are saved and applied every frame. FX[0] and
        // FX[1] follow the effects slider and Music follows the music slider.
        if (PlayerPrefs.GetInt("Settings") == 1)
        {
            PlayerPrefs.SetFloat("MuiscFXValue", MusicSlider.value);
            PlayerPrefs.SetFloat("SoundFXValue", FXSlider.value);
            FX[0].volume = PlayerPrefs.GetFloat("SoundFXValue");
            FX[1].volume = PlayerPrefs.GetFloat("SoundFXValue");
            Music.volume = PlayerPrefs.GetFloat("MuiscFXValue");
        }

        // While "BuyCoins" is 1, both score texts are refreshed each frame from "TotalScore".
        if (PlayerPrefs.GetInt("BuyCoins") == 1)
        {
            TotalScore.text = PlayerPrefs.GetInt("TotalScore").ToString();
            TotalScoreCopy.text = PlayerPrefs.GetInt("TotalScore").ToString();
        }
        // Only the button array is made interactable here. The lock icons and the second grid's
        // buttons are not changed.
        if (PlayerPrefs.GetInt("AllLevelsUnlock") == 1)
		{
			for (int i = 0; i < button.Length; i++)
			{
				button[i].interactable = true;
			}
		}

    }

    
    /// <summary>
    /// Turns the click source off again; it is reached only through ButtonSoundOn's Invoke.
    /// </summary>
    void ButtonSoundOff()
    {
        GameObject.Find("Camera").GetComponent<AudioSource>().enabled = false;
    }
    /// <summary>
    /// Needs an active object named "Camera" with an AudioSource, since GameObject.Find only
    /// returns active objects. Two presses within 0.5 s schedule two off calls.
    /// </summary>
    void ButtonSoundOn()
    {
        GameObject.Find("Camera").GetComponent<AudioSource>().enabled = true;

        Invoke("ButtonSoundOff", 0.5f);
    }

    /// <summary>
    /// Same on/off pattern as ButtonSoundOn for the object named "Sound", with a 1 s window.
    /// </summary>
    void SoundOnforPAnel()
    {
        GameObject.Find("Sound").GetComponent<AudioSource>().enabled = true;

        Invoke("SoundOnforPAnelOff", 1f);
    }
    void SoundOnforPAnelOff()
    {
        GameObject.Find("Sound").GetComponent<AudioSource>().enabled = false;
    }

    public void OnClickDayMode()
    {
        ButtonSoundOn();
    }
    public void CarSelected()
    {
    }

    public void OnClickSettings()
    {
        ButtonSoundOn();
    }
    public void SaveSettings()
    {
    }

    public void SelectLevel()
    {
       
    }
    /// <summary>
    /// Resets CAr to 0, the only change made here.
    /// </summary>
    public void SelectCars()
    {
        CAr = 0;
        
    }
    public void Spiderrrrrrrrrrrrrrr()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.superhero.game.free");
        ButtonSoundOn();
    }
    public void ParaShoooooooooooooooot()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.zombie.shooter.free");
        ButtonSoundOn();
    }

    /// <summary>
    /// The three exit handlers show the exit panel, hide it, or quit immediately with no delay.
    /// </summary>
    public void exitButton()
    {
        ExitPAnel.SetActive(true);
    }

    public void exitButtonNo()
    {
        ExitPAnel.SetActive(false);
    }
    public void exitButtonyes()
    {
        Application.Quit();
    }
    /// <summary>
    /// AudioListener.volume scales every source at once. The per-source volumes from the sliders
    /// are kept and take effect again when ResumeSound sets it back to 1.
    /// </summary>
    public void MuteSound()
    {
        AudioListener.volume = 0f;
    }
    public void ResumeSound()
    {
        AudioListener.volume = 1f;

    }
    public void Home()
    {
    }

    IEnumerator LoadYourAsyncScene()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        // While the level loads, the banner becomes a MediumRectangle at top right.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");

        // This wait uses scaled time and gives the grid close animation a moment before the
        // loading overlay appears.
        yield return new WaitForSeconds(.5f);

        LoadingToGameplay.SetActive(true);

        check = 0;

        // Walking maps levels to build indices: 1 to 5 and 11 to 15 load scene 1, and 6 to 10 and
        // 16 to 20 load scene 2. Each level block repeats the same progress loop.
        if (PlayerPrefs.GetInt("Walk") == 1)
        {
            if (Level_No == 1)
            {
                async = SceneManager.LoadSceneAsync(1);
                // With activation held back, the load stops at progress 0.9 and isDone stays
                // false. The loop shows that progress on the bar until it reaches 0.9, then fills
                // the bar and allows activation, after which isDone turns true.
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 2)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 3)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 4)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 5)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            // From level 6, walking switches to scene 2. Example: level 7 walking loads index 2.
            if (Level_No == 6)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 7)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 8)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 9)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 10)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            // Levels 11 to 15 return to scene 1 for walking.
            if (Level_No == 11)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 12)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 13)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 14)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 15)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 16)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 17)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 18)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 19)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 20)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }

        }




        // Shooting uses the opposite table: 1 to 5 and 11 to 15 load scene 2, and 6 to 10 and 16
        // to 20 load scene 1. Level 7 shooting therefore loads index 1. If neither mode key is 1,
        // or Level_No is outside 1 to 20, no load starts and LoadingToGameplay stays shown.
        if (PlayerPrefs.GetInt("Shooting") == 1)
        {
            if (Level_No == 1)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 2)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 3)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 4)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 5)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 6)
            {
                // From level 6, shooting switches to scene 1.
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 7)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 8)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 9)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 10)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 11)
            {
                // Levels 11 to 15 return to scene 2 for shooting.
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 12)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 13)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 14)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 15)
            {
                async = SceneManager.LoadSceneAsync(2);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 16)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 17)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 18)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
            if (Level_No == 19)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
             if (Level_No == 20)
            {
                async = SceneManager.LoadSceneAsync(1);
                async.allowSceneActivation = false;
                while (!async.isDone)
                {
                    LoadingBarImage.fillAmount = async.progress;
                    yield return null;
                    if (async.progress == 0.9f)
                    {
                        LoadingBarImage.fillAmount = 1f;
                        async.allowSceneActivation = true;
                    }
                }
            }
        }






    }

}
