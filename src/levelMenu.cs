/*
 * Level select menu for two maps. Each button press compares the chosen level number with a saved
 * checkpoint count for the map named in PlayerPrefs. An unlocked level stores its number under
 * WavePoints, swaps the menu for a loading screen and starts a coroutine that loads a scene by
 * build index asynchronously, while Update advances a progress slider. A locked level shows a
 * message that a second coroutine hides again. The async field is shared between the load
 * coroutines and Update, and stays null until a load starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class levelMenu : MonoBehaviour {

	/// <summary>
	/// Shown when a locked level is chosen; WaitAndShow hides it again.
	/// </summary>
	public GameObject LockedText;
	public GameObject loadingScreen;
	public GameObject levelMenu1;
	public Slider ProgressBar;
	/// <summary>
	/// Set by LoadNewScene or LoadNewSceneS; Update checks it for null so the bar only moves once a
	/// load has begun.
	/// </summary>
	private AsyncOperation async;
	void Awake()
	{
		print ("level "+ PlayerPrefs.GetString("MapName"));
	}
	/// <summary>
	/// Adds 0.1 each frame instead of reading async.progress, so the bar follows frame count rather
	/// than real load progress; a Slider clamps its value to its maximum, so with a 0 to 1 range it
	/// is full after 10 frames.
	/// </summary>
	void Update() {
		if(async != null && async.progress != 1)
		{
			ProgressBar.value = ProgressBar.value + 0.1f;
		}
	}
	/// <summary>
	/// Hides LockedText after a fixed 2 seconds of game time, whatever value wait holds.
	/// </summary>
	IEnumerator WaitAndShow(float wait)
	{
		yield return new WaitForSeconds(2);
		
		
		print("Show Next Wave after 2 seconds");
		LockedText.SetActive (false);
	}
	/// <summary>
	/// Takes a button name from B1 to B8. Level n is open when the map's saved checkpoint count is
	/// at least n, and PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh save every
	/// level is locked. For example, CheckPointDesert = 3 opens B1 to B3 and locks B4. Button names
	/// outside B1 to B8, and map names other than Desert or Safari, do nothing.
	/// </summary>
	public void CheckLevel(string Button)
	{
		// Desert levels check CheckPointDesert and load build index 2 through LoadNewScene.
		if(PlayerPrefs.GetString ("MapName") == "Desert")
		{
			switch(Button)
			{
			case "B1":
				if(PlayerPrefs.GetInt ("CheckPointDesert")>=1)
				{
					// Records the chosen level number for code that reads WavePoints after the
					// scene load.
					PlayerPrefs.SetInt("WavePoints",1);
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					// The coroutine waits 2 seconds before loading, so the loading screen is
					// visible first.
					StartCoroutine(this.LoadNewScene());
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B2":
				if(PlayerPrefs.GetInt ("CheckPointDesert")>=2)
				{

					print("Check point value is :"+PlayerPrefs.GetInt ("CheckPointDesert"));
					PlayerPrefs.SetInt("WavePoints",2);
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewScene());
					
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B3":
				print("Check point value is :"+PlayerPrefs.GetInt ("CheckPointDesert"));
				if(PlayerPrefs.GetInt ("CheckPointDesert")>=3)
				{
					PlayerPrefs.SetInt("WavePoints",3);
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewScene());
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B4":
				print("Check point value is :"+PlayerPrefs.GetInt ("CheckPointDesert"));
				if(PlayerPrefs.GetInt ("CheckPointDesert")>=4)
				{
					PlayerPrefs.SetInt("WavePoints",4);
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewScene());
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B5":
				if(PlayerPrefs.GetInt ("CheckPointDesert")>=5)
				{
					PlayerPrefs.SetInt("WavePoints",5);
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewScene());
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B6":
				if(PlayerPrefs.GetInt ("CheckPointDesert")>=6)
				{
					PlayerPrefs.SetInt("WavePoints",6);
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewScene());
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B7":
				if(PlayerPrefs.GetInt ("CheckPointDesert")>=7)
				{
					PlayerPrefs.SetInt("WavePoints",7);
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewScene());
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B8":	
				if(PlayerPrefs.GetInt ("CheckPointDesert")>=8)
				{
					PlayerPrefs.SetInt("WavePoints",8);
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewScene());
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			}
		}
		// This is a separate if rather than an else-if, but MapName cannot equal both names, so at
		// most one branch runs. Safari levels check CheckPointSafari and load build index 1
		// through LoadNewSceneS.
		if(PlayerPrefs.GetString ("MapName") == "Safari")
		{
			switch(Button)
			{
			case "B1":
				if(PlayerPrefs.GetInt ("CheckPointSafari")>=1)
				{
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewSceneS());
					// Here WavePoints is written after the coroutine starts. The write still comes
					// before the load, because the coroutine first waits 2 seconds.
					PlayerPrefs.SetInt("WavePoints",1);
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B2":
				if(PlayerPrefs.GetInt ("CheckPointSafari")>=2)
				{
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewSceneS());
					PlayerPrefs.SetInt("WavePoints",2);
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B3":
				if(PlayerPrefs.GetInt ("CheckPointSafari")>=3)
				{
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewSceneS());
					PlayerPrefs.SetInt("WavePoints",3);
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B4":
				if(PlayerPrefs.GetInt ("CheckPointSafari")>=4)
				{
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewSceneS());
					PlayerPrefs.SetInt("WavePoints",4);
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B5":
				if(PlayerPrefs.GetInt ("CheckPointSafari")>=5)
				{
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewSceneS());
					PlayerPrefs.SetInt("WavePoints",5);
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B6":
				if(PlayerPrefs.GetInt ("CheckPointSafari")>=6)
				{
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewSceneS());
					PlayerPrefs.SetInt("WavePoints",6);
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B7":
				if(PlayerPrefs.GetInt ("CheckPointSafari")>=7)
				{
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewSceneS());
					PlayerPrefs.SetInt("WavePoints",7);
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			case "B8":	
				if(PlayerPrefs.GetInt ("CheckPointSafari")>=8)
				{
					levelMenu1.SetActive(false);
					loadingScreen.SetActive(true);
					StartCoroutine(this.LoadNewSceneS());
					PlayerPrefs.SetInt("WavePoints",8);
				}
				else{
					LockedText.SetActive (true);
					StartCoroutine (WaitAndShow (2));
				}
				break;
			}
		}
	}
	/// <summary>
	/// Waits 2 seconds, starts loading build index 2 asynchronously, pauses half a second, then
	/// polls isDone once per frame before hiding the loading screen.
	/// </summary>
	IEnumerator LoadNewScene()
	{
		yield return new WaitForSeconds(2f);
		// Assigning async here is what lets Update start moving ProgressBar.
		async = Application.LoadLevelAsync(2);
		
		yield return new WaitForSeconds(0.5f);        
		
		while (!async.isDone) {
			yield return null;
		}
		
		loadingScreen.SetActive(false);
	}
	/// <summary>
	/// Runs the same sequence as LoadNewScene, but for build index 1, which the Safari map uses.
	/// </summary>
	IEnumerator LoadNewSceneS()
	{
		yield return new WaitForSeconds(2f);
		async = Application.LoadLevelAsync(1);
		
		yield return new WaitForSeconds(0.5f);        
		
		while (!async.isDone) {
			yield return null;
		}
		
		loadingScreen.SetActive(false);
	}
}
