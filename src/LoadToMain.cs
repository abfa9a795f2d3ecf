/*
 * Shows the loading screen, waits three seconds, then loads build scene 1 in the background with
 * activation held back, copying its progress onto the slider each frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadToMain : MonoBehaviour 
{
	public GameObject LoadingScreen;
	public Slider sliderBar;

	private AsyncOperation async;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(LoadingScreenn());	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	IEnumerator LoadingScreenn()
	{
		LoadingScreen.SetActive (true);

		yield return new WaitForSeconds(3);

		async = SceneManager.LoadSceneAsync (1);
		async.allowSceneActivation = false;

		while (!async.isDone) 
		{
			sliderBar.value = async.progress;

			// A load with activation held back stops at 0.9, so releasing it here lets isDone turn
			// true and the loop end.
			if(async.progress == 0.9f)
			{
				sliderBar.value = 1f;
				async.allowSceneActivation = true;

			}

			yield return null;
		}
	}
}
