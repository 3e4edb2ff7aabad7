/*
 * Runs one timed, wave-based level: it counts down each wave's time limit, tracks targets taken
 * against the wave's quota, and draws the HUD, popups and the pause, level-complete and game-over
 * screens with immediate-mode GUI. The current wave number lives in PlayerPrefs under WavePoints,
 * and Awake may force it for the extra levels. Update compares WavePoints with checkRunningWave,
 * or with the Level9Count and Level10Count flags, to run each wave's setup once, and that setup
 * activates only that wave's wavePoint object. The counters and screen flags are public statics
 * that outlive a scene reload, so Start resets them. Winning a wave raises a per-map checkpoint in
 * PlayerPrefs, and the Next button or H key raises WavePoints and clears checkRunningWave to start
 * the next wave.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public GUISkin skin, guiSkin;

    public int Score;
    /// <summary>
    /// Coins earned during this run. It is drawn in the HUD and on the level-complete screen, and
    /// AddScore adds it to the saved TotalCoins. Because it is static, Start zeroes it on each
    /// scene load.
    /// </summary>
    public static int Points;

    public float BestDistance;
    float lastestDistance;

    float timeTemp;
    float nextWaveTime;
    bool showdistance;
    int scorePlus;
    /// <summary>
    /// BulletsFired and TargetsHit feed the accuracy percentage on the level-complete screen. Awake
    /// zeroes them for each scene load, and the Next button zeroes them for each wave.
    /// </summary>
    public static int BulletsFired;
    public static int TargetsHit;
    /// <summary>
    /// Targets counts the targets the current wave has taken so far, and TotalTargets is that
    /// wave's quota. Update treats the wave as won when Targets is a positive multiple of
    /// TotalTargets, so TotalTargets must not be zero.
    /// </summary>
    public static int    Targets, TotalTargets;
    /// <summary>
    /// PauseStrt marks when the current pause began. PausedTime sums the lengths of all finished
    /// pauses.
    /// </summary>
    float
            temp, PauseStrt, PausedTime;
    /// <summary>
    /// Play-once guards for the wave 9 and wave 10 setup blocks in Update, used in place of
    /// checkRunningWave. They start false on each scene load.
    /// </summary>
    bool
        Level9Count, Level10Count;
    /// <summary>
    /// TotalTime is the number of seconds left in the current wave, counted down in Update.
    /// displayMinutes and displaySeconds are its mm:ss split for the HUD clock.
    /// </summary>
    float TotalTime, displayMinutes, displaySeconds;
    float roundedRestSeconds;

    /// <summary>
    /// Each flag selects a full-screen dialog in OnGUI, and any of them stops the countdown in
    /// Update.
    /// </summary>
    public static bool isPause, isGameOver, isLevelComplete;

    public GUIStyle PauseBtn;
    public Texture2D TimeBG;
    public Texture2D TargetBG;
    public Texture2D CoinsBG;
    public Texture2D PauseBG;
    public Texture2D LevelComBG;
    public Texture2D GameOverBG;

    public GUIStyle RestartBtn;
    public GUIStyle Main_MenuBtn;
    public GUIStyle ResumeBtn;
    public GUIStyle NextBtn;
    public GameObject
            wavePoint1,
        wavePoint2, wavePoint3, wavePoint4, wavePoint5, wavePoint6,
        wavePoint7, wavePoint8, wavePoint9, wavePoint10, RandomAnimals,
        JeepPlayer;

    /// <summary>
    /// These two flags are static, so they can be raised without a reference to this instance.
    /// Update hides each one after 3 seconds.
    /// </summary>
    public static bool
            showNextWave,
        showHeadShoot;

    /// <summary>
    /// Both are reset to 0 in Start and in every wave's setup block in Update.
    /// </summary>
    public static int countEnimies, countHeadShots;
    public bool
        showFinalWave,
        ShowGameEnd;

    Texture2D WaveBg;
    public float wait;

    /// <summary>
    /// checkRunningWave is true once the current wave's setup block has run, and clearing it makes
    /// Update set up the wave named by WavePoints again. gameWin lets the win check in Update fire
    /// only once per wave.
    /// </summary>
    [HideInInspector]
    public bool
        checkRunningWave,
        gameWin = true;
    public bool ammoDialogue = true;



    public GameObject panel;
    public Text noCoins;
    public GameObject shopPanel;
    public Text text;
    GunHanddle gunHanddle;

   /// <summary>
   /// Start does not reset these statics. isLevelCompAds is set back to true whenever a new wave
   /// begins, but nothing in this class sets the pause and game-over flags back, so those two
   /// requests fire at most once while the statics keep their values.
   /// </summary>
   public static bool isPauseAds = true, isLevelCompAds = true, isGameOverAds = true;

    /// <summary>
    /// Runs before Start for each scene load. It clears the shot counters, picks the wave for the
    /// extra levels and resets the coins earned this level.
    /// </summary>
    void Awake()
    {
        BulletsFired = 0;
        TargetsHit = 0;
        RandomAnimals.SetActive(true);
        // The extra-level flags override the saved wave: extraLevel forces wave 9 and extraLevelZ
        // forces wave 10. extraLevelZ is checked second, so it wins if both are set, and both
        // flags hide RandomAnimals.
        if (MyMenu.extraLevel)
        {
            PlayerPrefs.SetInt("WavePoints", 9);
            RandomAnimals.SetActive(false);
        }

        if (MyMenu.extraLevelZ)
        {
            PlayerPrefs.SetInt("WavePoints", 10);
            RandomAnimals.SetActive(false);
        }
        PlayerPrefs.SetInt("CoinsEarned", 0);
        PlayerPrefs.SetInt(" ", PlayerPrefs.GetInt("TotalCoins"));
        PlayerPrefs.Save();
        // A player with no ammo and at most 20 coins is given 10 rounds. For example, TotalAmmo 0
        // with TotalCoins 15 becomes 10, while TotalCoins 25 leaves TotalAmmo at 0.
        if (PlayerPrefs.GetInt("TotalAmmo") <= 0 && PlayerPrefs.GetInt("TotalCoins") <= 20)
        {
            PlayerPrefs.SetInt("TotalAmmo", 10);
        }
    }

    // Use this for initialization
    void Start()
    {   
        // Statics keep their values across Application.LoadLevel, so Restart and Main Menu depend
        // on this block to clear Points, the counters and the screen flags. Time.timeScale must go
        // back to 1 because game over sets it to 0 and that value carries into the reloaded scene.
        Points               = 0;
        print("In Start Function.....:" + PlayerPrefs.GetInt("WavePoints"));
        Time.timeScale   = 1;
        Score            = 0;
        BestDistance     = 0;   
        countEnimies     = 0 ;
        countHeadShots   = 0 ;
        Targets          = 0;
        TotalTargets     = 6;
        TotalTime        = 100;

        isPause          = false;
        isGameOver       = false;
        isLevelComplete  = false;
        // These Resources loads replace any backgrounds assigned in the Inspector for these four
        // dialogs.
        GameOverBG       = Resources.Load("Dialogs/LevelFailed-BG") as Texture2D;
        PauseBG          = Resources.Load("Dialogs/Paused") as Texture2D;
        LevelComBG       = Resources.Load("Dialogs/LevelComplete") as Texture2D;
        WaveBg           = Resources.Load("Dialogs/Bar_BG") as Texture2D;
        // Every wave object starts inactive. Update activates the one that matches WavePoints on
        // the first frame.
        wavePoint1.SetActive(false);
        wavePoint2.SetActive(false);
        wavePoint3.SetActive(false);
        wavePoint4.SetActive(false);
        wavePoint5.SetActive(false);
        wavePoint6.SetActive(false);
        wavePoint7.SetActive(false);
        wavePoint8.SetActive(false);
        wavePoint9.SetActive(false);
        wavePoint10.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // The New Wave banner hides 3 seconds after it was raised. The others share timeTemp, so
        // each one hides 3 seconds after the most recent AddScore call, not 3 seconds after it was
        // shown. Such a banner raised long after the last AddScore hides on the very next frame.
        if (showdistance && Time.time >= timeTemp + 3)
        {
            showdistance = false;
        }



        if (showNextWave && Time.time >= nextWaveTime + 3)
        {
            showNextWave = false;
        }

        if (showFinalWave && Time.time >= timeTemp + 3)
        {
            showFinalWave = false;
        }

        if (showHeadShoot && Time.time >= timeTemp + 3)
        {
            showHeadShoot = false;
        }

        if (ShowGameEnd && Time.time >= timeTemp + 3)
        {
            ShowGameEnd     = false;
        }

        // The countdown runs only while no dialog is up. CeilToInt counts a partly elapsed second
        // as a whole one: TotalTime 65.2 becomes 66 and shows as 01:06, and the clock reads 00:01
        // until TotalTime reaches 0 or below.
        if (!isPause && !isGameOver && !isLevelComplete)
        {
            TotalTime -= Time.deltaTime;

            roundedRestSeconds = Mathf.CeilToInt(TotalTime);

            if (roundedRestSeconds > 0)
            {
                displaySeconds  = roundedRestSeconds % 60;
                displayMinutes  = (int)(roundedRestSeconds / 60); 
            }           

            else if (roundedRestSeconds <= 0 && !isPause)
            {
                // Running out of time loses the level. Setting isGameOver stops this countdown and
                // brings up the game-over screen in OnGUI, and a timeScale of 0 makes
                // Time.deltaTime zero for time-based movement.
                isGameOver      = true;
                displaySeconds  = 0;
                displayMinutes  = 0;
                Time.timeScale  = 0;
            }            
        }

        // Escape toggles pause, except after game over. PausedTime collects the total paused time
        // across every pause.
        if (Input.GetKeyUp(KeyCode.Escape) && !isGameOver)
        { 
            isPause = !isPause;
            if (isPause)
            {
                PauseStrt = Time.time;
            }
            if (!isPause)
            {              
                isPause = false;
                PausedTime = (Time.time - PauseStrt) + PausedTime;
            }
        }
        // Each setup block runs once, when WavePoints matches and checkRunningWave is false. It
        // resets the counters, sets the time limit and target quota, and activates only that
        // wave's object. Waves 1, 2 and 4 get 100 s and 6 targets, wave 3 gets 80 s and 5, wave 5
        // gets 100 s and 8, and waves 6 to 8 get 110 s with 11, 14 and 17 targets.
        if (PlayerPrefs.GetInt("WavePoints") == 1 && !checkRunningWave)
        {
            gameWin             = true;
            checkRunningWave    = true;
            print("wave 1");
            Targets          = 0;
            TotalTime        = 100;
            TotalTargets     = 6;
            countEnimies     = 0;
            countHeadShots   = 0;
            wavePoint1.SetActive(true);
            wavePoint2.SetActive(false);
            wavePoint3.SetActive(false);
            wavePoint4.SetActive(false);
            wavePoint5.SetActive(false);
            wavePoint6.SetActive(false);
            wavePoint7.SetActive(false);
            wavePoint8.SetActive(false);
            wavePoint9.SetActive(false);
            wavePoint10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("WavePoints") == 2 && !checkRunningWave)
        {
            gameWin             =   true;
            print("wave  2");
            checkRunningWave = true;
            Targets          = 0;
            TotalTime        = 100;
            TotalTargets     = 6;
            countEnimies     = 0;
            countHeadShots   = 0;
            wavePoint1.SetActive(false);
            wavePoint2.SetActive(true);
            wavePoint3.SetActive(false);
            wavePoint4.SetActive(false);
            wavePoint5.SetActive(false);
            wavePoint6.SetActive(false);
            wavePoint7.SetActive(false);
            wavePoint8.SetActive(false);
            wavePoint9.SetActive(false);
            wavePoint10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("WavePoints") == 3 && !checkRunningWave)
        {
            gameWin             = true;
            checkRunningWave    = true;
            print("wave 3");
            Targets          = 0;
            TotalTime = 80;
            TotalTargets     = 5;
            countEnimies     = 0;
            countHeadShots   = 0;
            wavePoint1.SetActive(false);
            wavePoint2.SetActive(false);
            wavePoint3.SetActive(true);
            wavePoint4.SetActive(false);
            wavePoint5.SetActive(false);
            wavePoint6.SetActive(false);
            wavePoint7.SetActive(false);
            wavePoint8.SetActive(false);
            wavePoint9.SetActive(false);
            wavePoint10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("WavePoints") == 4 && !checkRunningWave)
        {
            gameWin             = true;
            checkRunningWave    = true;
            Targets          = 0;
            TotalTime        = 100;
            TotalTargets     = 6;
            countEnimies     = 0;
            countHeadShots   = 0;
            wavePoint1.SetActive(false);
            wavePoint2.SetActive(false);
            wavePoint3.SetActive(false);
            wavePoint4.SetActive(true);
            wavePoint5.SetActive(false);
            wavePoint6.SetActive(false);
            wavePoint7.SetActive(false);
            wavePoint8.SetActive(false);
            wavePoint9.SetActive(false);
            wavePoint10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("WavePoints") == 5 && !checkRunningWave)
        {
            gameWin             = true;
            checkRunningWave    = true;
            Targets          = 0;
            TotalTime        = 100;
            TotalTargets     = 8;
            countEnimies     = 0;
            countHeadShots   = 0;
            wavePoint1.SetActive(false);
            wavePoint2.SetActive(false);
            wavePoint3.SetActive(false);
            wavePoint4.SetActive(false);
            wavePoint5.SetActive(true);
            wavePoint6.SetActive(false);
            wavePoint7.SetActive(false);
            wavePoint8.SetActive(false);
            wavePoint9.SetActive(false);
            wavePoint10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("WavePoints") == 6 && !checkRunningWave)
        {
            gameWin             = true;
            checkRunningWave    = true;
            Targets          = 0;
            TotalTime        = 110;
            TotalTargets     = 11;
            countEnimies     = 0;
            countHeadShots   = 0;
            wavePoint1.SetActive(false);
            wavePoint2.SetActive(false);
            wavePoint3.SetActive(false);
            wavePoint4.SetActive(false);
            wavePoint5.SetActive(false);
            wavePoint6.SetActive(true);
            wavePoint7.SetActive(false);
            wavePoint8.SetActive(false);
            wavePoint9.SetActive(false);
            wavePoint10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("WavePoints") == 7 && !checkRunningWave)
        {
            gameWin = true;
            checkRunningWave = true;
            Targets          = 0;
            TotalTime        = 110;
            TotalTargets     = 14;
            countEnimies     = 0;
            countHeadShots   = 0;
            wavePoint1.SetActive(false);
            wavePoint2.SetActive(false);
            wavePoint3.SetActive(false);
            wavePoint4.SetActive(false);
            wavePoint5.SetActive(false);
            wavePoint6.SetActive(false);
            wavePoint7.SetActive(true);
            wavePoint8.SetActive(false);
            wavePoint9.SetActive(false);
            wavePoint10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("WavePoints") == 8 && !checkRunningWave)
        {
            gameWin = true;
            checkRunningWave = true;
            Targets          = 0;
            TotalTime        = 110;
            TotalTargets     = 17;
            countEnimies     = 0;
            countHeadShots   = 0;
            wavePoint1.SetActive(false);
            wavePoint2.SetActive(false);
            wavePoint3.SetActive(false);
            wavePoint4.SetActive(false);
            wavePoint5.SetActive(false);
            wavePoint6.SetActive(false);
            wavePoint7.SetActive(false);
            wavePoint8.SetActive(true);
            wavePoint9.SetActive(false);
            wavePoint10.SetActive(false);
        }

        // Waves 9 and 10 (60 s and 4 targets each) are guarded by their own flags rather than
        // checkRunningWave, so each runs once per scene load. Both also hide JeepPlayer.
        if (PlayerPrefs.GetInt("WavePoints") == 9 && !Level9Count)
        {
            JeepPlayer.SetActive(false);
            Level9Count = true;
            Targets = 0;
            TotalTime = 60;
            TotalTargets = 4;
            countEnimies = 0;
            countHeadShots = 0;
            wavePoint1.SetActive(false);
            wavePoint2.SetActive(false);
            wavePoint3.SetActive(false);
            wavePoint4.SetActive(false);
            wavePoint5.SetActive(false);
            wavePoint6.SetActive(false);
            wavePoint7.SetActive(false);
            wavePoint8.SetActive(false);
            wavePoint9.SetActive(true);
            wavePoint10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("WavePoints") == 10 && !Level10Count)
        {
            JeepPlayer.SetActive(false);
            Level10Count = true;
            Targets = 0;
            TotalTime = 60;
            TotalTargets = 4;
            countEnimies = 0;
            countHeadShots = 0;
            wavePoint1.SetActive(false);
            wavePoint2.SetActive(false);
            wavePoint3.SetActive(false);
            wavePoint4.SetActive(false);
            wavePoint5.SetActive(false);
            wavePoint6.SetActive(false);
            wavePoint7.SetActive(false);
            wavePoint8.SetActive(false);
            wavePoint9.SetActive(false);
            wavePoint10.SetActive(true);
        }
        // The H key moves to the next wave below 9 without checking that the current wave is
        // complete. Like the Next button, it clears checkRunningWave, so the new wave's setup
        // block runs on the next frame.
        if (Input.GetKeyUp(KeyCode.H) && PlayerPrefs.GetInt("WavePoints") < 9)
        {
            PlayerPrefs.SetInt("WavePoints", PlayerPrefs.GetInt("WavePoints") + 1);
            PlayerPrefs.Save();

            showNextWave = true;
            nextWaveTime = Time.time;
            checkRunningWave = false;
            Targets = 0;
            isLevelComplete = false;
            isLevelCompAds = true;
            print("Wave Pint NO: " + PlayerPrefs.GetInt("WavePoints"));
        }
        // With TotalTargets 6, Targets 6 gives 6 % 6 == 0, so the wave counts as won. Clearing
        // gameWin keeps this from repeating every frame, and the next wave's setup block sets it
        // true again.
        if (Targets % TotalTargets == 0 && Targets > 0 && gameWin)
        {

            // A map's checkpoint moves up only when the player is on the checkpoint wave itself.
            // CheckPointDesert 3 on wave 3 becomes 4, but finishing wave 2 leaves it at 3. Maps
            // other than Desert and Safari keep no checkpoint here.
            if (PlayerPrefs.GetString("MapName") == "Desert" && PlayerPrefs.GetInt("WavePoints") == PlayerPrefs.GetInt("CheckPointDesert"))
            {
                PlayerPrefs.SetInt("CheckPointDesert", PlayerPrefs.GetInt("CheckPointDesert") + 1);
                PlayerPrefs.Save();
            }
            else if (PlayerPrefs.GetString("MapName") == "Safari" && PlayerPrefs.GetInt("WavePoints") == PlayerPrefs.GetInt("CheckPointSafari"))
            {
                PlayerPrefs.SetInt("CheckPointSafari", PlayerPrefs.GetInt("CheckPointSafari") + 1);
                PlayerPrefs.Save();
            }
            gameWin = false;
        }
    }

    /// <summary>
    /// Adds the static Points to the saved total coins; the distance popup shows score as its
    /// bonus. Calling it more than once without resetting Points adds the same Points to the total
    /// again.
    /// </summary>
    public void AddScore(int score, float distance)
    {
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + ScoreManager.Points);
        PlayerPrefs.Save();
        print("Score is :" + Score);
        lastestDistance = distance;
        scorePlus = score;

        // BestDistance keeps the largest distance passed in: 120 followed by 90 leaves it at 120.
        if (distance > BestDistance)
        {
           BestDistance = distance;
        }

        showdistance = true;
        // Starts the 3-second window that Update uses to hide the distance popup.
        timeTemp = Time.time;
        
    }

    IEnumerator WaitAndShow(float wait)
    {

        yield return new WaitForSeconds(2.0f);
        print("Show Next Wave after 2 seconds");
        

    }

    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event, and GUI.Button returns true only
    /// on the event that completes a click. The label settings on GUI.skin are shared, so each
    /// section sets its own size, alignment and colour before drawing. A banner's yellow stays in
    /// effect for later labels in the same pass.
    /// </summary>
    void OnGUI()
    {
        if (skin)
            GUI.skin = skin;

        // The pause button is a square sized by screen width, in the top-right corner. Pressing it
        // records PauseStrt just as the Escape key does.
        if (GUI.Button(new Rect(Screen.width * 0.88f, Screen.height * 0.015f, Screen.width * 0.09f, Screen.width * 0.09f), string.Empty, PauseBtn))
        {
            isPause = true;
            PauseStrt = Time.time;
        }
        
        // HUD panels for coins, target count and clock run down the left edge, each a background
        // texture with a label over it.
        GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.03f);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.skin.label.alignment = TextAnchor.MiddleLeft;

        //pic..
        GUI.DrawTexture(new Rect(Screen.width * 0.01f, Screen.height * 0.23f, Screen.width * 0.18f, Screen.height * 0.075f), CoinsBG);
        //coins score Preferences
        GUI.Label(new Rect(Screen.width * 0.06f, Screen.height * 0.23f, Screen.width * 0.25f, Screen.height * 0.08f), " " + Points);


        GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.023f);


        //captured times  -->Times Target Captured 
        GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.02f);
        GUI.DrawTexture(new Rect(Screen.width * 0.01f, Screen.height * 0.13f, Screen.width * 0.18f, Screen.height * 0.075f), TargetBG);                 
        // Shows progress as Targets over the quota, for example 3/6.
        GUI.Label(new Rect(Screen.width * 0.09f, Screen.height * 0.09f, Screen.width * 0.15f, Screen.height * 0.16f), Targets + "/" + TotalTargets);

        // Taget Time....
        GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.02f);
        GUI.DrawTexture(new Rect(Screen.width * 0.01f, Screen.height * 0.026f, Screen.width * 0.18f, Screen.height * 0.075f), TimeBG);
                // The {0:00} format pads to two digits, so 1 minute and 6 seconds prints as 01:06.
                GUI.Label(new Rect(Screen.width * 0.08f, Screen.height * -0.01f, Screen.height * 0.36f, Screen.height * 0.15f), string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds));

        if (showdistance)
        {
            GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.03f);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            // The distance is floored to a whole number, so 57.8 shows as 57, with scorePlus on
            // the line below.
            GUI.Label(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.25f, Screen.height * 0.12f), Mathf.Floor(lastestDistance) + " M." + "\n" + "+" + scorePlus);
        }

        // Each banner is centred and yellow, and Update's timers hide it again.
        if (showNextWave)
        {
            
            GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.05f);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.normal.textColor = Color.yellow;                       
            GUI.Label(new Rect(Screen.width * 0.25f, Screen.height * 0.15f, Screen.width * 0.55f, Screen.height * 0.32f), " New Wave!");
        }
        if (showFinalWave)
        {
            GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.05f);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.normal.textColor = Color.yellow;
            GUI.Label(new Rect(Screen.width * 0.25f, Screen.height * 0.15f, Screen.width * 0.55f, Screen.height * 0.32f), " Final Wave!");
        }

       
        if (showHeadShoot)
        {
            GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.05f);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.normal.textColor = Color.yellow;
            GUI.Label(new Rect(Screen.width * 0.25f, Screen.height * 0.1f, Screen.width * 0.55f, Screen.height * 0.32f), " Bravo! Head Shot");
        }

        if (ShowGameEnd)
        {
            GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.05f);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.normal.textColor = Color.yellow;
            GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.3f, Screen.width * 0.81f, Screen.height * 0.62f), " Bravo! You Have Completed All Missions Successfully!");
        }
        

        // PAUSED GUI
        if (isPause)
        {
            // The pause dialog covers the screen. Its buttons resume, reload the current scene or
            // load scene 0, and a reload runs Awake and Start again, which reset the statics.
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), PauseBG);
            GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.05f);
            GUI.skin.label.alignment = TextAnchor.MiddleRight;
            GUI.skin.label.normal.textColor = Color.white;
            
            if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.15f), string.Empty, ResumeBtn))
            {
                isPause = false;
                // Adds this pause's length to PausedTime, as the Escape key does.
                PausedTime = (Time.time - PauseStrt) + PausedTime;
            }
            if (GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.15f), string.Empty, RestartBtn))
            {

                isPause = false;

                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.15f), string.Empty, Main_MenuBtn))
            {
                isPause = false;
                Application.LoadLevel(0);
            }
            // isPauseAds is cleared here, so CallUnityAd.isUnityads is raised only on the first
            // pause that finds the flag still set.
            if (isPauseAds)
            {
                CallUnityAd.isUnityads = true;
                isPauseAds = false;
            }
        }

        // LEVEL COMPLETE GUI
        if (isLevelComplete)
        {
             // The interstitial is requested once per completed wave. The Next button and the H
             // key set isLevelCompAds back to true.
             if (isLevelCompAds)
             {
                 print("Showing Admob Interstitial at Level Complete...");
                
                AdsManager.ShowAdmobInterstitial();
                isLevelCompAds = false;

             }         


            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), LevelComBG);

            GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.03f);
            GUI.skin.label.normal.textColor = Color.white;

            // Accuracy is truncated toward zero: 6 hits from 8 shots gives 75%, and 2 hits from 3
            // shots gives 66%.
            int accuracy = (int)(((float)TargetsHit / BulletsFired) * 100);
            GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.28f, Screen.width * 0.8f, Screen.height * 0.07f), "Accuracy : " + accuracy + "%");

            GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.38f, Screen.width * 0.8f, Screen.height * 0.07f), "Coins Earned :" + Points);


            GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.48f, Screen.width * 0.8f, Screen.height * 0.07f), "Total Coins : " + PlayerPrefs.GetInt("TotalCoins"));


            // Next is offered only on waves other than 8, 9 and 10. Those waves end on this screen
            // with only Restart and Main Menu.
            if (PlayerPrefs.GetInt("WavePoints") != 8 && PlayerPrefs.GetInt("WavePoints") != 9 && PlayerPrefs.GetInt("WavePoints") != 10)
            {
                // Holding G counts as pressing Next. For waves below 9 isLevelComplete is cleared
                // in the same pass, so this block stops running after one advance.
                if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.15f), string.Empty, NextBtn) || Input.GetKey(KeyCode.G))
                {

                    // Clearing checkRunningWave lets Update run the new wave's setup block on the
                    // next frame. That block resets Targets, TotalTime and TotalTargets and swaps
                    // the active wave object.
                    checkRunningWave = false;
                    if (PlayerPrefs.GetInt("WavePoints") < 9)
                    {
                        PlayerPrefs.SetInt("WavePoints", PlayerPrefs.GetInt("WavePoints") + 1);
                        PlayerPrefs.Save();

                        showNextWave    = true;
                        nextWaveTime    = Time.time;
                        Targets         = 0;
                        // The shot counters restart so that the next level-complete screen shows
                        // accuracy for that wave alone.
                        TargetsHit      = 0;
                        BulletsFired    = 0;
                        isLevelComplete = false;
                        isLevelCompAds  = true;
                        print("Wave Pint NO: " + PlayerPrefs.GetInt("WavePoints"));
                    }
                    else
                    {
                        ShowGameEnd = true;
                    }
                }
            }
            if (GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.15f), string.Empty, RestartBtn))
            {
                isLevelComplete = false;

                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.15f), string.Empty, Main_MenuBtn))
            {
                isLevelComplete = false;
                Application.LoadLevel(0);
            }
        }
        // GAME OVER GUI
        if (isGameOver)
        {
            // Time.timeScale is still 0 while this dialog is up. Start sets it back to 1 after
            // either button loads a scene.
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), GameOverBG);
            GUI.skin.label.fontSize = Mathf.FloorToInt(Screen.width * 0.05f);
            GUI.skin.label.alignment = TextAnchor.MiddleRight;
            GUI.skin.label.normal.textColor = Color.white;



            if (GUI.Button(new Rect(Screen.width * 0.37f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.15f), string.Empty, RestartBtn))
            {
                isGameOver = false;
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.59f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.15f), string.Empty, Main_MenuBtn))
            {
                isGameOver = false;
                Application.LoadLevel(0);
            }

            // Like the pause ad flag, this request fires only while isGameOverAds is still set.
            if (isGameOverAds)
            {
                print("Showing Unity  at Game Over..............");
                CallUnityAd.isUnityads = true;
                isGameOverAds = false;
            }
            
        }
    }    
}
