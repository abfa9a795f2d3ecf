/*
 * Drives the game's level scene through the Play harness. Each test loads a level with Level,
 * calls Begin with the mode and then feeds Do commands. The commands click a Level_Loading method,
 * enter or exit a trigger zone, or let a number of seconds pass. The tests then check scene
 * objects, static fields of Level_Loading and CollisionCheck, saved PlayerPrefs and the Log text.
 * Statics such as timeLeft, count and Healthh are read straight after the commands, so the order
 * of Do steps and the length of each wait decide what an assertion sees. Each test owns one Play
 * in a using block, and loops call Level again on each pass.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class GamePlayTests
{
    /// <summary>
    /// Looks the on-screen control buttons up by the names Control[0] to Control[4]. ActiveControls
    /// lists the indices of those now active, for example { 0, 2 } when the first and third are
    /// shown.
    /// </summary>
    static bool Control(int i) => Play.Active("Control[" + i + "]");

    static int[] ActiveControls() => Enumerable.Range(0, 5).Where(Control).ToArray();

    /// <summary>
    /// Each mode has its own canvas object, WalkingCanvas or ShootingCanvas, and the controls sit
    /// in its child CF2-Canvas. Its activeSelf shows whether the controls are up.
    /// </summary>
    static GameObject Canvas(string mode) => Play.Find(mode + "Canvas").transform.Find("CF2-Canvas").gameObject;

    [Fact]
    public void EachLevelSetsItsQuotesInstructionsTimeLimitAndObject()
    {
        // Expected values per level, indexed by level number minus one: the walking time limit in
        // seconds, the number in the name of the single Rings object shown in walking mode, and
        // the number of the Shooting object shown in shooting mode. For example, walking level 4
        // expects 180 seconds and Rings4, and shooting level 14 expects Shooting4.
        int[] walkingTime = { 120, 120, 120, 180, 240, 240, 180, 180, 180, 180, 180, 180, 240, 240, 180, 180, 180, 120, 120, 180 };
        int[] rings = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 6, 4, 5, 7, 8, 9, 10, 3, 2, 5 };
        int[] shooting = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 6, 5, 7, 4, 3, 8, 9, 10, 1, 2 };
        using var play = new Play();
        foreach (var mode in new[] { "Walking", "Shooting" })
            for (int n = 1; n <= 20; n++)
            {
                play.Level(mode, n);
                var level = Play.Get<Level_Loading>("GamePlay");
                // Takes only objects that are active themselves and whose names start with Rings
                // or Shooting. In shooting mode ShootingCanvas also matches, so it is left out
                // before Single is taken.
                var shown = Engine.Objects.Where(o => o.activeSelf && (o.name.StartsWith("Rings") || o.name.StartsWith("Shooting")));
                Assert.NotEqual("", level.lftext.text);
                Assert.NotEqual(level.lftext.text, level.lctext.text);
                // kitnaTime holds the level's limit and timeLeft must start equal to it; every
                // shooting level starts at 120 seconds whatever its number.
                Assert.Equal(Level_Loading.kitnaTime, Level_Loading.timeLeft);
                if (mode == "Walking")
                {
                    Assert.Equal("Rings" + rings[n - 1], shown.Single().name);
                    Assert.Equal(walkingTime[n - 1], Level_Loading.timeLeft);
                    Assert.StartsWith("* ", level.InsructionText.text);
                }
                else
                {
                    Assert.Equal("Shooting" + shooting[n - 1], shown.Single(o => o.name != "ShootingCanvas").name);
                    Assert.Equal(120, Level_Loading.timeLeft);
                    Assert.Contains("(TARGETS = " + level.TotalRings + " )", level.InsructionText.text);
                }
            }
    }

    [Fact]
    public void TheFirstTimeInAModeShowsInstructionsThenPlayStartsWithTheTutorial()
    {
        using var play = new Play();
        // Walking level 2 is entered for the first time in this Play, so the Instructions panel
        // appears instead of LevelStartInstruction.
        play.Level("Walking", 2).Do("click Level_Loading OKkkkkkkkkkkkkkkkkkkk");
        Assert.True(Play.Active("Instructions"));
        Assert.False(Play.Active("LevelStartInstruction"));
        Assert.True(Play.Active("Button"));
        play.Do("click Level_Loading TapToContinue", "wait 0.9");
        Assert.False(Play.Active("Instructions"));
        Assert.True(Canvas("Walking").activeSelf);
        Assert.False(Play.Active("WalkTutorial"));
        // The tutorial appears between 0.9 and 1.5 seconds after TapToContinue. The 01:58 shown
        // fits the 120-second limit of walking level 2 less the 1.5 seconds waited, which leaves
        // 118.5.
        play.Do("wait 0.6");
        Assert.True(Play.Active("WalkTutorial") && Play.Active("WalkTutorialScitpt") && Play.Active("Level1Tutorial"));
        Assert.Equal(" 01:58", Play.Text("Time_Text"));
        Assert.Equal("0  : 0", Play.Text("Score_Text"));
        play.Do("wait 0.6");
        Assert.False(Play.Active("Button"));
        // A second entry into walking level 2 skips the instructions, while the first entry into
        // shooting mode still shows them.
        play.Level("Walking", 2).Do("click Level_Loading OKkkkkkkkkkkkkkkkkkkk");
        Assert.False(Play.Active("Instructions"));
        Assert.True(Canvas("Walking").activeSelf);
        play.Level("Shooting", 2).Do("click Level_Loading OKkkkkkkkkkkkkkkkkkkk");
        Assert.True(Play.Active("Instructions"));
        play.Do("click Level_Loading TapToContinue1", "wait 1.1");
        Assert.True(Play.Active("ShootTutorial") && Play.Active("ShootTutorialScript") && Play.Active("Crosshairs"));
        Assert.Equal("0  : 6", Play.Text("Score_Text"));
    }

    [Fact]
    public void HittingEveryTargetCompletesAShootingLevel()
    {
        using var play = new Play();
        // Shooting level 3 is finished by five distinct targets, Target1 to Target5. Target1 is
        // hit twice, yet count stays at 4, so a target counts once; only the fifth distinct hit
        // shows LC.
        play.Level("Shooting", 3).Begin("Shooting").Do("wait 2");
        for (int n = 1; n <= 4; n++) play.Do("enter Bullet Target" + n);
        play.Do("enter Bullet Target1", "wait 0.1");
        Assert.Equal(4, Level_Loading.count);
        Assert.False(Play.Active("LC"));
        play.Do("enter Bullet Target5", "wait 0.1");
        Assert.True(Play.Active("LC"));
        // Completing shooting level 3 saves 3 under Levels3, the key the menu reads for its
        // shooting list, and sets S to 1.
        Assert.Equal(3, PlayerPrefs.GetInt("Levels3"));
        Assert.Equal(1, PlayerPrefs.GetInt("S"));
        Assert.Equal("3 Sec ", Play.Text("L_CTime"));
        Assert.Equal("100%", Play.Text("L_Cefficiency"));
        Assert.Contains("Heyzap: interstitial", play.Log);
        // The LC animator is still disabled just after completion and is enabled after three more
        // seconds.
        Assert.False(Play.Get<Animator>("LC").enabled);
        play.Do("wait 3");
        Assert.True(Play.Get<Animator>("LC").enabled);
    }

    [Fact]
    public void EveryShootingLevelCompletesAtItsLastTarget()
    {
        using var play = new Play();
        for (int n = 1; n <= 20; n++)
        {
            // TotalRings must equal the number of active Target objects in every level. All
            // targets but the first are hit and LC stays hidden; the remaining one then completes
            // the level.
            play.Level("Shooting", n).Begin("Shooting").Do("wait 1");
            var targets = Engine.Objects.Where(o => o.name.StartsWith("Target") && o.activeInHierarchy).ToList();
            Assert.Equal(Play.Get<Level_Loading>("GamePlay").TotalRings, targets.Count);
            foreach (var t in targets.Skip(1)) play.Do("enter Bullet " + t.name);
            play.Do("wait 0.1");
            Assert.False(Play.Active("LC"));
            play.Do("enter Bullet " + targets[0].name, "wait 0.1");
            Assert.True(Play.Active("LC"));
        }
    }

    [Fact]
    public void EfficiencyIsCappedAtAHundredPercent()
    {
        using var play = new Play();
        // After 100 of the 120 seconds the efficiency falls to between 30% and 38%. After only 10
        // seconds it shows as 100%, not above.
        play.Level("Shooting", 3).Begin("Shooting").Do("wait 100");
        for (int n = 1; n <= 5; n++) play.Do("enter Bullet Target" + n);
        play.Do("wait 0.1");
        Assert.Matches("^3[0-8]%$", Play.Text("L_Cefficiency"));
        play.Level("Shooting", 3).Begin("Shooting").Do("wait 10");
        for (int n = 1; n <= 5; n++) play.Do("enter Bullet Target" + n);
        play.Do("wait 0.1");
        Assert.Equal("100%", Play.Text("L_Cefficiency"));
    }

    [Fact]
    public void TheZonesOfAWalkingLevelDrainHealthSwitchButtonsAndComplete()
    {
        using var play = new Play();
        // Standing in the Kanta zone shows Damage, enables the Hurting sound and drains Healthh
        // from 1 at about 0.2 per second, so one second leaves about 0.8. The health image fill
        // follows the same value.
        play.Level("Walking", 1).Begin("Walking").Do("enter Kanta");
        Assert.True(Play.Active("Damage"));
        Assert.True(Play.Get<AudioSource>("Hurting").enabled);
        play.Do("wait 1");
        Assert.InRange(CollisionCheck.Healthh, 0.79f, 0.81f);
        Assert.Equal(CollisionCheck.Healthh, Play.Get<UnityEngine.UI.Image>("healthImage").fillAmount);
        // By 2.1 seconds after leaving the zone, Damage is hidden again.
        play.Do("exit Kanta", "wait 2.1");
        Assert.False(Play.Active("Damage"));
        // Each zone shows its own controls: Jump only index 4, and Action 2 and 3, with
        // CollisionCheck disabled on the player. Leaving Action gives 0 and 2, and index 1 returns
        // only within the next 2.1 seconds.
        play.Do("enter Jump");
        Assert.Equal(new[] { 4 }, ActiveControls());
        play.Do("exit Jump", "enter Action");
        Assert.Equal(new[] { 2, 3 }, ActiveControls());
        Assert.False(Play.Get<CollisionCheck>("Player").enabled);
        play.Do("exit Action");
        Assert.Equal(new[] { 0, 2 }, ActiveControls());
        play.Do("wait 2.1");
        Assert.Equal(new[] { 0, 1, 2 }, ActiveControls());
        // Complete saves 1 under Level1 and sets W. The summary shows health 80, from the 0.8 left
        // after the Kanta zone, and 100 % efficiency.
        play.Do("enter Complete");
        Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
        Assert.Equal(1, PlayerPrefs.GetInt("W"));
        Assert.True(Play.Active("LC"));
        Assert.False(Canvas("Walking").activeSelf);
        Assert.Equal("6 Sec ", Play.Text("Timeeeeeeeeeee"));
        Assert.Equal("80", Play.Text("healthText"));
        Assert.Equal("100 % ", Play.Text("efficencyText"));
    }

    [Fact]
    public void StairsCrouchRunOffAndButtonOnSwitchTheControls()
    {
        using var play = new Play();
        play.Level("Walking", 1).Begin("Walking").Do("enter RunOff");
        // RunOff sets Runoff to 1 and hides all five controls; leaving it resets Runoff and brings
        // back 0 and 2.
        Assert.Equal(1, CollisionCheck.Runoff);
        Assert.Empty(ActiveControls());
        play.Do("exit RunOff");
        Assert.Equal(0, CollisionCheck.Runoff);
        Assert.Equal(new[] { 0, 2 }, ActiveControls());
        // Stairs leaves only control 2, and Crouch only control 3. Leaving Crouch sets Crouchup to
        // 1 for less than 0.6 seconds before it returns to 0.
        play.Do("enter Stairs", "wait 0.1");
        Assert.Equal(new[] { 2 }, ActiveControls());
        play.Do("exit Stairs", "enter ButtonOn");
        Assert.Equal(new[] { 0, 2 }, ActiveControls());
        play.Do("enter Crouch");
        Assert.Equal(new[] { 3 }, ActiveControls());
        play.Do("exit Crouch");
        Assert.Equal(1, CollisionCheck.Crouchup);
        Assert.Equal(new[] { 0, 2 }, ActiveControls());
        play.Do("wait 0.6");
        Assert.Equal(0, CollisionCheck.Crouchup);
    }

    [Fact]
    public void TimeOutOffersAVideoThatGivesMoreTime()
    {
        using var play = new Play();
        // Shooting level 1 has 120 seconds. At 119 there is no offer yet; 1.1 seconds later time
        // is out, Rewarded and Fail show, and Level_Loading is disabled.
        play.Level("Shooting", 1).Begin("Shooting").Do("wait 119");
        Assert.False(Play.Active("Rewarded"));
        play.Do("wait 1.1");
        Assert.True(Play.Active("Rewarded") && Play.Active("Fail"));
        Assert.False(Play.Get<Level_Loading>("GamePlay").enabled);
        Advertisement.Show();
        // After Advertisement.Show is called, the first ShowRewardedAd1 click shows TryAgainPanel
        // without WATCH. The second click closes the offer, resets timeLeft to 120 and brings the
        // controls back.
        play.Do("click Level_Loading ShowRewardedAd1");
        Assert.True(Play.Active("TryAgainPanel"));
        Assert.False(Play.Active("WATCH"));
        play.Do("click Level_Loading ShowRewardedAd1");
        Assert.False(Play.Active("Rewarded"));
        Assert.Equal(120f, Level_Loading.timeLeft);
        Assert.True(Canvas("Shooting").activeSelf);
        // The component is enabled again within two seconds and the timer runs on. A timeLeft
        // between 118.5 and 119.5 means between half a second and one and a half seconds of those
        // two were counted.
        play.Do("wait 2");
        Assert.True(Play.Get<Level_Loading>("GamePlay").enabled);
        Assert.InRange(Level_Loading.timeLeft, 118.5f, 119.5f);
    }

    [Fact]
    public void NoHealthFailsTheLevelAndDecliningOpensTheFailPanel()
    {
        using var play = new Play();
        // Health empties in five seconds at 0.2 per second: at 4.9 seconds there is no offer, and
        // at 5.1 Rewarded appears and ExampleClass, enabled by RUN, is switched off. Declining
        // with Crossssssssssssss shows LevelFail and sets wait.
        play.Level("Walking", 1).Begin("Walking").Do("click Level_Loading RUN", "enter Kanta", "wait 4.9");
        Assert.False(Play.Active("Rewarded"));
        play.Do("wait 0.2");
        Assert.True(Play.Active("Rewarded"));
        Assert.False(Play.Get<ExampleClass>("Player").enabled);
        play.Do("click Level_Loading Crossssssssssssss");
        Assert.True(Play.Active("LevelFail"));
        Assert.False(Play.Active("Rewarded"));
        Assert.True(Level_Loading.wait);
    }

    [Fact]
    public void AFinishedVideoResumesASkippedOneOpensTheFailPanelAndAFailedOneOffersATry()
    {
        using var play = new Play();
        foreach (var result in new[] { ShowResult.Finished, ShowResult.Skipped, ShowResult.Failed })
        {
            // Each pass drains health to zero with 5.1 seconds in Kanta, then sets the next show
            // result before asking for the rewarded video. Finished resumes play and restores
            // health to 1. Skipped shows LevelFail and also restores health. Failed offers
            // TryAgainPanel and leaves health unrestored.
            play.Level("Walking", 1).Begin("Walking").Do("enter Kanta", "wait 5.1");
            Advertisement.Initialize("test");
            Advertisement.nextResult = result;
            play.Do("click Level_Loading ShowRewardedAd1", "wait 1.1");
            Assert.False(Play.Active("Rewarded"));
            Assert.Equal(result == ShowResult.Finished, Play.Get<Level_Loading>("GamePlay").enabled);
            Assert.Equal(result == ShowResult.Finished, Canvas("Walking").activeSelf);
            Assert.Equal(result == ShowResult.Failed, Play.Active("TryAgainPanel"));
            Assert.Equal(result == ShowResult.Skipped, Play.Active("LevelFail"));
            Assert.Equal(result != ShowResult.Failed, CollisionCheck.Healthh == 1f);
        }
    }

    [Fact]
    public void PauseSettingsRestartHomeNextLevelExitAndLinks()
    {
        using var play = new Play();
        // pause sets timeScale to 0 and timeLeft stays still across a wait; playGame resumes the
        // count. SettingsButton pauses as well.
        play.Level("Shooting", 1).Begin("Shooting").Do("wait 1", "click Level_Loading pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Play.Active("PAusepane") && Play.Active("PauseJhootabutton"));
        var left = Level_Loading.timeLeft;
        play.Do("wait 1");
        Assert.Equal(left, Level_Loading.timeLeft);
        play.Do("click Level_Loading playGame", "wait 1");
        Assert.False(Play.Active("PAusepane"));
        Assert.True(Canvas("Shooting").activeSelf);
        Assert.True(Level_Loading.timeLeft < left);
        play.Do("click Level_Loading SettingsButton");
        Assert.Equal(0f, Time.timeScale);
        // exitButtonL_C hides LevelComp, exitButtonNoL_C shows it again and exitButtonyes logs a
        // quit. The three link clicks each log one https address.
        play.Do("click Level_Loading playGame", "click Level_Loading exitButtonL_C");
        Assert.False(Play.Active("LevelComp"));
        play.Do("click Level_Loading exitButtonNoL_C", "click Level_Loading exitButtonyes");
        Assert.True(Play.Active("LevelComp"));
        Assert.Contains("Application.Quit", play.Log);
        play.Do("click Level_Loading RateUs", "click Level_Loading Spiderrrrrrrrrrrrrrr", "click Level_Loading ParaShoooooooooooooooot");
        Assert.Equal(3, play.Log.Split('\n').Count(l => l.StartsWith("Application.OpenURL https://")));
        var level = Play.Get<Level_Loading>("GamePlay");
        // Restart sets the Restart pref and loads the scene anew, so Get finds another
        // Level_Loading. The arguments are evaluated left to right: the old object is passed
        // first, then level takes the new one for the next check.
        play.Do("click Level_Loading Restart", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
        Assert.NotSame(level, level = Play.Get<Level_Loading>("GamePlay"));
        play.Do("click Level_Loading NoMoreGameVideo", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("GameVideo"));
        Assert.NotSame(level, Play.Get<Level_Loading>("GamePlay"));
        // NoMoreGameVideo also reloads the scene, and shooting level 1 is scene 2. Home goes to
        // scene 0, sets home and puts timeScale back to 1 after the pause.
        Assert.Equal(2, Application.loadedLevel);
        play.Do("click Level_Loading pause", "click Level_Loading Home", "wait 0.1");
        Assert.Equal((0, 1, 1f), (Application.loadedLevel, PlayerPrefs.GetInt("home"), Time.timeScale));
        // NextLevel on a freshly loaded level also goes to scene 0 and sets nextlevelflag to 1.
        play.Level("Shooting", 1).Do("click Level_Loading NextLevel", "wait 0.1");
        Assert.Equal((0, 1), (Application.loadedLevel, Level_Loading.nextlevelflag));
    }

    [Fact]
    public void RunMovesThePlayerAndRunOffKeepsItStill()
    {
        using var play = new Play();
        // RUN enables the player's ExampleClass and Animation, the GamePlay sound and the camera's
        // FrostEffect, and one second moves the player to about z = 5. RUNUP switches them off and
        // the position stays. Inside RunOff, RUN enables neither ExampleClass nor FrostEffect.
        play.Level("Walking", 1).Begin("Walking").Do("click Level_Loading RUN", "wait 1");
        var player = Play.Find("Player");
        Assert.True(player.GetComponent<ExampleClass>().enabled && player.GetComponent<Animation>().enabled);
        Assert.True(Play.Get<AudioSource>("GamePlay").enabled && Play.Get<FrostEffect>("Cam").enabled);
        Assert.InRange(player.transform.position.z, 4.5f, 5.5f);
        play.Do("click Level_Loading RUNUP", "wait 1");
        Assert.False(player.GetComponent<ExampleClass>().enabled || player.GetComponent<Animation>().enabled);
        Assert.False(Play.Get<AudioSource>("GamePlay").enabled || Play.Get<FrostEffect>("Cam").enabled);
        Assert.InRange(player.transform.position.z, 4.5f, 5.5f);
        play.Do("enter RunOff", "click Level_Loading RUN", "wait 0.1");
        Assert.False(player.GetComponent<ExampleClass>().enabled || Play.Get<FrostEffect>("Cam").enabled);
    }
}
