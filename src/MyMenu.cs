/*
 * Runs the main menu scene from one component: it switches which panel is visible, keeps progress,
 * sound and environment choices in PlayerPrefs, and loads scene 1 for the two extra levels. Awake
 * seeds the two checkpoint keys and the sound key before Start draws the main panel. The map and
 * level-select methods read those checkpoints to decide which level buttons show as locked or
 * unlocked. Panel methods such as Play, Store and Settings each set all six main panels, so the
 * visible panel depends on the last call. Escape toggles between the main and exit panels through
 * the private isQuit flag, and static fields carry the sensitivity value and the extra-level
 * choice beyond this object.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;


public class MyMenu : MonoBehaviour 
{

	/// <summary>
	/// Locked and unlocked variants of two bonus-level buttons. Map shows one set or the other
	/// depending on CheckPointSafari, so both arrays need two assigned entries.
	/// </summary>
	public GameObject[] BonusLevelsL=new GameObject[2];
	public GameObject[] BonusLevelsUn=new GameObject[2];
	/// <summary>
	/// Desert level buttons, where index i in both arrays is the same level. checkUnlockedMaps
	/// turns one of each pair on and the other off, and it uses indices 0 to 6, so all seven must
	/// be assigned.
	/// </summary>
	public GameObject[] LockedArray=new GameObject[7];
	public GameObject[] UnlockedArray=new GameObject[7];
	/// <summary>
	/// Safari counterparts of the two arrays above, driven by checkUnlockedMapsSafari in the same
	/// way.
	/// </summary>
	public GameObject[] LockedArrays=new GameObject[7];
	public GameObject[] UnlockedArrays=new GameObject[7];

	/// <summary>
	/// The six main panels that the navigation methods switch as a group.
	/// </summary>
	public GameObject Main_Menu;
	public GameObject Map_Menu;
	public GameObject Store_Menu;
	public GameObject NG_Menu;
	public GameObject Exit_Menu;
	public GameObject Set_Menu;

	/// <summary>
	/// Hidden in Awake and shown by the map methods. WaitAndShow hides it again three seconds
	/// later.
	/// </summary>
	public GameObject ShowLoading;
	public GameObject ShowMessage;
	public GameObject DesertLevelMenu;
	public GameObject SafariLevelMenu;

	/// <summary>
	/// Pages stepped through by Next and Previous. Index reaches 0 to 2, so at least three entries
	/// are needed.
	/// </summary>
	public GameObject[] Store_Object;
	public Text Coins;
	public Text SentVal;
	/// <summary>
	/// Static, so the value written by AdjSenstivity survives scene loads and can be read without a
	/// reference to this menu. It stays 0 until the slider is moved.
	/// </summary>
	public  static float stValue=0;
	/// <summary>
	/// Map shows one of these two depending on whether CheckPointDesert has reached 8.
	/// </summary>
	public GameObject Map2Locked;
	public GameObject Map2Unlocked;

	/// <summary>
	/// Sound on and off icons. Every sound branch shows one and hides the other.
	/// </summary>
	public GameObject SoundIn;
	public GameObject SoundOut;
	public AudioClip Soundclip;
	/// <summary>
	/// Taken from this GameObject in Awake. Awake and Sound play Soundclip on it.
	/// </summary>
	private AudioSource source;

	/// <summary>
	/// Current Store_Object page. It starts at 0, the default for an int field.
	/// </summary>
	private int index;
	public Slider slidVal;

	/// <summary>
	/// Set by Map3 and Map4 just before scene 1 loads. Static fields keep their values across scene
	/// loads, so Awake clears both here.
	/// </summary>
	[HideInInspector]
	public static bool extraLevel;
	[HideInInspector]
	public static bool extraLevelZ;

	
	private void Awake()
	{
		// A game over stops time; the menu's timers need it running.
		Time.timeScale = 1;

		// A missing key reads as 0, so a first run stores checkpoint 1, while any stored value of
		// 1 or more is kept. Checkpoint 1 is the value that checkUnlockedMaps draws with every
		// desert level locked.
		if (PlayerPrefs.GetInt("CheckPointDesert") > 0 )
		{
		}
		else {
			PlayerPrefs.SetInt("CheckPointDesert", 1);


		}
		// Same seeding for the safari checkpoint.
		if (PlayerPrefs.GetInt("CheckPointSafari") > 0 )
		{
		}
		else {
			PlayerPrefs.SetInt("CheckPointSafari", 1);
			
			
		}
		// Writes the seeded checkpoints to disk at once.
		PlayerPrefs.Save ();
		print ("Check point value is :" + PlayerPrefs.GetInt ("CheckPointDesert"));
		print ("Check point value is :" + PlayerPrefs.GetInt ("CheckPointSafari"));
	
		// GetInt returns 0 for a missing key, so writing the read value back creates TotalCoins
		// with 0 on a first run and leaves an existing total unchanged.
		PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt ("TotalCoins"));
		print (PlayerPrefs.GetInt ("TotalCoins"));
		ShowLoading.SetActive(false);
		// Must be assigned before the sound branches below call Play on it.
		source = GetComponent<AudioSource>();


		// The -1 default marks a sound key that was never written. A first run treats sound as on
		// and stores 1, so later launches take the next branch instead.
		if (PlayerPrefs.GetInt ("sound", -1) == -1) {

			
			AudioListener.pause=false;
			SoundIn.SetActive (true);
			SoundOut.SetActive (false);
			source.clip = Soundclip;
			source.Play ();
			PlayerPrefs.SetInt ("sound", 1);
			PlayerPrefs.Save();

		}

		else if (PlayerPrefs.GetInt ("sound") == 1)
		{

		AudioListener.pause=false;
		SoundOut.SetActive (false);
		SoundIn.SetActive (true);

		source.clip = Soundclip;
		source.Play ();
		
	} else {
	
	// Any stored value other than 1 (Sound writes 0) pauses all audio through AudioListener and
	// shows the off icon. The clip is not started.
	AudioListener.pause=true;
			SoundOut.SetActive (true);
			SoundIn.SetActive (false);
		
	}

		// Runs on every load of this scene, so a flag set by Map3 or Map4 is cleared when the
		// player returns to the menu.
		extraLevel=false;
		extraLevelZ=false;
}
		
	void Start () 
	{
		//each time you start the game i.e start at Main menu
		print ("print showing admob interstitial and banner at Main Menu...........");
		AdsManager.ShowBanner ();
		AdsManager.ShowAdmobInterstitial ();


		// Only Start sets this label, so it shows the total stored when the scene loaded.
		Coins.text=PlayerPrefs.GetInt("TotalCoins").ToString();

		// Opening state: only the main panel is visible.
		Main_Menu.SetActive (true);
		Map_Menu.SetActive (false);
		Store_Menu.SetActive (false);
		NG_Menu.SetActive (false);
		Set_Menu.SetActive (false);
		Exit_Menu.SetActive (false);
	
	}

	void Update () 
	{

		// Escape alternates between two states. When isQuit is false it hides the main panel,
		// shows the exit panel and sets CallUnityAd.isUnityads. When isQuit is true it shows the
		// main panel and hides the exit panel. Every other panel, the message and both level menus
		// are hidden either way.
		if (Input.GetKeyUp (KeyCode.Escape))
		{
			if (!isQuit)
			{
				print ("Show Unity Ad.....");
				CallUnityAd.isUnityads = true;
				
			}
			Main_Menu.SetActive (isQuit);
			Map_Menu.SetActive (false);
			Store_Menu.SetActive (false);
			NG_Menu.SetActive (false);
			Set_Menu.SetActive (false);
			ShowMessage.SetActive (false);
			DesertLevelMenu.SetActive(false);
			SafariLevelMenu.SetActive(false);
		
			// Set from isQuit before it flips, so the exit panel is always the opposite of the
			// main panel. isQuit changes only here, so buttons that open panels do not reset it.
			Exit_Menu.SetActive (!isQuit);
		
		
			isQuit = !isQuit;
		}

	}

//MENU's
public void Play()
{
	// Switches to the map panel without the lock refresh or ad calls that Map makes, so the lock
	// icons keep whatever state they already had.
	Main_Menu.SetActive (false);
	Map_Menu.SetActive (true);
	Store_Menu.SetActive (false);
	NG_Menu.SetActive (false);
	Set_Menu.SetActive (false);
	Exit_Menu.SetActive (false);

}

private IEnumerator WaitAndShow()
{
			// WaitForSeconds runs on scaled time, which Awake sets running.
			yield return new WaitForSeconds(3f);
				// Each map method starts this after showing ShowLoading, and this hides it again
				// after the delay. Each run waits its own three seconds.
				print ("Hide Loading text after 3 seconds");
				ShowLoading.SetActive (false);
		
}

	public void Map()
	{
		print ("print showing admob heyzap and banner at Map Menu..........");
		AdsManager.ShowBanner ();
		AdsManager.ShowHeyzapInterstitial ();
		
		
		
		// Below 8 the second map stays locked. For example, CheckPointDesert 7 shows Map2Locked
		// and 8 shows Map2Unlocked. This is the same value at which checkUnlockedMaps unlocks all
		// seven desert levels.
		if (PlayerPrefs.GetInt ("CheckPointDesert") < 8) {
			Map2Locked.SetActive (true);	
			Map2Unlocked.SetActive (false);	
		} else {
			Map2Locked.SetActive (false);
			Map2Unlocked.SetActive (true);	
		}
		
		// CheckPointSafari uses the same threshold of 8, and both bonus levels lock or unlock
		// together.
		if (PlayerPrefs.GetInt ("CheckPointSafari") < 8) {
			BonusLevelsL[0].SetActive (true);	
			BonusLevelsL[1].SetActive (true);	
			BonusLevelsUn[0].SetActive (false);	
			BonusLevelsUn[1].SetActive (false);	
		}else {
			BonusLevelsUn[0].SetActive (true);	
			BonusLevelsUn[1].SetActive (true);	
			BonusLevelsL[0].SetActive (false);	
			BonusLevelsL[1].SetActive (false);	
			
		}

			
		Main_Menu.SetActive (false);
		Map_Menu.SetActive (true);
		Store_Menu.SetActive (false);
		NG_Menu.SetActive (false);
		Set_Menu.SetActive (false);
		Exit_Menu.SetActive (false);
			
			// Also hides the message and both level lists, so returning from a level list leaves
			// only the map panel visible.
			ShowMessage.SetActive(false);
			DesertLevelMenu.SetActive(false);
			SafariLevelMenu.SetActive(false);

	}

	public void Store()
	{
		// Neither index nor the store pages are reset here, so the store reopens on the last page
		// viewed.
		Main_Menu.SetActive (false);
		Map_Menu.SetActive (false);
		Store_Menu.SetActive (true);
		NG_Menu.SetActive (false);
		Set_Menu.SetActive (false);
		Exit_Menu.SetActive (false);
		ShowMessage.SetActive (false);
	}

	public void Sound()
	{

		// Toggles on the stored value. A 1 turns sound off and stores 0, and any other value turns
		// it on and stores 1. The pref, the icons and AudioListener.pause change together and are
		// saved at once.
		if(PlayerPrefs.GetInt("sound")==1)
		{
			AudioListener.pause=true;
			SoundOut.SetActive (true);
			SoundIn.SetActive (false);
			PlayerPrefs.SetInt ("sound", 0);
			PlayerPrefs.Save ();


		}
		else
		{
			AudioListener.pause=false;
			SoundOut.SetActive (false);
			SoundIn.SetActive (true);
			// Play restarts Soundclip from its beginning.
			source.clip = Soundclip;
			source.Play();
			PlayerPrefs.SetInt ("sound", 1);
			PlayerPrefs.Save();

		}
	}

	/// <summary>
	/// Sets the six main panels like the other panel methods, but leaves the message and level
	/// menus as they were.
	/// </summary>
	public void NewGames()
	{
		Main_Menu.SetActive (false);
		Map_Menu.SetActive (false);
		Store_Menu.SetActive (false);
		NG_Menu.SetActive (true);
		Set_Menu.SetActive (false);
		Exit_Menu.SetActive (false);
	}
	public void Settings()
	{
		Main_Menu.SetActive (false);
		Map_Menu.SetActive (false);
		Store_Menu.SetActive (false);
		NG_Menu.SetActive (false);
		Set_Menu.SetActive (true);
		Exit_Menu.SetActive (false);
	}
	/// <summary>
	/// Opens the exit panel without changing isQuit, so the next Escape press acts on whatever
	/// state isQuit already holds.
	/// </summary>
	public void Exit()
	{
		Main_Menu.SetActive (false);
		Map_Menu.SetActive (false);
		Store_Menu.SetActive (false);
		NG_Menu.SetActive (false);
		Set_Menu.SetActive (false);
		Exit_Menu.SetActive (true);
	}
	
	public void close()
	{
	// Application.Quit has no effect when running in the editor.
	Application.Quit ();
	}


	public void Rate()
	{
	// Opens a fixed store page through Application.OpenURL.
	Application.OpenURL("https://play.google.com/store/apps/details?id=com.weltafen.hunting.animals.with.sniper");
	}
	public void More()
	{
     Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");

	}

	public void Share()
		{

		// Passes a title and a store link to SocialNetworks.ShareURL.
		SocialNetworks.ShareURL("Hunting Animals With Sniper","https://play.google.com/store/apps/details?id=com.jalvolix.adventure.bird.hunting");

		}

	public void Menu()
	{
		// Repeats Start's ad calls and panel state, and also hides the message and both level
		// menus, so every return to the main panel makes those calls again.
		print ("print showing admob interstitial and banner at Main Menu...........");
		AdsManager.ShowBanner ();
		AdsManager.ShowAdmobInterstitial ();

		Main_Menu.SetActive (true);
		Map_Menu.SetActive (false);
		Store_Menu.SetActive (false);
		NG_Menu.SetActive (false);
		Set_Menu.SetActive (false);
		Exit_Menu.SetActive (false);
		ShowMessage.SetActive (false);
		DesertLevelMenu.SetActive(false);
		SafariLevelMenu.SetActive(false);

	}
	//MAPS
	public void Map1()
	{
		print ("Showing Interstitial at envrionment Select.......");
		AdsManager.ShowAdmobInterstitial ();
		Main_Menu.SetActive (false);
		Map_Menu.SetActive (false);
		Store_Menu.SetActive (false);
		NG_Menu.SetActive (false);
		Set_Menu.SetActive (false);
		Exit_Menu.SetActive (false);
		ShowMessage.SetActive (false);
		DesertLevelMenu.SetActive (true);
		SafariLevelMenu.SetActive (false);

		// Shows the loading overlay and stores Desert and environment 1 in PlayerPrefs. It then
		// refreshes the desert lock icons, and WaitAndShow hides the overlay three seconds later.
		ShowLoading.SetActive (true);
			PlayerPrefs.SetString ("MapName", "Desert");
			PlayerPrefs.SetInt ("Environment", 1);
			PlayerPrefs.Save ();
		checkUnlockedMaps();
		StartCoroutine(WaitAndShow());
	
		
	}

	public void Map2()
	{
		print ("Showing Interstitial at envrionment Select.......");
		AdsManager.ShowAdmobInterstitial ();
	// Does what Map1 does for the safari map with environment 2, refreshing the safari lock icons
	// first.
	checkUnlockedMapsSafari();
		Main_Menu.SetActive (false);
		Map_Menu.SetActive (false);
		Store_Menu.SetActive (false);
		NG_Menu.SetActive (false);
		Set_Menu.SetActive (false);
		Exit_Menu.SetActive (false);
		ShowMessage.SetActive(false);
		DesertLevelMenu.SetActive(false);
		SafariLevelMenu.SetActive(true);
		
		ShowMessage.SetActive (false);
		ShowLoading.SetActive(true);
			PlayerPrefs.SetString ("MapName", "Safari");
			PlayerPrefs.SetInt ("Environment", 2);
			PlayerPrefs.Save();
		
		ShowMessage.SetActive (false);
		ShowLoading.SetActive(true);

		StartCoroutine(WaitAndShow());

	}
	

	public void Map3()
	{
		// Flags the first extra level, stores environment 1 and loads the scene at build index 1.
		// Map4 does the same with extraLevelZ, and Awake clears both flags when this menu loads
		// again.
		extraLevel=true;
		ShowMessage.SetActive (false);
		ShowLoading.SetActive(true);
		PlayerPrefs.SetInt("Environment", 1);
		Application.LoadLevel (1);
		
		StartCoroutine(WaitAndShow());
		
	}
	public void Map4()
	{
		extraLevelZ=true;
		ShowMessage.SetActive (false);
		ShowLoading.SetActive(true);
		PlayerPrefs.SetInt("Environment", 1);
		Application.LoadLevel (1);
		
		StartCoroutine(WaitAndShow());
		
	}

	public void Game1()
	{
	}
	public void Game2()
	{
				
	}
	public void Game3()
	{

	}
	//Items
	public void Item()
	{

	}

	public void TryMe()
	{

	}
	//Exit
	public void ExitYes()
	{
	Application.Quit ();
	}

	public void Next()
	{
		// Keeps index within 0 to 2 by hiding the current page and showing the next. At index 2
		// nothing happens. For example, from index 1 page 1 hides and page 2 shows.
		if(index< 2)
		{
			Store_Object[index].SetActive(false);
			index ++;
			Store_Object[index].SetActive(true);
		}
	}
	
	public void Previous()
	{
		// Mirror of Next. At index 0 nothing happens.
		if(index> 0)
		{
			Store_Object[index].SetActive(false);
			index --;
			Store_Object[index].SetActive(true);
		}
	}

	public void AdjSenstivity(float senVal)
	{
		// Reads slidVal instead of the float argument, so stValue always takes slidVal's current
		// value.
		stValue = slidVal.value;

		print ("Senstivity Value...:" + slidVal.value);
	}

	//Define a boolean for holding our quit state
	private bool isQuit;

	public void checkUnlockedMaps()
	{
		// The checks below are independent, and at most one matches. For checkpoint n from 1 to 7,
		// the first n−1 levels show unlocked and the rest locked. For example, 3 unlocks indices 0
		// and 1 and locks 2 to 6. Values below 1 match no branch and leave the icons as they were,
		// and Awake stores 1 whenever the value is 0 or less.
		if (PlayerPrefs.GetInt("CheckPointDesert")==1) 
		{
			
			LockedArray[0].SetActive (true);
			LockedArray[1].SetActive (true);
			LockedArray[2].SetActive (true);
			LockedArray[3].SetActive (true);	
			LockedArray[4].SetActive (true);	
			LockedArray[5].SetActive (true);	
			LockedArray[6].SetActive (true);
			
			UnlockedArray[0].SetActive (false);
			UnlockedArray[1].SetActive (false);
			UnlockedArray[2].SetActive (false);
			UnlockedArray[3].SetActive (false);	
			UnlockedArray[4].SetActive (false);
			UnlockedArray[5].SetActive (false);
			UnlockedArray[6].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("CheckPointDesert")==2)
		{
			
			LockedArray[0].SetActive (false);
			LockedArray[1].SetActive (true);
			LockedArray[2].SetActive (true);
			LockedArray[3].SetActive (true);	
			LockedArray[4].SetActive (true);	
			LockedArray[5].SetActive (true);	
			LockedArray[6].SetActive (true);
			
			UnlockedArray[0].SetActive (true);
			UnlockedArray[1].SetActive (false);
			UnlockedArray[2].SetActive (false);
			UnlockedArray[3].SetActive (false);	
			UnlockedArray[4].SetActive (false);
			UnlockedArray[5].SetActive (false);
			UnlockedArray[6].SetActive (false);
		}
		if (PlayerPrefs.GetInt("CheckPointDesert")==3) 
			{
				
			LockedArray[0].SetActive (false);
			LockedArray[1].SetActive (false);
			LockedArray[2].SetActive (true);
			LockedArray[3].SetActive (true);	
			LockedArray[4].SetActive (true);	
			LockedArray[5].SetActive (true);	
			LockedArray[6].SetActive (true);
			
				UnlockedArray[0].SetActive (true);
				UnlockedArray[1].SetActive (true);
				UnlockedArray[2].SetActive (false);
				UnlockedArray[3].SetActive (false);	
				UnlockedArray[4].SetActive (false);
				UnlockedArray[5].SetActive (false);
				UnlockedArray[6].SetActive (false);
			}
		
		if (PlayerPrefs.GetInt("CheckPointDesert")==4) 
		{
			
			LockedArray[0].SetActive (false);
			LockedArray[1].SetActive (false);
			LockedArray[2].SetActive (false);
			LockedArray[3].SetActive (true);	
			LockedArray[4].SetActive (true);	
			LockedArray[5].SetActive (true);	
			LockedArray[6].SetActive (true);
			
			UnlockedArray[0].SetActive (true);
			UnlockedArray[1].SetActive (true);
			UnlockedArray[2].SetActive (true);
			UnlockedArray[3].SetActive (false);	
			UnlockedArray[4].SetActive (false);
			UnlockedArray[5].SetActive (false);
			UnlockedArray[6].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("CheckPointDesert")==5) 
			{
				
			LockedArray[0].SetActive (false);
			LockedArray[1].SetActive (false);
			LockedArray[2].SetActive (false);
			LockedArray[3].SetActive (false);	
			LockedArray[4].SetActive (true);	
			LockedArray[5].SetActive (true);	
			LockedArray[6].SetActive (true);
			
				UnlockedArray[0].SetActive (true);
				UnlockedArray[1].SetActive (true);
				UnlockedArray[2].SetActive (true);
				UnlockedArray[3].SetActive (true);	
				UnlockedArray[4].SetActive (false);
				UnlockedArray[5].SetActive (false);
				UnlockedArray[6].SetActive (false);
			}
		
		if (PlayerPrefs.GetInt("CheckPointDesert")==6) 
		{
			
			LockedArray[0].SetActive (false);
			LockedArray[1].SetActive (false);
			LockedArray[2].SetActive (false);
			LockedArray[3].SetActive (false);	
			LockedArray[4].SetActive (false);	
			LockedArray[5].SetActive (true);	
			LockedArray[6].SetActive (true);
			
			UnlockedArray[0].SetActive (true);
			UnlockedArray[1].SetActive (true);
			UnlockedArray[2].SetActive (true);
			UnlockedArray[3].SetActive (true);	
			UnlockedArray[4].SetActive (true);
			UnlockedArray[5].SetActive (false);
			UnlockedArray[6].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("CheckPointDesert")==7) 
			{
				
			LockedArray[0].SetActive (false);
			LockedArray[1].SetActive (false);
			LockedArray[2].SetActive (false);
			LockedArray[3].SetActive (false);	
			LockedArray[4].SetActive (false);	
			LockedArray[5].SetActive (false);	
			LockedArray[6].SetActive (true);
			
				UnlockedArray[0].SetActive (true);
				UnlockedArray[1].SetActive (true);
				UnlockedArray[2].SetActive (true);
				UnlockedArray[3].SetActive (true);	
				UnlockedArray[4].SetActive (true);
				UnlockedArray[5].SetActive (true);
				UnlockedArray[6].SetActive (false);	
			}
		// Using >= means any value past 8 also shows all seven levels unlocked.
		if (PlayerPrefs.GetInt("CheckPointDesert")>=8) 
		{
			
			LockedArray[0].SetActive (false);
			LockedArray[1].SetActive (false);
			LockedArray[2].SetActive (false);
			LockedArray[3].SetActive (false);	
			LockedArray[4].SetActive (false);	
			LockedArray[5].SetActive (false);	
			LockedArray[6].SetActive (false);
			
			UnlockedArray[0].SetActive (true);
			UnlockedArray[1].SetActive (true);
			UnlockedArray[2].SetActive (true);
			UnlockedArray[3].SetActive (true);	
			UnlockedArray[4].SetActive (true);
			UnlockedArray[5].SetActive (true);
			UnlockedArray[6].SetActive (true);
		}
	}


	public  void checkUnlockedMapsSafari()
	{
		// Uses the same mapping as checkUnlockedMaps, applied to CheckPointSafari and the
		// LockedArrays and UnlockedArrays pair. For example, 5 unlocks indices 0 to 3 and locks 4
		// to 6.
		if (PlayerPrefs.GetInt("CheckPointSafari")==1) 
		{
			
			LockedArrays[0].SetActive (true);
			LockedArrays[1].SetActive (true);
			LockedArrays[2].SetActive (true);
			LockedArrays[3].SetActive (true);	
			LockedArrays[4].SetActive (true);	
			LockedArrays[5].SetActive (true);	
			LockedArrays[6].SetActive (true);
			
			UnlockedArrays[0].SetActive (false);
			UnlockedArrays[1].SetActive (false);
			UnlockedArrays[2].SetActive (false);
			UnlockedArrays[3].SetActive (false);	
			UnlockedArrays[4].SetActive (false);
			UnlockedArrays[5].SetActive (false);
			UnlockedArrays[6].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("CheckPointSafari")==2)
		{
			
			LockedArrays[0].SetActive (false);
			LockedArrays[1].SetActive (true);
			LockedArrays[2].SetActive (true);
			LockedArrays[3].SetActive (true);	
			LockedArrays[4].SetActive (true);	
			LockedArrays[5].SetActive (true);	
			LockedArrays[6].SetActive (true);
			
			UnlockedArrays[0].SetActive (true);
			UnlockedArrays[1].SetActive (false);
			UnlockedArrays[2].SetActive (false);
			UnlockedArrays[3].SetActive (false);	
			UnlockedArrays[4].SetActive (false);
			UnlockedArrays[5].SetActive (false);
			UnlockedArrays[6].SetActive (false);
		}
		if (PlayerPrefs.GetInt("CheckPointSafari")==3) 
		{
			
			LockedArrays[0].SetActive (false);
			LockedArrays[1].SetActive (false);
			LockedArrays[2].SetActive (true);
			LockedArrays[3].SetActive (true);	
			LockedArrays[4].SetActive (true);	
			LockedArrays[5].SetActive (true);	
			LockedArrays[6].SetActive (true);
			
			UnlockedArrays[0].SetActive (true);
			UnlockedArrays[1].SetActive (true);
			UnlockedArrays[2].SetActive (false);
			UnlockedArrays[3].SetActive (false);	
			UnlockedArrays[4].SetActive (false);
			UnlockedArrays[5].SetActive (false);
			UnlockedArrays[6].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("CheckPointSafari")==4) 
		{
			
			LockedArrays[0].SetActive (false);
			LockedArrays[1].SetActive (false);
			LockedArrays[2].SetActive (false);
			LockedArrays[3].SetActive (true);	
			LockedArrays[4].SetActive (true);	
			LockedArrays[5].SetActive (true);	
			LockedArrays[6].SetActive (true);
			
			UnlockedArrays[0].SetActive (true);
			UnlockedArrays[1].SetActive (true);
			UnlockedArrays[2].SetActive (true);
			UnlockedArrays[3].SetActive (false);	
			UnlockedArrays[4].SetActive (false);
			UnlockedArrays[5].SetActive (false);
			UnlockedArrays[6].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("CheckPointSafari")==5) 
		{
			
			LockedArrays[0].SetActive (false);
			LockedArrays[1].SetActive (false);
			LockedArrays[2].SetActive (false);
			LockedArrays[3].SetActive (false);	
			LockedArrays[4].SetActive (true);	
			LockedArrays[5].SetActive (true);	
			LockedArrays[6].SetActive (true);
			
			UnlockedArrays[0].SetActive (true);
			UnlockedArrays[1].SetActive (true);
			UnlockedArrays[2].SetActive (true);
			UnlockedArrays[3].SetActive (true);	
			UnlockedArrays[4].SetActive (false);
			UnlockedArrays[5].SetActive (false);
			UnlockedArrays[6].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("CheckPointSafari")==6) 
		{
			
			LockedArrays[0].SetActive (false);
			LockedArrays[1].SetActive (false);
			LockedArrays[2].SetActive (false);
			LockedArrays[3].SetActive (false);	
			LockedArrays[4].SetActive (false);	
			LockedArrays[5].SetActive (true);	
			LockedArrays[6].SetActive (true);
			
			UnlockedArrays[0].SetActive (true);
			UnlockedArrays[1].SetActive (true);
			UnlockedArrays[2].SetActive (true);
			UnlockedArrays[3].SetActive (true);	
			UnlockedArrays[4].SetActive (true);
			UnlockedArrays[5].SetActive (false);
			UnlockedArrays[6].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("CheckPointSafari")==7) 
		{
			
			LockedArrays[0].SetActive (false);
			LockedArrays[1].SetActive (false);
			LockedArrays[2].SetActive (false);
			LockedArrays[3].SetActive (false);	
			LockedArrays[4].SetActive (false);	
			LockedArrays[5].SetActive (false);	
			LockedArrays[6].SetActive (true);
			
			UnlockedArrays[0].SetActive (true);
			UnlockedArrays[1].SetActive (true);
			UnlockedArrays[2].SetActive (true);
			UnlockedArrays[3].SetActive (true);	
			UnlockedArrays[4].SetActive (true);
			UnlockedArrays[5].SetActive (true);
			UnlockedArrays[6].SetActive (false);	
		}
		// As with the desert levels, any value of 8 or more unlocks all seven safari levels.
		if (PlayerPrefs.GetInt("CheckPointSafari")>=8) 
		{
			
			LockedArrays[0].SetActive (false);
			LockedArrays[1].SetActive (false);
			LockedArrays[2].SetActive (false);
			LockedArrays[3].SetActive (false);	
			LockedArrays[4].SetActive (false);	
			LockedArrays[5].SetActive (false);	
			LockedArrays[6].SetActive (false);
			
			UnlockedArrays[0].SetActive (true);
			UnlockedArrays[1].SetActive (true);
			UnlockedArrays[2].SetActive (true);
			UnlockedArrays[3].SetActive (true);	
			UnlockedArrays[4].SetActive (true);
			UnlockedArrays[5].SetActive (true);
			UnlockedArrays[6].SetActive (true);
		}
	}
}
