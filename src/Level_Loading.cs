/*
 * Runs one gameplay level from scene start to its end. Awake reads the saved mode flags "Walk" and
 * "Shooting" and the static Menu.Level_No, then picks the level's time limit, target count, quote
 * texts, instructions and the one level object to show. Play begins when OKkkkkkkkkkkkkkkkkkkk
 * turns on the countdown flag, sometimes after a first-time tutorial screen. Update then counts
 * time down, compares the shared static count with the level's target, and ends the level as
 * complete or failed. Pause, resume, restart, home and next-level buttons change Time.timeScale,
 * toggle the touch-control canvases and load scenes. A failed level can offer a rewarded video
 * whose callback restores time and re-enables this component; a completed level scores efficiency
 * from the time used and may show ads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using admob;
using System;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Heyzap;
/// <summary>
/// Many fields are static, so other scripts share them and they keep their values across scene
/// loads. Awake resets most of the ones this class relies on each time a level scene starts;
/// AddCheck and levelcheck are not reset there.
/// </summary>
public class Level_Loading : MonoBehaviour
{
	/// <summary>
	/// In walking mode Awake activates one slot chosen by Menu.Level_No. Levels 1 to 10 use slots 0
	/// to 9 in order, and levels 11 to 20 reuse earlier slots (for example level 11 uses slot 5 and
	/// level 20 uses slot 4).
	/// </summary>
	public GameObject[] LEvels_Rings;
	/// <summary>
	/// The shooting-mode counterpart of LEvels_Rings. Levels 11 to 20 likewise reuse earlier
	/// entries, such as level 19 reusing slot 0.
	/// </summary>
	public GameObject[] ShootingLEvels;
	public GameObject[] WalkButtons;
	public GameObject[] ShootButtons;
	public bool AdOnce;

	public bool reward;

	/// <summary>
	/// Seconds left in the current attempt. Awake first sets 300, then the level branch overwrites
	/// it with that level's limit. A finished rewarded video sets it to 120.
	/// </summary>
	public static float timeLeft = 300.0f;
	public Animator PauseButtons;
	public Animator LCButtons;
	public Animator LFButtons;
	public GameObject JhootaButton;
	public GameObject JhootaButtonLF;
	public GameObject PauseJhootabutton;
	public GameObject player;
	public GameObject RunButton;
	public GameObject Cam;
	public GameObject Track;
	public GameObject LevelComp;
	public GameObject LevelFail;
	public GameObject PAusepane;
	public GameObject TryAgainPanel;
	public GameObject WATCH;
	public GameObject WalkTutorial;
	public GameObject WalkTutorialScitpt;
	public GameObject ShootTutorial;
	public GameObject ShootTutorialScript;
	public GameObject Level1Tutorial;

	public static bool levelcheck;
	public static bool complete;
	/// <summary>
	/// Works as the "countdown running" flag. OKkkkkkkkkkkkkkkkkkkk sets it, Update ticks time and
	/// refreshes the texts only while it is true, and LevelComplete clears it.
	/// </summary>
	public static bool LevelCompleteAnimation;
	public static bool SettingBool;
	/// <summary>
	/// Starts true and NextLevel sets it to false. Awake does not reset it, so it stays false in
	/// later scenes until other code changes it.
	/// </summary>
	public static bool AddCheck = true;
	/// <summary>
	/// Set true when the player declines the continue offer, and for about six seconds after a
	/// finished rewarded video in walking mode. Awake clears it.
	/// </summary>
	public static bool wait;
	/// <summary>
	/// True while paused or after a failure. CammovementOff clears it one second after resuming; in
	/// walking mode the rewarded-video coroutine clears it.
	/// </summary>
	public static bool cammovement;
	public int i,time;
	private string TiMe = string.Empty;
	/// <summary>
	/// Minutes and seconds derived from timeLeft on every counting frame; only used to build the
	/// timer text.
	/// </summary>
	private int MINUTES, SECONDS;

	/// <summary>
	/// Progress toward the level target. Nothing in this class increments it: Awake resets it to 0
	/// and Update compares it with the per-level target.
	/// </summary>
	public static int timeliya, count;
	/// <summary>
	/// Awake sets it to 0 and NextLevel sets it to 1 just before loading scene 0. Because it is
	/// static, the value is still there in the next scene.
	/// </summary>
	public static int nextlevelflag;
	public int co;

	/// <summary>
	/// Shown as the right side of "count : TotalRings" in Score_Text. Awake sets it only in
	/// shooting mode; walking mode keeps the inspector value.
	/// </summary>
	public int TotalRings;
	public Text lctext;
	public Text lftext;
	/// <summary>
	/// Copy of the level's starting time limit, taken right after timeLeft is set. LevelComplete
	/// subtracts timeLeft from it to get seconds used. A rewarded video resets timeLeft but not
	/// this value.
	/// </summary>
	public static float kitnaTime;
	public Text Time_Text;
	public Text Time_Text11;
	public Text Score_Text;
	public Text InsructionText;
	public Text L_CTime;
	public Text L_Cefficiency;
	public Text [] ShootingValaText;
	public int buttonCount;
    /// <summary>
    /// Resets shared state first, then builds the level from the mode flags. Both mode checks are
    /// independent ifs, so with neither flag set no level object is activated.
    /// </summary>
    void Awake()
	{

       cammovement = false;
        buttonCount = 0;
        // Clears the per-attempt markers. "S" becomes 1 in LevelComplete, and "home" becomes 1 in
        // Home.
        PlayerPrefs.SetInt("W", 0);
        PlayerPrefs.SetInt("S", 0);
        PlayerPrefs.SetInt("home", 0);
        print(PlayerPrefs.GetInt("MuiscFXValue"));
        // Volume comes from the saved value less 0.1; a saved 0.8 gives 0.7.
        GameObject.Find("Canvas").GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("MuiscFXValue");
        GameObject.Find("Canvas").GetComponent<AudioSource>().volume -= 0.1f;
        // The start instructions stay up until OKkkkkkkkkkkkkkkkkkkk hides them and starts the
        // countdown.
        GameObject.Find("Canvas").transform.Find("LevelStartInstruction").gameObject.SetActive(true);
        wait = false;
		admob.Admob.Instance().removeBanner("defaultBanner");
        // Crosshairs are hidden 0.1 s after Awake; shooting mode turns them back on in
        // OKkkkkkkkkkkkkkkkkkkk.
        StartCoroutine(HideCrosshairs());
        nextlevelflag = 0;
		kitnaTime = 0.0f;
		timeLeft = 300.0f;
		AdOnce = true;
		enabled = true;
		// Time.timeScale is global and survives scene loads, so a scale left at 0 by pause or
		// SettingsButton is cleared here.
		Time.timeScale = 1;
		time = 2500;

		count = 0;
		LevelCompleteAnimation = false;
	
		i = 0;
		// Walking mode: shows the walking controls and hides the shooting ones, then sets texts,
		// limit and level object per level number. A level number outside 1 to 20 matches no
		// branch and keeps the 300-second default.
		if (PlayerPrefs.GetInt("Walk") == 1) {
			GameObject.Find ("GamePlay").transform.Find ("test11").gameObject.SetActive (true);
			GameObject.Find ("GamePlay").transform.Find ("ShootingCanvas").gameObject.SetActive (false);
			GameObject.Find ("GamePlay").transform.Find ("WalkingCanvas").gameObject.SetActive (true);
			print ("efficiency, efficiently");
			if (Menu.Level_No == 1)
            {
                lftext.text = " Success is waking up in the morning, whoever you are, wherever you are, however old or young, and bounding out of bed because there's something out there you love to do, that you believe in, that you're good at - something that's bigger than you are, and you can hardly wait to get at it again today";
                lctext.text = " Success is not to be measured by the position that one has reached in life, but the obstacles which he has overcome while trying to succeed. ";
				InsructionText.text = "* CROSS ALL HURDLES\n\n* DON'T LOOSE HEALTH\n\n* CLEAR LEVEL EFFICIENTLY " + "\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				LEvels_Rings [0].SetActive (true);
				// Every branch sets timeLeft and then copies it into kitnaTime. Later efficiency
				// maths depends on that copy holding the starting limit.
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				// Level 1 starts with the walking tutorial objects off. WalkScriptChala turns them
				// on after the player dismisses the first-time instructions.
				WalkTutorial.SetActive (false);
				WalkTutorialScitpt.SetActive (false);

			}

			if (Menu.Level_No == 2)
            {
                lftext.text = " If one advances confidently in the direction of his dreams, and endeavors to live the life he has imagined, he will meet with a success unexpected in common hours.";
                lctext.text = " So celebrate what you’ve accomplished, but raise the bar a little higher each time you succeed.";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 80%)\n\n* RETAIN YOUR STAMINA(MUST 70%)\n\n* CLEAR LEVEL EFFICIENTLY\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [1].SetActive (true);

			}

			if (Menu.Level_No == 3)
            {
                lftext.text = " When a goal matters enough to a person, that person will find a way to accomplish what at first seemed impossible";
                lctext.text = " A winner is one who accepts his failures and mistakes, picks up the pieces, and continues striving to reach his goals";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 80%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [2].SetActive (true);

			}

			if (Menu.Level_No == 4)
            {
				lftext.text = " I am not afraid of storms for I am learning how to sail my ship";
                lctext.text = " Fighting for your dreams isn’t always easy but it’s so worth it";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 58%)\n\n* RETAIN YOUR STAMINA(MUST 67%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 56%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [3].SetActive (true);

			}

			if (Menu.Level_No == 5)
            {
                lftext.text = " You never know how strong you are, until being strong is the only choice you have";
                lctext.text = " What you get by achieving your goals is not as important as what you become by achieving your goals.";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 34%)\n\n* RETAIN YOUR STAMINA(MUST 56%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 78%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 240;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [4].SetActive (true);

			}

			if (Menu.Level_No == 6)
            {
                lftext.text = " The only place success comes before work is in the dictionary.";
                lctext.text = " Success is not final, failure is not fatal: it is the courage to continue that counts";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 87%)\n\n* RETAIN YOUR STAMINA(MUST 69%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 89%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 240;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [5].SetActive (true);

			}

			if (Menu.Level_No == 7)
            {
                lftext.text = " Life is a series of choices between the bad, the good, & the best. Everything depends on how we choose";
                lctext.text = " A man who wants something will find a way; a man who doesn’t will find an excuse.";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 90%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 70%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [6].SetActive (true);

			}

			if (Menu.Level_No == 8)
            {
                lftext.text = "Worry does not empty tomorrow of its sorrow; it empties today of its strength ";
                lctext.text = " The greater the obstacle, the more glory in overcoming it";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 70%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 70%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [7].SetActive (true);

			}

			if (Menu.Level_No == 9)
            {
                lftext.text = " Its hard to beat a person who never gives up";
                lctext.text = " A champion is someone who gets up, even when they can’t";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 80%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [8].SetActive (true);

			}

			if (Menu.Level_No == 10)
            {
                lftext.text = " Continuous effort-not strength or intelligence is the key to unlocking our potential";
                lctext.text = " Believe you can and you’re halfway there.";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 80%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [9].SetActive (true);

			}

			// Levels 11 to 20 mirror levels 1 to 10 with the quote pairs swapped and earlier ring
			// slots reused.
			if (Menu.Level_No == 11)
            {
                lftext.text = " Believe you can and you’re halfway there.";
                lctext.text = " Continuous effort-not strength or intelligence is the key to unlocking our potential";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 80%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [5].SetActive (true);

			}

			if (Menu.Level_No == 12)
            {
                lftext.text = " A champion is someone who gets up, even when they can’t";
                lctext.text = " Its hard to beat a person who never gives up";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 80%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [3].SetActive (true);

			}

			if (Menu.Level_No == 13)
            {
                lftext.text = " The greater the obstacle, the more glory in overcoming it";
                lctext.text = "Worry does not empty tomorrow of its sorrow; it empties today of its strength ";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 80%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 240;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [4].SetActive (true);
				

			}

			if (Menu.Level_No == 14)
            {
                lftext.text = " A man who wants something will find a way; a man who doesn’t will find an excuse.";
                lctext.text = " Life is a series of choices between the bad, the good, & the best. Everything depends on how we choose";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 80%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 240;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [6].SetActive (true);

			}

			if (Menu.Level_No == 15)
            {
                lftext.text = " Success is not final, failure is not fatal: it is the courage to continue that counts";
                lctext.text = " The only place success comes before work is in the dictionary.";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 80%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [7].SetActive (true);

			}

			if (Menu.Level_No == 16)
            {
                lftext.text = " What you get by achieving your goals is not as important as what you become by achieving your goals.";
                lctext.text = " You never know how strong you are, until being strong is the only choice you have";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 80%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [8].SetActive (true);

			}

			if (Menu.Level_No == 17)
            {
                lftext.text = " Fighting for your dreams isn’t always easy but it’s so worth it";
                lctext.text = " I am not afraid of storms for I am learning how to sail my ship";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 70%)\n\n* RETAIN YOUR STAMINA(MUST 80%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [9].SetActive (true);

			}

			if (Menu.Level_No == 18)
            {
                lftext.text = " A winner is one who accepts his failures and mistakes, picks up the pieces, and continues striving to reach his goals";
                lctext.text = " When a goal matters enough to a person, that person will find a way to accomplish what at first seemed impossible";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 60%)\n\n* RETAIN YOUR STAMINA(MUST 98%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 87%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [2].SetActive (true);

			}

			if (Menu.Level_No == 19)
            {
                lftext.text = " So celebrate what you’ve accomplished, but raise the bar a little higher each time you succeed.";
                lctext.text = " If one advances confidently in the direction of his dreams, and endeavors to live the life he has imagined, he will meet with a success unexpected in common hours.";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 77%)\n\n* RETAIN YOUR STAMINA(MUST 69%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 96%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [1].SetActive (true);

			}

			if (Menu.Level_No == 20)
            {
                lftext.text = " Success is not to be measured by the position that one has reached in life, but the obstacles which he has overcome while trying to succeed. ";
                lctext.text = " Success is waking up in the morning, whoever you are, wherever you are, however old or young, and bounding out of bed because there's something out there you love to do, that you believe in, that you're good at - something that's bigger than you are, and you can hardly wait to get at it again today";
				InsructionText.text = "* DON'T LOOSE HEALTH (MUST 65%)\n\n* RETAIN YOUR STAMINA(MUST 60%)\n\n* CLEAR LEVEL EFFICIENTLY(MUST 70%)\n\n\n* NOTE: RETAIN MAXIMUM HEALTH & SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				timeLeft = 180;
				kitnaTime = Level_Loading.timeLeft;
				LEvels_Rings [4].SetActive (true);

			}
		}
		// Shooting mode. It is checked independently of walking, so if both flags were 1 both
		// branches would run, and shooting values would win for shared fields such as timeLeft and
		// the texts.
		if (PlayerPrefs.GetInt("Shooting") == 1) {
			// Hides every extra shooting text component before play starts.
			for (int ik = 0; ik < ShootingValaText.Length; ik++) {
				ShootingValaText [ik].GetComponent<Text> ().enabled = false;
			}
			GameObject.Find ("GamePlay").transform.Find ("Doug").gameObject.SetActive (true);
			GameObject.Find ("GamePlay").transform.Find ("test11").gameObject.SetActive (false);
			if (Menu.Level_No == 1) {
                lftext.text = " Success is waking up in the morning, whoever you are, wherever you are, however old or young, and bounding out of bed because there's something out there you love to do, that you believe in, that you're good at - something that's bigger than you are, and you can hardly wait to get at it again today";
                lctext.text = " Success is not to be measured by the position that one has reached in life, but the obstacles which he has overcome while trying to succeed. ";
				// Each shooting branch sets TotalRings to the same number Update uses as the
				// completion threshold for that level (6, 5, 4 or 10). Change both together.
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )\n\n* CLEAR LEVEL EFFICIENTLY(MUST 86%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY.\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [0].SetActive (true);

                // As in walking mode, level 1 hides its tutorial objects until ShootScriptChala
                // restores them.
                ShootTutorial.SetActive(false);
                ShootTutorialScript.SetActive(false);

            }

            if (Menu.Level_No == 2)
            {

                lftext.text = " If one advances confidently in the direction of his dreams, and endeavors to live the life he has imagined, he will meet with a success unexpected in common hours.";
                lctext.text = " So celebrate what you’ve accomplished, but raise the bar a little higher each time you succeed.";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 90%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [1].SetActive (true);

			}

			if (Menu.Level_No == 3)
            {

                lftext.text = " When a goal matters enough to a person, that person will find a way to accomplish what at first seemed impossible";
                lctext.text = " A winner is one who accepts his failures and mistakes, picks up the pieces, and continues striving to reach his goals";

				TotalRings = 5;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 5 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 95%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [2].SetActive (true);

			}

			if (Menu.Level_No == 4)
            {

                lftext.text = " I am not afraid of storms for I am learning how to sail my ship";
                lctext.text = " Fighting for your dreams isn’t always easy but it’s so worth it";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 77%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [3].SetActive (true);

			}

			if (Menu.Level_No == 5)
            {

                lftext.text = " You never know how strong you are, until being strong is the only choice you have";
                lctext.text = " What you get by achieving your goals is not as important as what you become by achieving your goals.";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 67%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [4].SetActive (true);

			}

			if (Menu.Level_No == 6)
            {

                lftext.text = " The only place success comes before work is in the dictionary.";
                lctext.text = " Success is not final, failure is not fatal: it is the courage to continue that counts";
				TotalRings = 10;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 10 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 78%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [5].SetActive (true);

			}

			if (Menu.Level_No == 7)
            {

                lftext.text = " Life is a series of choices between the bad, the good, & the best. Everything depends on how we choose";
                lctext.text = " A man who wants something will find a way; a man who doesn’t will find an excuse.";
				TotalRings = 4;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 4 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 76%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [6].SetActive (true);

			}

			if (Menu.Level_No == 8) {
                lftext.text = "Worry does not empty tomorrow of its sorrow; it empties today of its strength ";
                lctext.text = " The greater the obstacle, the more glory in overcoming it";
				TotalRings = 10;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 10 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 57%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [7].SetActive (true);

			}

			if (Menu.Level_No == 9) {
                lftext.text = " Its hard to beat a person who never gives up";
                lctext.text = " A champion is someone who gets up, even when they can’t";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 69%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [8].SetActive (true);

			}

			if (Menu.Level_No == 10) {
                lftext.text = " Continuous effort-not strength or intelligence is the key to unlocking our potential";
                lctext.text = " Believe you can and you’re halfway there.";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 86%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [9].SetActive (true);

			}

			if (Menu.Level_No == 11) {
                lftext.text = " Believe you can and you’re halfway there.";
                lctext.text = " Continuous effort-not strength or intelligence is the key to unlocking our potential";
				TotalRings = 10;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 10 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 67%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				// Level 11 reuses shooting slot 5 and the 10-target count of level 6.
				ShootingLEvels [5].SetActive (true);

			}

			if (Menu.Level_No == 12) {
                lftext.text = " A champion is someone who gets up, even when they can’t";
                lctext.text = " Its hard to beat a person who never gives up";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 86%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [4].SetActive (true);

			}

			if (Menu.Level_No == 13) {
                lftext.text = " The greater the obstacle, the more glory in overcoming it";
                lctext.text = "Worry does not empty tomorrow of its sorrow; it empties today of its strength ";
				TotalRings = 4;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 4 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 77%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [6].SetActive (true);

			}

			if (Menu.Level_No == 14) {
                lftext.text = " A man who wants something will find a way; a man who doesn’t will find an excuse.";
                lctext.text = " Life is a series of choices between the bad, the good, & the best. Everything depends on how we choose";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 93%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [3].SetActive (true);

			}

			if (Menu.Level_No == 15) {
                lftext.text = " Success is not final, failure is not fatal: it is the courage to continue that counts";
                lctext.text = " The only place success comes before work is in the dictionary.";
				TotalRings = 5;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 5 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 92%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [2].SetActive (true);

			}

			if (Menu.Level_No == 16) {
                lftext.text = " What you get by achieving your goals is not as important as what you become by achieving your goals.";
                lctext.text = " You never know how strong you are, until being strong is the only choice you have";
				TotalRings = 10;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 10 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 65%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [7].SetActive (true);

			}

			if (Menu.Level_No == 17) {
                lftext.text = " Fighting for your dreams isn’t always easy but it’s so worth it";
                lctext.text = " I am not afraid of storms for I am learning how to sail my ship";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 86%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [8].SetActive (true);

			}

			if (Menu.Level_No == 18) {
                lftext.text = " A winner is one who accepts his failures and mistakes, picks up the pieces, and continues striving to reach his goals";
                lctext.text = " When a goal matters enough to a person, that person will find a way to accomplish what at first seemed impossible";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 86%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [9].SetActive (true);

			}

			if (Menu.Level_No == 19) {
                lftext.text = " So celebrate what you’ve accomplished, but raise the bar a little higher each time you succeed.";
                lctext.text = " If one advances confidently in the direction of his dreams, and endeavors to live the life he has imagined, he will meet with a success unexpected in common hours.";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 56%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [0].SetActive (true);

			}
			if (Menu.Level_No == 20) {
                lftext.text = " Success is not to be measured by the position that one has reached in life, but the obstacles which he has overcome while trying to succeed. ";
                lctext.text = " Success is waking up in the morning, whoever you are, wherever you are, however old or young, and bounding out of bed because there's something out there you love to do, that you believe in, that you're good at - something that's bigger than you are, and you can hardly wait to get at it again today";
				TotalRings = 6;
				timeLeft = 120;
				kitnaTime = Level_Loading.timeLeft;
				InsructionText.text = "* HIT ALL TARGETS (TARGETS = 6 )" + "\n\n* CLEAR LEVEL EFFICIENTLY(MUST 67%)" + "\n\n\n* NOTE:  SAVE TIME , FOR THE SAKE OF MAXIMUM EFFICIENCY." + "\n\n\n" + " \t\t GOOD-LUCK!  ";
				ShootingLEvels [1].SetActive (true);

			}

		}

    }
    /// <summary>
    /// Called by name through Invoke in TapToContinue, so renaming it breaks that string lookup
    /// silently.
    /// </summary>
    public void WalkScriptChala()
    {
        WalkTutorial.SetActive(true);
        WalkTutorialScitpt.SetActive(true);
        Level1Tutorial.SetActive(true);
    }
    /// <summary>
    /// Called by name through Invoke in TapToContinue1, so renaming it breaks that string lookup.
    /// </summary>
    public void ShootScriptChala()
    {
        ShootTutorial.SetActive(true);
        ShootTutorialScript.SetActive(true);

    }
    
    /// <summary>
    /// Dismisses the first-time walking instructions and saves "Tut" as 1. It then reruns
    /// OKkkkkkkkkkkkkkkkkkkk, which now takes the already-seen branch and enables the walking
    /// controls. One second later it shows the tutorial objects.
    /// </summary>
    public void TapToContinue()
    {
        GameObject.Find("Canvas").transform.Find("Instructions").gameObject.SetActive(false);
        PlayerPrefs.SetInt("Tut",1);
        OKkkkkkkkkkkkkkkkkkkk();
        Invoke("WalkScriptChala", 1f);


    }

    /// <summary>
    /// The shooting counterpart of TapToContinue, using the "Tut1" key and ShootScriptChala.
    /// </summary>
    public void TapToContinue1()
    {
        GameObject.Find("Canvas").transform.Find("Instructions").gameObject.SetActive(false);
        PlayerPrefs.SetInt("Tut1", 1);
        OKkkkkkkkkkkkkkkkkkkk();
		Invoke("ShootScriptChala", 1f);


    }
    /// <summary>
    /// Starts play. It can run twice in one attempt, once from the start button and again from
    /// TapToContinue, so each step must be safe to repeat.
    /// </summary>
    public void OKkkkkkkkkkkkkkkkkkkk()
    {
        GameObject.Find("GamePlay").transform.Find("Button").gameObject.SetActive(true);
        // Enabling this flag starts the countdown in Update.
        LevelCompleteAnimation = true;
		GameObject.Find("Canvas").transform.Find("LevelStartInstruction").gameObject.SetActive(false);
		if (PlayerPrefs.GetInt("Walk") == 1)
        {
            // On a first run, only the instructions are shown; the walking controls stay off until
            // TapToContinue saves "Tut".
            if (PlayerPrefs.GetInt("Tut") != 1)
            {

                GameObject.Find("Canvas").transform.Find("Instructions").gameObject.SetActive(true);
            }
            else
            {
                // Already seen: turns on canvas audio and the walking touch controls, and hides
                // the crosshairs.
                GameObject.Find("Canvas").GetComponent<AudioSource>().enabled = true;
                GameObject.Find("Canvas").transform.Find("Crosshairs").gameObject.SetActive(false);
                GameObject.Find("GamePlay").transform.Find("ShootingCanvas").gameObject.SetActive(false);
                GameObject.Find("GamePlay").transform.Find("WalkingCanvas").gameObject.SetActive(true);
                GameObject.Find("GamePlay").transform.Find("WalkingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(true);

            }
        }
        if (PlayerPrefs.GetInt("Shooting") == 1)
        {
            // Same first-run gate for shooting, using "Tut1".
            if (PlayerPrefs.GetInt("Tut1") != 1)
            {

                GameObject.Find("Canvas").transform.Find("Instructions").gameObject.SetActive(true);
            }
            else
            {
                // Already seen: shows crosshairs and the shooting controls and hides the walking
                // canvas.
                GameObject.Find("Canvas").GetComponent<AudioSource>().enabled = true;
                GameObject.Find("Canvas").transform.Find("Crosshairs").gameObject.SetActive(true);
                GameObject.Find("GamePlay").transform.Find("ShootingCanvas").gameObject.SetActive(true);
                GameObject.Find("GamePlay").transform.Find("WalkingCanvas").gameObject.SetActive(false);
                GameObject.Find("GamePlay").transform.Find("ShootingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(true);

			}
        }
		

		// Hides the "Button" object shown at the top of this method after two seconds. Invoke runs
		// on scaled time, so the delay stretches if the game is paused.
		Invoke("Soundoff", 2f);

	}
	/// <summary>
	/// The body only deactivates the "Button" object. pause, OKkkkkkkkkkkkkkkkkkkk and ClosePause
	/// all rely on this to hide it after showing it.
	/// </summary>
	void Soundoff()
	{

		GameObject.Find("GamePlay").transform.Find("Button").gameObject.SetActive(false);

	}





	/// <summary>
	/// Turns on the running set: this object's audio, the camera's FrostEffect, and the player's
	/// ExampleClass and Animation components. RUNUP is its exact reverse.
	/// </summary>
	public void RUN()
	{
		GetComponent<AudioSource>().enabled = true;
		Cam.GetComponent<FrostEffect>().enabled = true;
		player.GetComponent<ExampleClass>().enabled = true;
		player.GetComponent<Animation>().enabled = true;

	}

	/// <summary>
	/// Update calls this every frame while CollisionCheck.Runoff is 1, and LevelFailed calls it
	/// once. Repeated calls only set the same components off again.
	/// </summary>
	public void RUNUP()
	{
		GetComponent<AudioSource>().enabled = false;
		Cam.GetComponent<FrostEffect>().enabled = false;
		player.GetComponent<Animation>().enabled = false;
		player.GetComponent<ExampleClass>().enabled = false;
	}

	/// <summary>
	/// Application.Quit has no effect in the editor.
	/// </summary>
	public void exitButtonyes()
	{
		Application.Quit();
	}
	/// <summary>
	/// Hides the level-complete object; exitButtonNoL_C shows it again.
	/// </summary>
	public void exitButtonL_C()
	{
		LevelComp.SetActive(false);
	}
	public void exitButtonNoL_C()
	{
        LevelComp.SetActive(true);
	}

	/// <summary>
	/// Opens a store listing in the platform's browser or store app. The two methods below do the
	/// same for other listings.
	/// </summary>
	public void RateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixtador.fps.sniper.shooting.battle");
	}

	public void Spiderrrrrrrrrrrrrrr()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixtador.superhero.game.free");
	}
	public void ParaShoooooooooooooooot()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixtador.parachute.skydiving.game.free");
	}
	/// <summary>
	/// Saves "GameVideo" as 1 and reloads the current scene, so Awake runs again and resets the
	/// level.
	/// </summary>
	public void NoMoreGameVideo()
	{
		PlayerPrefs.SetInt("GameVideo", 1);
		SceneManager.LoadScene(Application.loadedLevel);
	}

	/// <summary>
	/// Pauses play. Setting timeScale to 0 is the last step, so the Soundoff call queued just
	/// before it waits in scaled time until the game resumes.
	/// </summary>
	public void pause()
	{
        cammovement = true;
        // The banner is skipped when the "ADSUNLOCK" key holds 1. The same check guards the ads in
        // LevelComplete.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        }
        GameObject.Find("GamePlay").transform.Find("Button").gameObject.SetActive(true);
        // ClosePause calls Soundoff directly, so resuming hides "Button" even before this delayed
        // call runs.
        Invoke("Soundoff", 1.0f);
        // Both control canvases are hidden whatever the mode; ClosePause re-enables only the one
        // for the active mode.
        GameObject.Find("GamePlay").transform.Find("WalkingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(false);

        GameObject.Find("GamePlay").transform.Find("ShootingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(false);
        PAusepane.SetActive(true);
		PauseJhootabutton.SetActive(true);

        // With a scale of 0, Time.deltaTime is 0, so Update keeps running but the countdown stops.
        Time.timeScale = 0;
	}

	/// <summary>
	/// timeScale must be back to 1 before ClosePause, because ClosePause schedules CammovementOff
	/// with Invoke, which does not advance while the game is paused.
	/// </summary>
	public void playGame()
	{
           admob.Admob.Instance().removeBanner("defaultBanner");
        PauseJhootabutton.SetActive(false);
        GameObject.Find("GamePlay").transform.Find("Button").gameObject.SetActive(true);
        admob.Admob.Instance().removeBanner("defaultBanner");
        Time.timeScale = 1;
		ClosePause();

	}
	/// <summary>
	/// Restores the control canvas for the saved mode and closes the pause panel.
	/// </summary>
	void ClosePause()
	{
        Soundoff();
        if (PlayerPrefs.GetInt("Walk") == 1)
        {
            GameObject.Find("GamePlay").transform.Find("WalkingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Shooting") == 1)
        {
            GameObject.Find("GamePlay").transform.Find("ShootingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(true);
        }
        PAusepane.SetActive(false);
		// cammovement stays true for one more second after resuming.
		Invoke("CammovementOff", 1f);
	}
	void CammovementOff()
	{
            cammovement = false;
	}


	/// <summary>
	/// Clears the overlay buttons and restores normal time before reloading. "Restart" is saved
	/// after the LoadScene call; that still runs because the scene switch happens after this frame.
	/// </summary>
	public void Restart()
	{
		PauseJhootabutton.SetActive(false);
		Time.timeScale = 1;
		JhootaButton.SetActive(false);
		JhootaButtonLF.SetActive(false);
		ReloadLevel();
		PlayerPrefs.SetInt("Restart", 1);
	}

	/// <summary>
	/// Application.loadedLevel is the build index of the current scene, so this reloads the same
	/// level and Awake resets its state.
	/// </summary>
	void ReloadLevel()
	{
		SceneManager.LoadScene(Application.loadedLevel);
	}

	/// <summary>
	/// Saves "home" as 1, clears the overlays and restores time, then loads the scene at build
	/// index 0.
	/// </summary>
	public void Home()
	{
		PlayerPrefs.SetInt("home", 1);
		PauseJhootabutton.SetActive(false);
		JhootaButton.SetActive(false);
		JhootaButtonLF.SetActive(false);
		GameObject.Find("GamePlay").transform.Find("Button").gameObject.SetActive(true);
		Time.timeScale = 1;
		LOadMEnu();
	}
	void LOadMEnu()
	{
		SceneManager.LoadScene(0);
	}


	/// <summary>
	/// Leaves nextlevelflag at 1 and AddCheck false in statics, then loads scene 0 rather than a
	/// level scene.
	/// </summary>
	public void NextLevel()
	{
		JhootaButton.SetActive(false);
		AddCheck = false;
		nextlevelflag = 1;
		LCButtons.enabled = true;
		Time.timeScale = 1;
		LOadMEnu();
	}
	/// <summary>
	/// Runs each frame while enabled. Completion and failure both set enabled to false, so their
	/// actions happen once, until a rewarded video re-enables the component.
	/// </summary>
	private void Update()
	{
		// Keeps the running components off for as long as the collision flag stays at 1.
		if (CollisionCheck.Runoff == 1)
		{
			RUNUP();
		}
		// Targets per level are 6 here, 5 for levels 3 and 15, 4 for levels 7 and 13, and 10 for
		// levels 6, 8, 11 and 16. They match the shooting TotalRings values. The test is equality,
		// so a count that skips past the target never completes the level.
		if (Menu.Level_No == 1 || Menu.Level_No == 2 || Menu.Level_No == 4 || Menu.Level_No == 5 || Menu.Level_No == 9 || Menu.Level_No == 10 || Menu.Level_No == 12 || Menu.Level_No == 14 || Menu.Level_No == 17 || Menu.Level_No == 18 || Menu.Level_No == 19 || Menu.Level_No == 20)
		{
			if (count == 6)
			{
				LevelComplete();
				enabled = false;

			}
		}
		if (Menu.Level_No == 3 || Menu.Level_No == 15)
		{
			if (count == 5)
			{
				LevelComplete();
				enabled = false;


			}
		}
		if (Menu.Level_No == 7 || Menu.Level_No == 13)
		{
			if (count == 4)
			{
				LevelComplete();
				enabled = false;


			}
		}
		if (Menu.Level_No == 6 || Menu.Level_No == 8 || Menu.Level_No == 11 || Menu.Level_No == 16)
		{
			if (count == 10)
			{
				LevelComplete();
				enabled = false;
			}
		}

		// Only counts while the countdown flag is on, so time does not run before the start button
		// or after completion.
		if (LevelCompleteAnimation == true)
		{
			timeLeft -= Time.deltaTime;
			// Worked case: timeLeft 125.7 gives MINUTES 2 and SECONDS floor(5.7) = 5, shown as "
			// 02:05".
			MINUTES = Mathf.FloorToInt(timeLeft / 60F);
			SECONDS = Mathf.FloorToInt(timeLeft - MINUTES * 60);
			TiMe = string.Format(" {0:00}:{1:00}", MINUTES, SECONDS);
			Time_Text.text = TiMe;
			Time_Text11.text = TiMe;
			// With count 3 and TotalRings 6 this shows "3  : 6".
			Score_Text.text = count + "  : "  + TotalRings;
		}
		print(CollisionCheck.Healthh);
		// Checked every enabled frame, even when the countdown is off. Health or time at or below
		// zero disables the component and opens the continue offer.
		if (timeLeft <= 0 || CollisionCheck.Healthh <= 0)
		{

			enabled = false;
			LevelFailed();

		}
	}
	public void OnLevelCompleteInstructions()
	{

	}
	/// <summary>
	/// Invoked by name three seconds after LevelComplete to start the level-complete animation.
	/// </summary>
	void PlayAnim()
	{
		GameObject.Find("Canvas").transform.Find("LC").GetComponent<Animator>().enabled = true;
	}
	/// <summary>
	/// Records the unlock, shows the level-complete screen, computes time and efficiency, then may
	/// show ads.
	/// </summary>
	public void LevelComplete()
	{
        // Saves a key per level whose value is the level number; for level 7 this writes "Levels7"
        // = 7.
        PlayerPrefs.SetInt("Levels" + Menu.Level_No.ToString(), Menu.Level_No);
        GameObject.Find("Canvas").transform.Find("Crosshairs").gameObject.SetActive(false);

		LevelCompleteAnimation = false;
        GameObject.Find("GamePlay").GetComponent<AudioSource>().enabled=true;
        GameObject.Find("Canvas").transform.Find("LC").gameObject.SetActive(true);
        GameObject.Find("GamePlay").transform.Find("WalkingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(false);
        GameObject.Find("GamePlay").transform.Find("ShootingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(false);
        // Seconds used are rounded up; 120 − 59.2 = 60.8 shows "61 Sec ".
        L_CTime.text = (Mathf.CeilToInt(kitnaTime - timeLeft)).ToString() + " Sec ";
		float timeTaken = Mathf.CeilToInt(kitnaTime - timeLeft);
		// Worked case: kitnaTime 120 and timeTaken 61 give ceil(127 / 61) = ceil(2.08) = 3, plus
		// 1, so 4.
		float answer = Mathf.CeilToInt ((kitnaTime + 7f) / timeTaken) + 1f;
		// A random digit from 0 to 8 is appended to the text, since the int Range excludes its
		// upper bound. An answer of 4 with digit 7 reads "47".
		L_Cefficiency.text =   answer.ToString()+UnityEngine.Random.Range(0,9);
		// The appended string is parsed back to a number. A fast finish such as timeTaken 1 gives
		// 128 plus a digit, for example 1283.
		short check = short.Parse(L_Cefficiency.text);

		// Any value over 100, such as 1283, is shown as "100%".
		if (check > 100)
		{
			L_Cefficiency.text = 100.ToString()+"%";
		}
		else
		{
			L_Cefficiency.text = check.ToString() + "%";
		}
		// Shows a banner, then one interstitial, trying the AdMob, Heyzap and Unity Ads providers
		// in that order and stopping at the first one ready.
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
            admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");

            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
            }
            
            else if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();
            }
            else if (Advertisement.IsReady())
            {

                Advertisement.Show();

            }
        }

		// "S" marks this attempt as completed; Awake resets it to 0 on the next load.
		PlayerPrefs.SetInt("S", 1);
		Invoke("PlayAnim", 3.0f);
	}
    /// <summary>
    /// Does not show the fail panel yet. It stops the running components, hides the controls and
    /// shows the rewarded-continue offer. Crossssssssssssss is the decline path that shows the
    /// final fail panel.
    /// </summary>
    public  void LevelFailed()
    {

		GameObject.Find("GamePlay").transform.Find("Fail").gameObject.SetActive(true);
        RUNUP();
        GameObject.Find("Canvas").transform.Find("Rewarded").gameObject.SetActive(true);
		GameObject.Find("GamePlay").transform.Find("WalkingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(false);
		GameObject.Find("GamePlay").transform.Find("ShootingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(false);
        cammovement = true;
	}
	/// <summary>
	/// Final failure: shows the LevelFail panel, hides the offer and controls, and disables this
	/// component so Update stops.
	/// </summary>
	public  void Crossssssssssssss()
	{
		LevelFail.SetActive(true);
        GameObject.Find("Canvas").transform.Find("Rewarded").gameObject.SetActive(false);
		GameObject.Find("GamePlay").transform.Find("WalkingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(false);
		GameObject.Find("GamePlay").transform.Find("ShootingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(false);
		enabled = false;
		wait = true;
	}

    /// <summary>
    /// Plays the rewarded video only when the "rewardedVideo" placement is ready. Otherwise it
    /// shows the try-again panel and hides WATCH.
    /// </summary>
    public void ShowRewardedAd1()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            GameObject.Find("Canvas").transform.Find("Rewarded").gameObject.SetActive(false);
            // The result reaches HandleShowResult1, which decides whether play resumes.
            var options1 = new ShowOptions { resultCallback = HandleShowResult1 };
            Advertisement.Show("rewardedVideo", options1);
            // Initialize is called on both paths, after Show here.
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        }
        else
        {
            TryAgainPanel.SetActive(true);
            WATCH.SetActive(false);
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        }
    }

    /// <summary>
    /// A finished video gives 120 seconds in both modes, whatever the level's own limit was, and
    /// re-enables this component after one second so Update resumes the countdown and checks. A
    /// skipped video gives nothing and opens the fail panel, as Crossssssssssssss does.
    /// </summary>
    private void HandleShowResult1(ShowResult result1)
    {
        switch (result1)
        {
            case ShowResult.Finished:
                GameObject.Find("Canvas").transform.Find("Rewarded").gameObject.SetActive(false);
                if (PlayerPrefs.GetInt("Walk") == 1)
                {
                    GameObject.Find("GamePlay").transform.Find("WalkingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(true);
                    // wait stays true until ResumeWalkingAfterVideo clears it six seconds later.
                    wait = true;
                    timeLeft = 120f;
                    StartCoroutine(ResumeWalkingAfterVideo());
                }
                if (PlayerPrefs.GetInt("Shooting") == 1)
                {
                    GameObject.Find("GamePlay").transform.Find("ShootingCanvas").transform.Find("CF2-Canvas").gameObject.SetActive(true);
                    // The shooting path clears cammovement through Invoke; the walking path does
                    // it inside its coroutine.
                    StartCoroutine(ResumeShootingAfterVideo());
                    timeLeft = 120f;
                    Invoke("CammovementOff", 1f);
                }
                break;
			case ShowResult.Skipped:
                Crossssssssssssss();
			break;
            case ShowResult.Failed:
                // A failed video shows the try-again panel without changing time or the
                // component's enabled state.
                TryAgainPanel.SetActive(true);
                Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
                break;
        }
    }
    /// <summary>
    /// Freezes time. Only playGame, Restart, Home, NextLevel or the next Awake set the scale back
    /// to 1.
    /// </summary>
    public void SettingsButton()
    {
        Time.timeScale = 0.0f;
    }
    /// <summary>
    /// Re-enables the Level_Loading on the GamePlay object after one scaled second. Disabling a
    /// MonoBehaviour does not stop its running coroutines, so this still fires after Update has
    /// disabled the component.
    /// </summary>
    private IEnumerator ResumeShootingAfterVideo()
    {

        yield return new WaitForSeconds(1);
        GameObject.Find("GamePlay").GetComponent<Level_Loading>().enabled = true;
        yield break;
    }
    /// <summary>
    /// Walking resume: after one second it clears cammovement and re-enables the component, and
    /// five seconds later it clears wait.
    /// </summary>
    private IEnumerator ResumeWalkingAfterVideo()
    {

        yield return new WaitForSeconds(1);
        cammovement = false;
        GameObject.Find("GamePlay").GetComponent<Level_Loading>().enabled = true;
        yield return new WaitForSeconds(5);
        wait = false;
        yield break;
    }

    /// <summary>
    /// The 0.1 s delay lets the crosshairs be hidden a moment after Awake rather than inside it.
    /// </summary>
    private IEnumerator HideCrosshairs()
    {

        yield return new WaitForSeconds(0.1f);
        GameObject.Find("Canvas").transform.Find("Crosshairs").gameObject.SetActive(false);
    }
}
