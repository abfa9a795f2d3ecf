/*
 * Drives the menu scene through the Play harness. PlayerPrefs set before the first wait decide
 * which level buttons open. Do commands click Menu methods, set slider or dropdown values, wait,
 * or load a scene by number, and the tests then check panels, animator flags, audio volumes, prefs
 * and the Log. Timed checks come in pairs placed just before and just after the moment a delayed
 * step is expected, which brackets when it happens. Several tests cross into a level and back with
 * Level, Begin and NextLevel, so values saved in one scene are read in the other.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StartUpShowsTheBannerFadesTheLoadingPanelAndOpensSavedLevels()
    {
        using var play = new Play();
        // These keys are set before the first wait, so the menu reads them when it starts: Level1
        // opens button[0] and Levels5 opens buttons[4]. Levels1 is never set, so locks1[0] stays
        // on.
        PlayerPrefs.SetInt("Level1", 1);
        PlayerPrefs.SetInt("Levels5", 5);
        // The banner request is logged between 0.4 and 0.6 seconds. The LoadingPanel animator
        // turns on between 2.9 and 3.1 seconds, and MainPanel1 shows between 3.1 and 3.6 seconds.
        play.Do("wait 0.4");
        Assert.DoesNotContain("TOP_CENTER", play.Log);
        play.Do("wait 0.2");
        Assert.Contains("AdMob: banner defaultBanner SmartBanner TOP_CENTER", play.Log);
        play.Do("wait 2.3");
        Assert.False(Play.Get<Animator>("LoadingPanel").enabled);
        play.Do("wait 0.2");
        Assert.True(Play.Get<Animator>("LoadingPanel").enabled);
        Assert.False(Play.Active("MainPanel1"));
        play.Do("wait 0.5");
        Assert.True(Play.Active("MainPanel1"));
        Assert.True(Play.Get<Button>("button[0]").interactable);
        Assert.False(Play.Active("locks[0]"));
        Assert.False(Play.Get<Button>("button[1]").interactable);
        Assert.True(Play.Get<Button>("buttons[4]").interactable);
        Assert.False(Play.Active("locks1[4]"));
        Assert.True(Play.Active("locks1[0]"));
    }

    [Fact]
    public void ALevelOpensOnlyWhenTheKeyOfItsOwnListHoldsItsNumber()
    {
        using var play = new Play();
        // A key opens a button only when it holds that level's own number, so Level3 holding 2
        // leaves button[2] locked. Level19 opens button[18] but not buttons[18] of the other list.
        PlayerPrefs.SetInt("Level3", 2);
        PlayerPrefs.SetInt("Levels3", 3);
        PlayerPrefs.SetInt("Level19", 19);
        play.Do("wait 0.1");
        Assert.False(Play.Get<Button>("button[2]").interactable);
        Assert.True(Play.Active("locks[2]"));
        Assert.True(Play.Get<Button>("buttons[2]").interactable);
        Assert.True(Play.Get<Button>("button[18]").interactable);
        Assert.False(Play.Get<Button>("buttons[18]").interactable);
        Assert.True(Play.Active("locks1[18]"));
    }

    [Fact]
    public void PlayLeadsToTheModesAndEachBackButtonReturns()
    {
        using var play = new Play();
        // OnClickPlayButton shows MainPanel2 at once with the Camera sound. Within 1.5 seconds
        // MainPanel1 is gone, the Sound source has taken over from Camera and UP is set on
        // MainUpButtons.
        play.Do("wait 4", "click Menu OnClickPlayButton");
        Assert.True(Play.Active("MainPanel2"));
        Assert.True(Play.Get<AudioSource>("Camera").enabled);
        play.Do("wait 1.5");
        Assert.False(Play.Active("MainPanel1"));
        Assert.False(Play.Get<AudioSource>("Camera").enabled);
        Assert.True(Play.Get<AudioSource>("Sound").enabled);
        Assert.True(Play.Get<Animator>("MainUpButtons").GetBool("UP"));
        // Each mode button saves 1 under its key, Walk or Shooting, and its back button saves 0
        // and sets ModeSelection again. OnClickSWimmingMode only clears ModeSelection.
        play.Do("click Menu OnClickPlayGame", "wait 1.1");
        Assert.False(Play.Get<Animator>("MainUpButtons").GetBool("UP"));
        Assert.True(Play.Active("PlayModePanel"));
        Assert.True(Play.Flag("ModeSelection"));
        play.Do("click Menu OnClickWalkingMode", "wait 1.6");
        Assert.Equal(1, PlayerPrefs.GetInt("Walk"));
        Assert.True(Play.Flag("WalkingLevel"));
        Assert.False(Play.Flag("ModeSelection"));
        // After walking mode is chosen, the last log entry is a medium rectangle banner at the
        // bottom left.
        Assert.EndsWith("MediumRectangle BOTTOM_LEFT", play.Log.TrimEnd());
        play.Do("click Menu BackFromWalkingLeveltoMAin2");
        Assert.Equal(0, PlayerPrefs.GetInt("Walk"));
        Assert.False(Play.Flag("WalkingLevel"));
        Assert.True(Play.Flag("ModeSelection"));
        play.Do("click Menu OnClickShootingMode", "wait 1.6");
        Assert.Equal(1, PlayerPrefs.GetInt("Shooting"));
        Assert.True(Play.Flag("ShootingLevel"));
        play.Do("click Menu BackFromShootingLeveltoMAin2");
        Assert.Equal(0, PlayerPrefs.GetInt("Shooting"));
        Assert.False(Play.Flag("ShootingLevel"));
        Assert.True(Play.Flag("ModeSelection"));
        play.Do("click Menu OnClickSWimmingMode");
        Assert.False(Play.Flag("ModeSelection"));
        play.Do("click Menu BackFromModeSelectiontoMAin2", "wait 1.6");
        Assert.True(Play.Get<Animator>("MainUpButtons").GetBool("UP"));
        Assert.True(Play.Get<AudioSource>("Sound").enabled);
    }

    [Fact]
    public void ChoosingALevelLoadsItsSceneAndOffersAnInterstitialFromLevelFourUnlessAdsAreRemoved()
    {
        using var play = new Play();
        // An interstitial is loaded first, yet choosing level 3 logs none; choosing level 4 does.
        admob.Admob.Instance().loadInterstitial();
        play.Do("click Menu OnClickWalkingMode", "click Menu OnClickLevelSelection 3");
        Assert.Equal(3, Menu.Level_No);
        // The loading screen appears between 0.4 and 0.54 seconds after the choice, with the bar
        // between 0.2 and 0.8 full, and scene 1 is loaded by 0.74 seconds.
        play.Do("wait 0.4");
        Assert.False(Play.Active("LoadingToGameplay"));
        play.Do("wait 0.14");
        Assert.True(Play.Active("LoadingToGameplay"));
        Assert.InRange(Play.Get<Image>("LoadingBarImage").fillAmount, 0.2f, 0.8f);
        play.Do("wait 0.2");
        Assert.Equal(1, Application.loadedLevel);
        Assert.DoesNotContain("AdMob: interstitial", play.Log);
        play.Do("load 0", "click Menu OnClickLevelSelection 4");
        Assert.Contains("AdMob: interstitial", play.Log);
        Assert.Equal(4, Menu.Level_No);
        // With ADSUNLOCK at 1, neither a banner nor an interstitial is logged. Only the log
        // written after the offset before is searched, so earlier entries do not count.
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        admob.Admob.Instance().loadInterstitial();
        int before = play.Log.Length;
        play.Do("load 0", "wait 4", "click Menu OnClickPlayButton", "click Menu OnClickPlayGame", "click Menu OnClickLevelSelection 5");
        Assert.DoesNotContain("AdMob: banner", play.Log.Substring(before));
        Assert.DoesNotContain("AdMob: interstitial", play.Log.Substring(before));
    }

    [Fact]
    public void EachModeMapsItsLevelsToTheirScenes()
    {
        using var play = new Play();
        foreach (var mode in new[] { "Walking", "Shooting" })
            for (int n = 1; n <= 20; n++)
            {
                play.Level(mode, n);
                // Walking levels 1 to 5 and 11 to 15 load scene 1 and the rest scene 2; shooting
                // is the other way round. For walking 12, firstScene is true and matches walking,
                // giving 1. For shooting 3, firstScene is true against false, giving 2.
                bool firstScene = n <= 5 || n > 10 && n <= 15;
                Assert.Equal(firstScene == (mode == "Walking") ? 1 : 2, Application.loadedLevel);
            }
    }

    [Fact]
    public void OpenSettingsSaveTheSlidersUntilClosed()
    {
        using var play = new Play();
        // While settings are open, each slider change is saved, MusicSlider under MuiscFXValue and
        // FXSlider under SoundFXValue, and applied to Music and FX[1]. The SettingButton image is
        // hidden and SETTINGBLACK shows.
        play.Do("click Menu OnClickSettingButton", "value MusicSlider 0.3", "value FXSlider 0.6", "wait 0.1");
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("MuiscFXValue"));
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("SoundFXValue"));
        Assert.Equal(0.3f, Play.Get<AudioSource>("Music").volume);
        Assert.Equal(0.6f, Play.Get<AudioSource>("FX[1]").volume);
        Assert.False(Play.Get<Image>("SettingButton").enabled);
        Assert.True(Play.Active("SETTINGBLACK"));
        // After OnClickBackFromSetting, a slider change is no longer saved, and ArrowAgaButton
        // comes back between 1.9 and 2.1 seconds later. Loading scene 0 again applies the saved FX
        // value to FX[0].
        play.Do("click Menu OnClickBackFromSetting", "value MusicSlider 0.9", "wait 1.9");
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("MuiscFXValue"));
        Assert.False(Play.Get<Button>("ArrowAgaButton").interactable);
        play.Do("wait 0.2");
        Assert.True(Play.Get<Button>("ArrowAgaButton").interactable);
        Assert.True(Play.Get<Image>("SettingButton").enabled);
        Assert.False(Play.Active("SETTINGBLACK"));
        play.Do("load 0", "click Menu OnClickSettingButton", "wait 0.1");
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("MuiscFXValue"));
        Assert.Equal(0.6f, Play.Get<AudioSource>("FX[0]").volume);
    }

    [Fact]
    public void QualityEntriesMapToTheirLevelsAndOthersChangeNothing()
    {
        using var play = new Play();
        // Dropdown entry 1 gives quality level 0, entry 0 gives 3 and entry 2 gives 5. Entry 3
        // leaves the last level, 5, unchanged.
        foreach (var (entry, level) in new[] { (1, 0), (0, 3), (2, 5) })
        {
            play.Do("value Quality " + entry, "click Menu EnviromentQuality");
            Assert.Equal(level, QualitySettings.GetQualityLevel());
        }
        play.Do("value Quality 3", "click Menu EnviromentQuality");
        Assert.Equal(5, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void FreeCashQuitAndExitPanelsAndTheSound()
    {
        using var play = new Play();
        // FREECASH and QUIT are set within 1.4 seconds of their buttons and cleared by their back
        // buttons; leaving FREECASH sets UP again.
        play.Do("wait 4", "click Menu OnClickFreeCash", "wait 1.4");
        Assert.True(Play.Flag("FREECASH"));
        play.Do("click Menu BackFromFreeCashtoMAin2", "wait 1.1");
        Assert.False(Play.Flag("FREECASH"));
        Assert.True(Play.Get<Animator>("MainUpButtons").GetBool("UP"));
        play.Do("click Menu OnClickQuitButton", "wait 1.4");
        Assert.True(Play.Flag("QUIT"));
        play.Do("click Menu BackFromQUITtoMAin2");
        Assert.False(Play.Flag("QUIT"));
        play.Do("click Menu exitButton");
        Assert.True(Play.Active("ExitPAnel"));
        play.Do("click Menu exitButtonNo");
        Assert.False(Play.Active("ExitPAnel"));
        // MuteSound sets the listener volume to 0 and ResumeSound sets it to 1. OnClickYesIQuit
        // logs a quit between 0.9 and 1.1 seconds later. The log is searched from where it first
        // mentions ResumeSound, past the earlier quit from exitButtonyes.
        play.Do("click Menu exitButtonyes", "click Menu MuteSound");
        Assert.Contains("Application.Quit", play.Log);
        Assert.Equal(0f, AudioListener.volume);
        play.Do("click Menu ResumeSound", "click Menu OnClickYesIQuit", "wait 0.9");
        Assert.Equal(1f, AudioListener.volume);
        Assert.DoesNotContain("Application.Quit", play.Log.Substring(play.Log.IndexOf("ResumeSound")));
        play.Do("wait 0.2");
        Assert.Contains("Application.Quit", play.Log.Substring(play.Log.IndexOf("ResumeSound")));
    }

    [Fact]
    public void TheLinksOpenTheirAddresses()
    {
        using var play = new Play();
        play.Do("click Menu RateUs", "click Menu OnClickPrivacyPolicy", "click Menu OnClickMoreGames",
            "click Menu Spiderrrrrrrrrrrrrrr", "click Menu ParaShoooooooooooooooot");
        // Five distinct https addresses must be logged, one for each link button.
        var urls = play.Log.Split('\n').Where(l => l.StartsWith("Application.OpenURL https://")).Distinct();
        Assert.Equal(5, urls.Count());
    }

    [Fact]
    public void ChoicesAreKeptOneAtATimeInStaticFlags()
    {
        using var play = new Play();
        // CAr is set beforehand so that SelectCars can be seen resetting it to 0. Each choice
        // clears the one before it; for example, Dark sets DarkMode and clears FireMode, and
        // Battle_Mode sets Battle and clears ArcadeMode.
        Menu.CAr = 3;
        play.Do("click Menu Night", "click Menu Fire");
        Assert.Equal((0, 1), (Menu.NightMode, Menu.FireMode));
        play.Do("click Menu Dark");
        Assert.Equal((0, 1), (Menu.FireMode, Menu.DarkMode));
        play.Do("click Menu Sunny");
        Assert.Equal((0, 1), (Menu.DarkMode, Menu.DefaultMode));
        play.Do("click Menu Simplesky");
        Assert.Equal((0, 1), (Menu.DefaultMode, Menu.SimpleSkyMode));
        play.Do("click Menu E1", "click Menu E3");
        Assert.Equal((0, 0, 1), (Menu.Env1, Menu.Env2, Menu.Env3));
        play.Do("click Menu E2");
        Assert.Equal((0, 1, 0), (Menu.Env1, Menu.Env2, Menu.Env3));
        play.Do("click Menu Battle_Mode", "click Menu SelectCars");
        Assert.Equal((1, 0, 0), (Menu.Battle, Menu.ArcadeMode, Menu.CAr));
    }

    [Fact]
    public void BackFromALevelAppliesTheVolumesAndReopensTheModeJustPlayed()
    {
        using var play = new Play();
        // The volumes saved in settings are applied when NextLevel returns to scene 0: 0.4 to
        // Music and 0.7 to FX[0].
        play.Do("click Menu OnClickSettingButton", "value MusicSlider 0.4", "value FXSlider 0.7", "wait 0.1", "click Menu OnClickBackFromSetting");
        play.Level("Walking", 1).Begin("Walking").Do("enter Complete", "click Level_Loading NextLevel", "wait 0.1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(0.4f, Play.Get<AudioSource>("Music").volume);
        Assert.Equal(0.7f, Play.Get<AudioSource>("FX[0]").volume);
        // Within 3.5 seconds the menu reopens MainPanel2 with the walking list and sets Walk to 1.
        // After a shooting level it opens the shooting list instead; shooting level 1 is finished
        // with Target1 to Target6.
        play.Do("wait 3.5");
        Assert.True(Play.Active("MainPanel2"));
        Assert.True(Play.Flag("WalkingLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("Walk"));
        Assert.True(Play.Get<Button>("button[0]").interactable);
        play.Do("click Menu BackFromWalkingLeveltoMAin2").Level("Shooting", 1).Begin("Shooting").Do("wait 1");
        for (int n = 1; n <= 6; n++) play.Do("enter Bullet Target" + n);
        play.Do("wait 0.1", "click Level_Loading NextLevel", "wait 3.6");
        Assert.True(Play.Flag("ShootingLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("Shooting"));
        Assert.True(Play.Get<Button>("buttons[0]").interactable);
        var menu = Play.Get<Menu>("Menu");
        // LoadScene saves Backkkkkkkkkkk and reloads the menu, giving a new Menu object;
        // BackFromMAinPAnel reloads scene 0 once more.
        play.Do("click Menu LoadScene", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Backkkkkkkkkkk"));
        Assert.NotSame(menu, menu = Play.Get<Menu>("Menu"));
        play.Do("click Menu BackFromMAinPAnel", "wait 0.1");
        Assert.NotSame(menu, Play.Get<Menu>("Menu"));
        Assert.Equal(0, Application.loadedLevel);
    }
}
