/*
 * Drives the player's on-screen controls, health and level-complete screen from the tagged
 * triggers the player touches. Each tag turns elements of Control on or off and sets the static
 * flags Runoff and Crouchup, which other code can read. Staying in a "Kanta" trigger drains the
 * static Healthh and shows a damage overlay. While Level_Loading.wait is true, health is held at
 * full. Touching "Complete" saves progress, may show an ad, and fills in the time, health and
 * efficiency text before disabling this component.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CollisionCheck : MonoBehaviour
{
	public Text Timeeeeeeeeeee;
	public Text healthText;
	public Text efficencyText;
	/// <summary>
	/// Indices 1 to 4 are used directly, so the array needs at least five elements.
	/// </summary>
	public GameObject[] Control;
	public Image healthImage;
	public static int Runoff;
	public static int Crouchup;	
	/// <summary>
	/// Static, so it keeps its value across instances until Start sets it back to 1; fillAmount
	/// shows it directly and the result text shows it times 100.
	/// </summary>
	public static float Healthh=1f;		
	public AudioSource Hurting;

	void Start ()
	{		
		Control[3].SetActive (false);
		Healthh=1;
	}

	void Update ()
	{
		if (Level_Loading.wait) {
			print (Level_Loading.wait);
			Healthh=1;
			healthImage.fillAmount = Healthh;
		}
	}

	void buttonOn ()
	{
		Runoff = 0;		
		// The loop stops one element short, so the last control keeps whatever state it had.
		for (int i = 0; i < Control.Length-1; i++) {			
			Control [i].SetActive (true);
		}
		Control [1].SetActive (false);
		Control [3].SetActive (false);
		// Index 1 comes back two seconds later via buttonOneOn.
		Invoke ("buttonOneOn", 2);
	}

	void buttonOneOn ()
	{
		Control [1].SetActive (true);
	}

	void OnTriggerStay (Collider other)
	{		
		if (other.tag == "Kanta") {
			if (Level_Loading.wait == false) {
				// Drains 0.2 per second, so full health empties after about five seconds of
				// contact; no lower limit is applied here.
				Healthh -= 0.2f * Time.deltaTime;
				healthImage.fillAmount = Healthh;
			} else {
				Healthh=1;
				healthImage.fillAmount = Healthh;
			}
		}		
		if (other.tag == "Action") {			
			Runoff = 1;			
			for (int i = 0; i < Control.Length; i++) {
				Control[i].SetActive (false);				
			}
			Control [2].SetActive (true);
			// Disabling the component stops further Update calls.
			enabled = false;
		}
		if (other.tag == "Stairs") {
			Runoff = 1;
			for (int i = 0; i < Control.Length; i++) {
				Control [i].SetActive (false);
			}			
			Control [2].SetActive (true);
			enabled = false;
		}
	}

	void OnTriggerExit (Collider other)
	{		
		if (Level_Loading.wait) {
			print (Level_Loading.wait);
			Healthh=1;
			healthImage.fillAmount = Healthh;
		}		
		if (other.tag == "Crouch") {
			// Crouchup goes to 1 now and back to 0 half a second later; a "Crouch" exit also
			// matches the next check, so buttonOn runs twice.
			StartCoroutine (CrouchupOff ());
			Crouchup = 1;
			buttonOn ();
		}
		if (other.tag == "Action" || other.tag == "Crouch" || other.tag == "RunOff") {			
			buttonOn ();
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "ButtonOn") {
			buttonOn ();
		}
		if ((other.tag == "Jump")) {
			Runoff = 1;			
			for (int i = 0; i < Control.Length; i++) {
				Control[i].SetActive (false);
			}
			// Jump hides every control and then shows only index 4.
			Control [4].SetActive (true);			
		}

		if (other.tag == "RunOff") {
			Runoff = 1;		
			for (int i = 0; i < Control.Length; i++) {
				Control[i].SetActive (false);
			}			
		}
		if (other.tag == "Action" || other.tag == "Stairs") {
			Runoff = 1;			
			for (int i = 0; i < Control.Length; i++) {
				Control[i].SetActive (false);
			}
			Control [2].SetActive (true);
			Control [3].SetActive (true);
			enabled = false;
		}
		if (other.tag == "Crouch") {
			Runoff = 1;		
			for (int i = 0; i < Control.Length; i++) {
				Control[i].SetActive (false);
			}
			Control [3].SetActive (true);
			enabled = false;
		}
		if (other.tag == "Kanta" && Level_Loading.wait == false) {
			// DamageOff hides the overlay and the hurt sound three seconds later; each new hit
			// schedules another call.
			GameObject.Find ("Canvas").transform.Find ("Damage").gameObject.SetActive (true);
			Hurting.enabled = true;
			Invoke ("DamageOff", 3);
		}
		if (other.tag == "Complete") {
			
			PlayerPrefs.SetInt ("W", 1);
			// Ads are skipped once "ADSUNLOCK" holds 1; otherwise a banner shows, plus the first
			// ready interstitial of the three networks.
			if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
				admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");

				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
				} else if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
					UnityEngine.Advertisements.Advertisement.Show ();
				} else if (admob.Admob.Instance ().isInterstitialReady()) {
					admob.Admob.Instance ().showInterstitial ();
				}
			}

			// Key and value come from the same number, e.g. "Level3" stores 3.
			PlayerPrefs.SetInt ("Level" + Menu.Level_No, Menu.Level_No);
			Level_Loading.LevelCompleteAnimation = false;
			GameObject.Find ("GamePlay").GetComponent<AudioSource> ().enabled = false;
			GameObject.Find ("GamePlay").transform.Find ("WalkingCanvas").transform.Find ("CF2-Canvas").gameObject.SetActive (false);
			GameObject.Find ("GamePlay").transform.Find ("ShootingCanvas").transform.Find ("CF2-Canvas").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("LC").gameObject.SetActive (true);					
			// Seconds used, rounded up; for example, kitnaTime 150 with timeLeft 50 gives 100.
			float TimeTaken = Mathf.CeilToInt(Level_Loading.kitnaTime - Level_Loading.timeLeft);			
			Timeeeeeeeeeee.text = TimeTaken + " Sec ";			
			float efficency;
			healthText.text = Mathf.CeilToInt (Healthh * 100).ToString ();
			// Ceiled kitnaTime picks the bonus, and the first match wins where ranges overlap:
			// below 125 adds 6, 125 to 184 adds 4, 185 and above adds 3. For kitnaTime 150 and
			// TimeTaken 100, ceil(1.5) is 2, plus 4 gives 6, and the text shows 60 to 68.
			if (Mathf.CeilToInt (Level_Loading.kitnaTime) < 125) {				
				// The digit is appended, not added: 100 / 60 rounds up to 2, plus 6 is 8, shown as
				// e.g. "83 % ", and at most "100 % ".
				efficency = Mathf.CeilToInt (Level_Loading.kitnaTime / TimeTaken) + 6;

				efficencyText.text = Mathf.Min (efficency * 10 + Random.Range (0, 9), 100) + " % ";
			} else if (Mathf.CeilToInt (Level_Loading.kitnaTime) > 120 && Mathf.CeilToInt (Level_Loading.kitnaTime) < 185) {				
				efficency = Mathf.CeilToInt (Level_Loading.kitnaTime / TimeTaken) + 4;

				efficencyText.text = Mathf.Min (efficency * 10 + Random.Range (0, 9), 100) + " % ";
			} else if (Mathf.CeilToInt (Level_Loading.kitnaTime) > 180) {				
				efficency = Mathf.CeilToInt (Level_Loading.kitnaTime / TimeTaken) + 3;

				efficencyText.text = Mathf.Min (efficency * 10 + Random.Range (0, 9), 100) + " % ";
			}
			// PlayAnim starts the level-complete animator three seconds later.
			Invoke ("PlayAnim", 3);
			enabled = false;
		}
	}
	void PlayAnim(){
		GameObject.Find ("Canvas").transform.Find ("LC").GetComponent<Animator> ().enabled = true;
	}
	void DamageOff(){
		GameObject.Find ("Canvas").transform.Find ("Damage").gameObject.SetActive (false);
		Hurting.enabled = false;
	}

	IEnumerator CrouchupOff ()
	{
		yield return new WaitForSeconds (.5f);
		Crouchup = 0;
	}
}
