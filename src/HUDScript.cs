/*
 * Runs the in-game HUD and its overlay screens for one run of the current level. It counts the
 * run's food, coins, enemies, power-ups and distance, pins the counter texts to the camera's
 * top-left corner each frame, and checks the level's three missions against those counters. Other
 * objects report events through the public Increase* and PickedPowerUp methods, which bump static
 * counters that Start clears; Update passes these counters to EndLevel for mission progress and to
 * StatCounting for the animated end-screen tallies. GO closes the mission screen, unfreezes time
 * and offers the start power-ups, while Pause, Resume, ShowReviveS, ShowEnd and ShowEndLevel swap
 * the overlays, set Time.timeScale and toggle the control buttons. SaveResults adds the run's
 * totals to the saved stats once, whichever end screen shows first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class HUDScript : MonoBehaviour
{

    /// <summary>
    /// Set only in ShowEnd, as food times whole distance: 120 food at a distance of 350.8 gives 120
    /// * 350 = 42000.
    /// </summary>
    public int goodscore;
    /// <summary>
    /// Moment the "Inter" counter was last reset; ShowReviveS compares it with the current time to
    /// catch a gap of more than five minutes.
    /// </summary>
    private DateTime inter_timer;
    private bool showedThis = true;


    //Mission Text
    public TextMesh[] MissionObjectives;
    /// <summary>
    /// Slots 0-2 show each mission's reward, 3 the bonus and 4 the total; 5-7 show the objective
    /// texts, and 8-10 are labels that StatCounting switches on as its reward tally reaches them.
    /// </summary>
    public TextMesh[] missionRewards;
    /// <summary>
    /// One text per mission slot, filled by EndLevel as "current / target".
    /// </summary>
    public TextMesh[] MissionProgress;
    public MissionTemplate[] missions; //where the information about the players missions data will be stored
    public GameObject[] rewardObjects;
    /// <summary>
    /// Latches on the first revive screen, so the banner load and the "Inter" count happen once per
    /// HUD instance however many times the player dies.
    /// </summary>
    private bool singleCounter;

    public AudioClip[] drums;
    public AudioClip cadMeniuri;

    public GameObject rockparticle;

    public TextMesh[] shopTexts;
    public int[] shopPrices;

    /// <summary>
    /// Indexed like the mission slots 0-2; EndLevel turns one on when that slot's mission is met.
    /// </summary>
    public GameObject[] checkmark; //for the mission checkmarks

    //EndScreen stats
    [HideInInspector]
    public bool startCounting;
    /// <summary>
    /// startCounting (set by ShowEnd) runs the staged end-screen tally one step per frame;
    /// skipCounting jumps straight to the final values and stops that tally.
    /// </summary>
    [HideInInspector]
    public bool skipCounting;
    /// <summary>
    /// Set by ShowEndLevel and never cleared here, so the reward tally in StatCounting keeps
    /// running every frame from then on.
    /// </summary>
    bool startComplete;
    public GameObject pausescr;
    public GameObject endS;
    public GameObject endLevel;
    public GameObject missionScr;

    /// <summary>
    /// Value texts for food, distance, enemies and power-ups, in that order.
    /// </summary>
    public TextMesh[] endStats;
    /// <summary>
    /// Eight labels used in pairs, two per stat: 0-1 food, 2-3 distance, 4-5 enemies, 6-7
    /// power-ups.
    /// </summary>
    public GameObject[] endStatsText;
    /// <summary>
    /// Running counts for the animated tallies; StatCounting's stat tally and its reward tally both
    /// step through these same five entries.
    /// </summary>
    private int[] numar = new int[5];
    //Controls
    public GameObject[] controls;
    public GameObject fadeScreen;

    //GameGUI
    public TextMesh[] guiTexts;
    public GameObject[] guiTextPicture;
    /// <summary>
    /// Camera transform that the HUD texts are pinned to in Update.
    /// </summary>
    public Transform cmr;


    public GameObject revives;
    /// <summary>
    /// [0] is the pause icon shown while playing, [1] the resume icon shown while paused.
    /// </summary>
    public Texture2D[] pauseresume;


    //start powerups
    bool startPowerAct = false;
    /// <summary>
    /// [0] is the sliding panel; [1]-[3] are the speed, shield and magnet buttons on it.
    /// </summary>
    public GameObject[] startPowerUps;
    /// <summary>
    /// Pairs per button: even index is the "owned" sprite, the next odd index the "none left"
    /// sprite.
    /// </summary>
    public Sprite[] powerUpsOn;

    //mission variables
    int alreadyPicked;

    //statistics - mission type checker
    public static int mancare;
    /// <summary>
    /// These counters are static, so they outlive a scene reload; Start sets them back to zero for
    /// each run.
    /// </summary>
    public static int carne;
    public static int fructe;
    public static int piatra;
    /// <summary>
    /// 0 magnet, 1 shield, 2 multiplier, 3 the "Ou" pickup, as mapped in PickedPowerUp; EndLevel
    /// compares it with power-up mission values.
    /// </summary>
    public static int pickedPower;
    public static int dinosariti;
    /// <summary>
    /// [0] counts all kills (raised only by IncreaseDino), [1]-[4] count each enemy kind
    /// separately; IncreaseDino1-4 do not touch [0].
    /// </summary>
    public static int[] dino;
    /// <summary>
    /// Power-ups picked this run; used by "PowerUps" missions and the end-screen tally.
    /// </summary>
    int pu = 0;
    /// <summary>
    /// Half the player's x position, used as the distance in meters everywhere in this class.
    /// </summary>
    public static float fredpos;
    public GameObject fredobj;


    bool showPause = false;

    public GameObject[] missionNotification;
    bool mNotification1Used = false;
    bool mNotification2Used = false;
    bool mNotification3Used = false;

    [HideInInspector]
    public static string leaderboard = "YOUR_LEADERBOARD_ID";

    /// <summary>
    /// Keeps one HUD reachable through Instance; a later copy removes itself before its own Start
    /// can reset the shared counters.
    /// </summary>
    void Awake()
    {//singelton pattern
        if (myInstance == null)
        {
            myInstance = this;
        }
        else if (myInstance != this)
        {
            // Destroys the whole GameObject, not just this component, so a duplicate HUD's texts
            // and menus go with it.
            Destroy(this.gameObject);
            return;
        }
    }
    /// <summary>
    /// Prepares a fresh run. The mission screen is shown here, and GO is what later closes it and
    /// unfreezes time.
    /// </summary>
    void Start()
    {
        alreadyPicked = 0;
        // Any saved value other than 1 mutes this HUD's menu sounds.
        if (SaveManager.GetSfx() == 1)
        {
            GetComponent<AudioSource>().volume = 1;
        }
        else
        {
            GetComponent<AudioSource>().volume = 0;
        }
        startComplete = false;
        // Reward object stays hidden at start; nothing in this class shows it again.
        EnableDisable(rewardObjects[0], false);
        inter_timer = System.DateTime.Now;
        // Must happen before anything reports events, because the statics still hold the last
        // run's totals after a scene reload.
        mancare = fructe = carne = piatra = dinosariti = 0; //making sure the in-game resources are back to zero
        pickedPower = -1; //no power-up picked yet; 0 would count as a magnet
        dino = new int[5];
        pu = 0;
        fredpos = 0f;
        // Exactly eight labels are expected in endStatsText; StatCounting turns them back on pair
        // by pair.
        for (int i = 0; i < 8; i++)  //disabling labels for end level
        {
            EnableDisable(endStatsText[i], false);
        }
        controls[2].guiTexture.texture = pauseresume[0]; //gui pause icon

        EnableDisable(missionScr, true);
        MissionTextsManager(); //manages the amout fo text to be displayed on the mission menu
        //resetting missions data
        missions[SaveManager.GetCurrentLVL() - 1].completed[0] = false;
        // Index is current level minus one, so level 1 uses missions[0]; clearing all three flags
        // lets EndLevel's all-completed check start fresh this run.
        missions[SaveManager.GetCurrentLVL() - 1].completed[1] = false;
        missions[SaveManager.GetCurrentLVL() - 1].completed[2] = false;

    }





    /// <summary>
    /// Mission checks and tallies run before the HUD layout, and the layout only runs while the
    /// HUD's parent camera is enabled.
    /// </summary>
    void Update()
    {
        // Despite its name, this recomputes mission progress on every frame, not only when the
        // level ends.
        EndLevel();
        // Every frame, whatever Time.timeScale: both end screens come with the game frozen.
        StatCounting(); //method that displays the text
        // Relies on this object having a parent with a Camera; without one, this line throws every
        // frame.
        if (transform.parent.camera.enabled)
        {
            // Example: the player at x = 641.4 gives fredpos 320.7, shown and scored as 320.
            fredpos = fredobj.transform.position.x / 2;
            DisplayStat(guiTexts[0], mancare, 4); //number of food
            // The left edge is camera x minus orthographicSize * aspect and the top is camera y
            // plus orthographicSize. With size 5, aspect 1.6 and camera at (10, 0), the edge is at
            // x 2, so this picture sits at x 3, the text at x 4.2, and the first row at y 4; z -5
            // keeps the HUD in front.
            guiTextPicture[0].transform.position = new Vector3(cmr.position.x - Camera.main.orthographicSize * Camera.main.aspect + 1f, cmr.position.y + Camera.main.orthographicSize - 1, -5);
            guiTexts[1].transform.position = new Vector3(cmr.position.x - Camera.main.orthographicSize * Camera.main.aspect + 2.2f, cmr.position.y + Camera.main.orthographicSize - 1, -5);
            DisplayStat(guiTexts[1], (int)fredpos, 5); //distance
            guiTextPicture[1].transform.position = new Vector3(cmr.position.x - Camera.main.orthographicSize * Camera.main.aspect + 1f, cmr.position.y + Camera.main.orthographicSize - 2, -5);
            guiTexts[0].transform.position = new Vector3(cmr.position.x - Camera.main.orthographicSize * Camera.main.aspect + 2.2f, cmr.position.y + Camera.main.orthographicSize - 2, -5);
            // Read from the save each frame, so a revive spent elsewhere shows at once.
            guiTexts[2].text = "x" + SaveManager.GetRevive();//Number of Revives
            guiTexts[2].transform.position = new Vector3(cmr.position.x - Camera.main.orthographicSize * Camera.main.aspect + 2.5f, cmr.position.y + Camera.main.orthographicSize - 3, -5);
            guiTextPicture[2].transform.position = new Vector3(cmr.position.x - Camera.main.orthographicSize * Camera.main.aspect + 1.5f, cmr.position.y + Camera.main.orthographicSize - 3.5f, -5);

        }
    }

    /// <summary>
    /// Left-pads with zeros to digitNumbers digits: data 42 with 4 digits gives "0042". A value
    /// already as long or longer is written unchanged, never cut.
    /// </summary>
    void DisplayStat(TextMesh target, int data, int digitNumbers)
    {//used for displaying the in-game resources
        string myData = System.String.Empty;
        for (int j = digitNumbers - data.ToString().Length; j > 0; j--)
        {
            myData += "0";
        }
        myData += data;
        target.text = myData;
    }
    /// <summary>
    /// Called once per power-up picked; the total feeds "PowerUps" missions and the last stage of
    /// the end tally.
    /// </summary>
    public void IncreasePU() //used to increase the number of powerups in the game
    {
        pu++;
    }
    /// <summary>
    /// Matches the spawned object's name, including Unity's "(Clone)" suffix; any other name leaves
    /// pickedPower as it was.
    /// </summary>
    public void PickedPowerUp(string powerup) //used to know which powerup was picked up
    {
        if (powerup == "Magnet(Clone)")
        {
            pickedPower = 0;
        }
        if (powerup == "Shield(Clone)")
        {
            pickedPower = 1;
        }
        if (powerup == "multiplier(Clone)")
        {
            pickedPower = 2;
        }
        if (powerup == "Ou(Clone)")
        {
            pickedPower = 3;
        }
    }

    #region increase stats

    /// <summary>
    /// Base gain is 5, or 5 + 5 * mt truncated while the multiplier is on, plus 1 and 2 for the two
    /// chip upgrades. Example: mt 1.5 gives (int)12.5 = 12, and with both chips 15.
    /// </summary>
    public void IncreaseMancare() //ho much food the player has
    {
        if (Fredcontroler.multi == false)
        {
            mancare += 5;
        }
        else
        {
            mancare += (int)(5 + 5f * Fredcontroler.mt);
        }
        // Upgrades are read from PlayerPrefs as 0/1 flags on every pickup, not cached.
        if (PlayerPrefs.GetInt("Chip1", 0) == 1)
        {
            mancare += 1;
        }
        if (PlayerPrefs.GetInt("Chip2", 0) == 1)
        { 
            mancare += 2;
        }
    }


    public void IncreaseFructe() //number of Normal Coins
    {
        fructe++;
    }
    public void IncreaseCarne() //number of Gold Coins
    {
        carne++;
    }

    public void IncreaseDinoSariti() //Number of Enemies that Dash
    {
        dinosariti++;
    }
    /// <summary>
    /// Only source of the overall kill count; callers must call this besides the per-kind method
    /// for a kill to count toward "Enemies" missions.
    /// </summary>
    public void IncreaseDino() //Overall number of Enemies Killed
    {
        dino[0]++;
    }
    /// <summary>
    /// Each ground kill gives 15 food, plus 5 and 10 for the two motor upgrades, so at most 30.
    /// </summary>
    public void IncreaseDino1() //number of Ground Enemies Killed
    {
        mancare += 15;
        if (PlayerPrefs.GetInt("Motor1", 0) == 1)
        {
            mancare += 5;
        }

        if (PlayerPrefs.GetInt("Motor2", 0) == 1)
        {
            mancare += 10;
        }
        dino[1]++;
    }
    public void IncreaseDino2() //number of Flying Enemies Killed
    {
        mancare += 15;
        if (PlayerPrefs.GetInt("Motor1", 0) == 1)
        {
            mancare += 5;
        }
        if (PlayerPrefs.GetInt("Motor2", 0) == 1)
        {
            mancare += 10;
        }
        dino[2]++;
    }
    /// <summary>
    /// These two kinds give a fixed 25 and 30 food; the motor upgrades do not add to them.
    /// </summary>
    public void IncreaseDino3()
    {
        mancare += 25;
        dino[3]++;
    }
    public void IncreaseDino4()
    {
        mancare += 30;
        dino[4]++;
    }
    #endregion

    /// <summary>
    /// Does not change Time.timeScale; the menu slide uses real time, so it works either way.
    /// </summary>
    public void ShowEnd()
    { //show the end game screen
        GetComponent<AudioSource>().PlayOneShot(cadMeniuri, 1);
        startCounting = true;
        // Uses the food total before any mission reward, since only ShowEndLevel adds rewards to
        // mancare.
        goodscore = mancare * (int)fredpos;
        StartCoroutine(RealMoveMenuDown(endS));
        EnableDisable(fadeScreen, true);
        EnableDisable(controls[0], false);
        EnableDisable(controls[1], false);
        EnableDisable(controls[2], false);
        // false: a run that ends here adds its stats but does not unlock the next level.
        SaveResults(false);
    }

    //adds this run's results to the saved totals, once, when its end screen or end-level screen shows
    void SaveResults(bool finished)
    {
        // Whichever end screen calls first saves; a second call in the same HUD instance adds
        // nothing, so totals are never counted twice.
        if (resultsSaved)
            return;
        resultsSaved = true;
        // Food is added to two separate saved totals, one in PlayerPrefs directly and one through
        // SaveManager.
        PlayerPrefs.SetInt("MancareTotala", PlayerPrefs.GetInt("MancareTotala", 0) + mancare);
        SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() + mancare);
        SaveManager.SetDistantaTotala(SaveManager.GetDistantaTotala() + (int)fredpos);
        SaveManager.SetDinoskilled(SaveManager.GetDinoskilled() + dino[0]);
        // Unlocks only forward: at level 3 with 3 unlocked, 3 < 4 so 4 is saved; with 6 already
        // unlocked nothing changes.
        if (finished && SaveManager.GetLocked() < SaveManager.GetCurrentLVL() + 1)
            SaveManager.SetLocked(SaveManager.GetCurrentLVL() + 1);
    }

    /// <summary>
    /// Freezes the game, shows the pause menu and a banner ad, hides the move buttons and swaps the
    /// pause button to its resume icon.
    /// </summary>
    public void Pause()
    {//show the pause screen
        // Set before the dead check; OnApplicationPause reads it so it does not pause a second
        // time.
        isPaused = true;
        if (Fredcontroler.isdead == false)
        {
            AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.BOTTOM);
            AdmobAd.Instance().ShowBannerAd();
            GetComponent<AudioSource>().PlayOneShot(cadMeniuri, 0.4f);
            EnableDisable(fadeScreen, true);
            EnableDisable(pausescr, true);
            StartCoroutine(RealMoveMenuDown(pausescr));
            EnableDisable(controls[0], false);
            EnableDisable(controls[1], false);
            controls[2].guiTexture.texture = pauseresume[1];
            // Time stops only after the slide is started; the slide waits in real time, so it
            // still finishes.
            Time.timeScale = 0f;
        }
    }

    /// <summary>
    /// Unity calls this with false when the app returns to the foreground; pausing then, and only
    /// after GO set inGame, avoids the game jumping ahead unseen.
    /// </summary>
    void OnApplicationPause(bool paused)
    { //to show pause screen when app goes to background
        if (paused == false && Instance.inGame && !isPaused)
            Pause();
    }

    /// <summary>
    /// Undoes Pause; nothing happens once the player is dead.
    /// </summary>
    public void Resume()
    {
        if (Fredcontroler.isdead == false)
        {
            EnableDisable(fadeScreen, false);
            EnableDisable(controls[0], true);
            EnableDisable(controls[1], true);
            controls[2].guiTexture.texture = pauseresume[0];
            // Passing true makes the slide set Time.timeScale back to 1 after its last step. It
            // keeps running after pausescr is turned off on the next line, since the coroutine
            // belongs to this component.
            StartCoroutine(RealMoveMenuUp(pausescr, true));
            EnableDisable(pausescr, false);
            isPaused = false;
        }
    }

    /// <summary>
    /// Must follow Start's mission screen: the slide's final step restores time, and the power-up
    /// offer then runs in game time.
    /// </summary>
    public void GO()
    { //resume the game after showing the start powerup selection screen
        EnableDisable(fadeScreen, false);
        EnableDisable(controls[2], true);
        EnableDisable(controls[0], true);
        EnableDisable(controls[1], true);
        StartCoroutine(RealMoveMenuUp(missionScr, true));
        ShowStartPowerUps();
        // From here on, returning from the background triggers Pause.
        inGame = true;
    }

    //Showing the Revive Screen
    public void ShowReviveS()
    {
        // Freezes time and hides every control while the revive menu shows; HideReviveS does not
        // restore Time.timeScale.
        EnableDisable(fadeScreen, true);
        EnableDisable(revives, true);
        EnableDisable(controls[0], false);
        EnableDisable(controls[1], false);
        EnableDisable(controls[2], false);
        Time.timeScale = 0f;
        // Once per HUD instance: load the banner and advance the interstitial counter.
        if (singleCounter == false)
        {
            singleCounter = true;
            AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.BOTTOM);
            AdmobAd.Instance().ShowBannerAd();
            System.TimeSpan elapsed = System.DateTime.Now - inter_timer;
            PlayerPrefs.SetInt("Inter", PlayerPrefs.GetInt("Inter") + 1);
            // Resets the counter on every third revive screen or after more than five minutes: a
            // stored 2 becomes 3, 3 % 3 == 0, so it goes back to 0 and the timer restarts.
            if ((PlayerPrefs.GetInt("Inter") % 3 == 0)
                || (elapsed.TotalMinutes > 5))
            {
                PlayerPrefs.SetInt("Inter", 0);
                inter_timer = System.DateTime.Now;
            }
        }

    }

    //Hiding the Revive Screen
    public void HideReviveS()
    {
        // Restores the overlay and controls only; whatever follows must set Time.timeScale itself.
        EnableDisable(fadeScreen, false);
        EnableDisable(revives, false);
        EnableDisable(controls[0], true);
        EnableDisable(controls[1], true);
        EnableDisable(controls[2], true);
    }

    //This is where the powerups are selected
    #region StartPower
    IEnumerator MovePowerUpSelection()
    {
        // Slides the panel in to y 8, then waits up to five seconds of game time for a pick. A
        // pick slides it out to y 15 and ends the coroutine; otherwise the slide after the loop
        // removes it.
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(MoveMenu(startPowerUps[0].transform, startPowerUps[0].transform.localPosition.x, 8, 0.4f, false));
        Double waited = 0;

        // Time.deltaTime is 0 while Time.timeScale is 0, so the five-second window only runs down
        // while the game is running.
        while (waited <= 5)
        {
            if (!showPause)
                waited = waited + Time.deltaTime;

            if (startPowerAct)
            {
                yield return new WaitForSeconds(0.1f);
                StartCoroutine(MoveMenu(startPowerUps[0].transform, startPowerUps[0].transform.localPosition.x, 15f, 0.4f, false));
                Double waited2 = 0;

                while (waited2 <= 0.5)
                {
                    if (!showPause)
                        waited2 = waited2 + Time.deltaTime;
                    yield return 0;
                }
                startPowerAct = false;
                // Works because ShowStartPowerUps started this coroutine by name; the string form
                // only stops coroutines started that way.
                StopCoroutine("MovePowerUpSelection");
            }
            yield return 0;
        }
        // If is still on screen it is going to move off screen
        StartCoroutine(MoveMenu(startPowerUps[0].transform, startPowerUps[0].transform.localPosition.x, 15, 0.4f, false));
    }
    /// <summary>
    /// startPowerAct lets only one start power-up be used per offer and tells MovePowerUpSelection
    /// to slide the panel out; each use spends one from the save.
    /// </summary>
    public void ActivateSpeed()
    {
        if (startPowerAct)
            return;
        startPowerAct = true;
        Fredcontroler.sps = true;
        SaveManager.ModifyStartSpeedBy(-1);
    }
    public void ActivateShield()
    {
        if (startPowerAct)
            return;
        startPowerAct = true;
        Fredcontroler.shielded = true;
        SaveManager.ModifyShieldBy(-1);
    }
    public void ActivateMagnet()
    {
        if (startPowerAct)
            return;
        startPowerAct = true;
        Fredcontroler.isMagnetic = true;
        SaveManager.ModifyStartMagnetBy(-1);
    }
    /// <summary>
    /// Sets each button to its owned or empty sprite, then starts the panel from y 15, the same
    /// spot it slides back to.
    /// </summary>
    public void ShowStartPowerUps()
    {
        bool start_speed = SaveManager.GetStartSpeed() > 0;
        bool start_shield = SaveManager.GetShield() > 0;
        bool start_magnet = SaveManager.GetStartMagnet() > 0;
        // if the player has any power ups the icon is set to on else it is set to off
        if (start_speed)
        {
            startPowerUps[1].GetComponent<SpriteRenderer>().sprite = powerUpsOn[0];
        }
        else
        {
            startPowerUps[1].GetComponent<SpriteRenderer>().sprite = powerUpsOn[1];
            // Turning the collider off keeps an empty power-up from being picked.
            startPowerUps[1].GetComponent<BoxCollider>().enabled = false;
        }
        if (start_shield)
        {
            startPowerUps[2].GetComponent<SpriteRenderer>().sprite = powerUpsOn[2];
        }
        else
        {
            startPowerUps[2].GetComponent<SpriteRenderer>().sprite = powerUpsOn[3];
            startPowerUps[2].GetComponent<BoxCollider>().enabled = false;
        }
        if (start_magnet)
        {
            startPowerUps[3].GetComponent<SpriteRenderer>().sprite = powerUpsOn[4];
        }
        else
        {
            startPowerUps[3].GetComponent<SpriteRenderer>().sprite = powerUpsOn[5];
            startPowerUps[3].GetComponent<BoxCollider>().enabled = false;
        }
        startPowerUps[0].transform.localPosition = new Vector3(0, 15, 0);

        // Started by name so MovePowerUpSelection can stop itself with
        // StopCoroutine("MovePowerUpSelection").
        StartCoroutine("MovePowerUpSelection");
    }
    //Moves menu to the given position
    IEnumerator MoveMenu(Transform menuTransform, float endPosX, float endPosY, float time, bool hide)
    {
        // Moves in game time at a speed of 1/time, so a 0.4 s move takes about 0.4 s of unfrozen
        // play and makes no progress while Time.timeScale is 0.
        float i = 0.0f;
        float rate = 1 / time;
        Vector3 startPos = menuTransform.localPosition;
        Vector3 endPos = new Vector3(endPosX, endPosY, menuTransform.localPosition.z);

        // The last step may push i past 1, but Vector3.Lerp clamps its t to 1, so the menu ends
        // exactly at endPos.
        while (i < 1)
        {
            i += Time.deltaTime * rate;
            menuTransform.localPosition = Vector3.Lerp(startPos, endPos, i);
            yield return 0;
        }
        if (hide)
            EnableDisable(menuTransform.gameObject, false);
    }

    #endregion

    /// <summary>
    /// Thin static wrapper over SetActive; a null argument throws.
    /// </summary>
    public static void EnableDisable(GameObject what, bool activate)
    {//enable or disable an object
        what.SetActive(activate);
    }

    //move menu up even if the scale is 0, aka paused
    IEnumerator RealMoveMenuUp(GameObject obj, bool scale)
    {
        // Four steps of +5 make 20 units, about 0.09 s of real time in all, the exact reverse of
        // RealMoveMenuDown, so a menu slid down and back up returns to its height.
        obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y + 5, obj.transform.position.z);
        yield return StartCoroutine(WaitForRealSeconds(0.03f));
        obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y + 5, obj.transform.position.z);
        yield return StartCoroutine(WaitForRealSeconds(0.03f));
        obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y + 5, obj.transform.position.z);
        yield return StartCoroutine(WaitForRealSeconds(0.03f));
        obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y + 5, obj.transform.position.z);
        // Only after the last step, so the game unfreezes once the menu has cleared the view.
        if (scale)
        {
            Time.timeScale = 1f;
        }

    }

    //move menu down even if the scale is 0, aka paused
    IEnumerator RealMoveMenuDown(GameObject obj)
    {
        // Each step also forces z to -3, so the menu draws in front of the HUD texts at z -5 once
        // it is down.
        obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y - 5, -3);
        yield return StartCoroutine(WaitForRealSeconds(0.03f));
        obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y - 5, -3);
        yield return StartCoroutine(WaitForRealSeconds(0.03f));
        obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y - 5, -3);
        yield return StartCoroutine(WaitForRealSeconds(0.03f));
        obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y - 5, -3);

    }
    //used by the RealMoveMenuUp and RealMoveMenuDown methods as a timer
    IEnumerator WaitForRealSeconds(float waitTime)
    {
        // Polls real time once per frame, so it ends even at Time.timeScale 0, unlike
        // WaitForSeconds.
        float endTime = Time.realtimeSinceStartup + waitTime;
        while (Time.realtimeSinceStartup < endTime)
        {
            yield return null;
        }
    }

    //used by the end level screen to count how many food the player managed to collect in total
    void StatCounting()
    {
        // Reapplied every frame while set: shows all eight labels and the final values at once.
        if (skipCounting)
        {
            startCounting = false;
            for (int i = 0; i < 8; i++)
            {
                EnableDisable(endStatsText[i], true);
            }
            endStats[0].text = mancare.ToString();
            endStats[1].text = ((int)fredpos).ToString();
            endStats[2].text = dino[0].ToString();
            endStats[3].text = pu.ToString();
        }
        // Four stages, one step per frame, each starting only after the previous count passes its
        // total: food, distance, enemies, power-ups.
        if (startCounting)
        {
            if (numar[0] <= mancare)
            {
                EnableDisable(endStatsText[0], true);
                EnableDisable(endStatsText[1], true);
                endStats[0].text = numar[0].ToString();
                // Over 80 the step is total/50, at least 1 since 81 / 50 = 1; food 200 counts 0,
                // 4, ... 200 in 51 frames, then shows the exact total.
                if (mancare > 80)
                    numar[0] = numar[0] + mancare / 50;
                else
                    numar[0] = numar[0] + 5;
            }
            else
            {
                endStats[0].text = mancare.ToString();

                if (numar[1] <= ((int)fredpos))
                {
                    EnableDisable(endStatsText[2], true);
                    EnableDisable(endStatsText[3], true);
                    endStats[1].text = numar[1].ToString();
                    if ((int)fredpos > 80)
                        numar[1] = numar[1] + ((int)fredpos) / 50;
                    else
                        numar[1] = numar[1] + 5;
                }
                else
                {
                    endStats[1].text = ((int)fredpos).ToString();
                    if (numar[2] <= dino[0])
                    {
                        EnableDisable(endStatsText[4], true);
                        EnableDisable(endStatsText[5], true);
                        endStats[2].text = numar[2].ToString();
                        // Enemies move 2 per frame up to 30 kills; above that 1 + kills/50, so 100
                        // kills step by 3.
                        numar[2]++;
                        if (dino[0] > 30)
                            numar[2] = numar[2] + dino[0] / 50;
                        else
                            numar[2]++;
                    }
                    else
                    {
                        endStats[2].text = dino[0].ToString();
                        if (numar[3] <= pu)
                        {
                            EnableDisable(endStatsText[6], true);
                            EnableDisable(endStatsText[7], true);
                            endStats[3].text = numar[3].ToString();
                            numar[3] = numar[3] + 1;
                        }
                        else
                        {
                            // The stat tally ends once the power-up count passes its total.
                            startCounting = false;
                        }
                    }
                }
            }
        }
        // The reward tally runs the same way: each reward counts up by 4, then the bonus and the
        // total by 8, each stage showing its exact value once passed.
        if (startComplete)
        {
            // Total of the three mission rewards and the bonus; ShowEndLevel has already added the
            // same sum to mancare.
            int coinReward = missions[SaveManager.GetCurrentLVL() - 1].reward[0] + missions[SaveManager.GetCurrentLVL() - 1].reward[1] + missions[SaveManager.GetCurrentLVL() - 1].reward[2] + missions[SaveManager.GetCurrentLVL() - 1].bonus;
            //-------------------bonus1 text
            if (numar[0] <= missions[SaveManager.GetCurrentLVL() - 1].reward[0])
            {
                EnableDisable(missionRewards[5].gameObject, true);
                missionRewards[5].text = missions[SaveManager.GetCurrentLVL() - 1].objective[0];
                EnableDisable(missionRewards[0].gameObject, true);
                missionRewards[0].text = numar[0].ToString();
                numar[0] += 4;
            }
            else
            {
                missionRewards[0].text = missions[SaveManager.GetCurrentLVL() - 1].reward[0].ToString();
                //-------------------bonus2 text
                if (numar[1] <= missions[SaveManager.GetCurrentLVL() - 1].reward[1])
                {
                    EnableDisable(missionRewards[6].gameObject, true);
                    missionRewards[6].text = missions[SaveManager.GetCurrentLVL() - 1].objective[1];
                    EnableDisable(missionRewards[1].gameObject, true);
                    missionRewards[1].text = numar[1].ToString();
                    numar[1] += 4;
                }
                else
                {
                    missionRewards[1].text = missions[SaveManager.GetCurrentLVL() - 1].reward[1].ToString();
                    //-------------------bonus3
                    if (numar[2] <= missions[SaveManager.GetCurrentLVL() - 1].reward[2])
                    {
                        EnableDisable(missionRewards[7].gameObject, true);
                        missionRewards[7].text = missions[SaveManager.GetCurrentLVL() - 1].objective[2];
                        EnableDisable(missionRewards[2].gameObject, true);
                        missionRewards[2].text = numar[2].ToString();
                        numar[2] += 4;
                    }
                    else
                    {
                        missionRewards[2].text = missions[SaveManager.GetCurrentLVL() - 1].reward[2].ToString();
                        //-------------------bonus text
                        if (numar[3] <= missions[SaveManager.GetCurrentLVL() - 1].bonus)
                        {
                            EnableDisable(missionRewards[8].gameObject, true);
                            EnableDisable(missionRewards[3].gameObject, true);
                            missionRewards[3].text = numar[3].ToString();
                            numar[3] += 8;
                        }
                        else
                        {
                            missionRewards[3].text = missions[SaveManager.GetCurrentLVL() - 1].bonus.ToString();
                            if (numar[4] <= coinReward)
                            {
                                EnableDisable(missionRewards[9].gameObject, true);
                                EnableDisable(missionRewards[4].gameObject, true);
                                missionRewards[4].text = numar[4].ToString();
                                numar[4] += 8;
                            }
                            else
                            {
                                missionRewards[4].text = coinReward.ToString();
                                // Last label shows only once the total reward has been fully
                                // counted.
                                EnableDisable(missionRewards[10].gameObject, true);

                            }
                        }
                    }
                }
            }
        }
    }

    //puts text on missions screen
    void MissionTextsManager()
    {
        // Each objective text goes to two slots: 2-4 on the mission screen and 5-7, which the
        // level-end rewards use too.
        MissionObjectives[0].text = missions[SaveManager.GetCurrentLVL() - 1].title;
        MissionObjectives[1].text = missions[SaveManager.GetCurrentLVL() - 1].goal;
        MissionObjectives[2].text = MissionObjectives[5].text = missions[SaveManager.GetCurrentLVL() - 1].objective[0];
        MissionObjectives[3].text = MissionObjectives[6].text = missions[SaveManager.GetCurrentLVL() - 1].objective[1];
        MissionObjectives[4].text = MissionObjectives[7].text = missions[SaveManager.GetCurrentLVL() - 1].objective[2];
    }

    void EndLevel(){
        for (int i = 0; i < 3; i++)
        {
            // Switches on the type's name, so a mission type renamed without updating these cases
            // falls to the default and never completes.
            switch (missions[SaveManager.GetCurrentLVL() - 1].missionType[i].ToString())
            {
                case "Meters":
                    // Example: target 500 and fredpos 320.7 shows "320 / 500"; at 500 or more the
                    // slot is completed and shows "500 / 500".
                    if (fredpos >= missions[SaveManager.GetCurrentLVL() - 1].value[i])
                    {
                        missions[SaveManager.GetCurrentLVL() - 1].completed[i] = true;
                        MissionProgress[i].text = missions[SaveManager.GetCurrentLVL() - 1].value[i] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                        checkmark[i].SetActive(true);

                    }
                    else
                    {
                        MissionProgress[i].text = ((int)fredpos) + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                    }
                    break;
                case "Coins":
                    // Counts both coin kinds: fructe normal, carne gold.
                    if (fructe + carne >= missions[SaveManager.GetCurrentLVL() - 1].value[i])
                    {
                        missions[SaveManager.GetCurrentLVL() - 1].completed[i] = true;
                        MissionProgress[i].text = missions[SaveManager.GetCurrentLVL() - 1].value[i] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                        checkmark[i].SetActive(true);

                    }
                    else
                    {
                        MissionProgress[i].text = (fructe + carne) + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                    }
                    break;
                case "Enemies":
                    if (dino[0] >= missions[SaveManager.GetCurrentLVL() - 1].value[i])
                    {
                        missions[SaveManager.GetCurrentLVL() - 1].completed[i] = true;
                        MissionProgress[i].text = missions[SaveManager.GetCurrentLVL() - 1].value[i] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                        checkmark[i].SetActive(true);

                    }
                    else
                    {
                        MissionProgress[i].text = dino[0] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                    }
                    break;
                case "GroundEnemies":
                    if (dino[1] >= missions[SaveManager.GetCurrentLVL() - 1].value[i])
                    {
                        missions[SaveManager.GetCurrentLVL() - 1].completed[i] = true;
                        MissionProgress[i].text = missions[SaveManager.GetCurrentLVL() - 1].value[i] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                        checkmark[i].SetActive(true);

                    }
                    else
                    {
                        MissionProgress[i].text = dino[1] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                    }
                    break;
                case "FlyingEnemies":
                    if (dino[2] >= missions[SaveManager.GetCurrentLVL() - 1].value[i])
                    {
                        missions[SaveManager.GetCurrentLVL() - 1].completed[i] = true;
                        MissionProgress[i].text = missions[SaveManager.GetCurrentLVL() - 1].value[i] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                        checkmark[i].SetActive(true);

                    }
                    else
                    {
                        MissionProgress[i].text = dino[2] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                    }
                    break;
                case "PowerUps":
                    if (pu >= missions[SaveManager.GetCurrentLVL() - 1].value[i])
                    {
                        missions[SaveManager.GetCurrentLVL() - 1].completed[i] = true;
                        MissionProgress[i].text = missions[SaveManager.GetCurrentLVL() - 1].value[i] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                        checkmark[i].SetActive(true);

                    }
                    else
                    {
                        MissionProgress[i].text = pu + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                    }
                    break;
                case "GoldCoins":
                    if (carne >= missions[SaveManager.GetCurrentLVL() - 1].value[i])
                    {
                        missions[SaveManager.GetCurrentLVL() - 1].completed[i] = true;
                        MissionProgress[i].text = missions[SaveManager.GetCurrentLVL() - 1].value[i] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                        checkmark[i].SetActive(true);

                    }
                    else
                    {
                        MissionProgress[i].text = carne + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                    }
                    break;
                case "NormalCoins":
                    if (fructe >= missions[SaveManager.GetCurrentLVL() - 1].value[i])
                    {
                        missions[SaveManager.GetCurrentLVL() - 1].completed[i] = true;
                        MissionProgress[i].text = missions[SaveManager.GetCurrentLVL() - 1].value[i] + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                        checkmark[i].SetActive(true);

                    }
                    else
                    {
                        MissionProgress[i].text = (fructe) + " / " + missions[SaveManager.GetCurrentLVL() - 1].value[i];
                    }
                    break;
                case "Magnet":
                case "Shield":
                case "Multiplier":
                case "BigCog":
                    // Completes when the last picked power-up's index equals the mission value,
                    // for example 1 for a shield pick.
                    if (pickedPower == missions[SaveManager.GetCurrentLVL() - 1].value[i])
                    {
                        // Shared by all three slots; after any match, a later different pick no
                        // longer resets the text to "0 / 1".
                        alreadyPicked = 1;
                        MissionProgress[i].text = "1 / 1";
                        missions[SaveManager.GetCurrentLVL() - 1].completed[i] = true;
                        checkmark[i].SetActive(true);

                    }
                    else if (alreadyPicked == 0)
                    {
                        MissionProgress[i].text = ("0 / 1");
                    }
                    break;
                // An empty slot counts as done, so levels with fewer than three missions can still
                // finish.
                case "None":
                    missions[SaveManager.GetCurrentLVL() - 1].completed[i] = true;
                    break;
                default:
                    break;
            }

        }


    // Flags are only ever set during a run, so once all three are met the flag stays raised for
    // the rest of the run.
    if (missions[SaveManager.GetCurrentLVL() - 1].completed[0] && missions[SaveManager.GetCurrentLVL() - 1].completed[1] && missions[SaveManager.GetCurrentLVL() - 1].completed[2] )
    {
		MapSpawnScript.spawncutscene = true; //used for checking if the player completed the missions
    }


    }



    /// <summary>
    /// Freezes the game and shows the level-complete menu with its reward tally.
    /// </summary>
    public void ShowEndLevel()
    { //show the end game screen
        Time.timeScale = 0f;
        GetComponent<AudioSource>().PlayOneShot(cadMeniuri, 1);
        StartCoroutine(RealMoveMenuDown(endLevel));
        EnableDisable(fadeScreen, true);
        EnableDisable(controls[0], false);
        EnableDisable(controls[1], false);
        EnableDisable(controls[2], false);
        // Example: rewards 50, 50, 100 and bonus 200 add 400 food before saving, so the reward
        // counts in the saved food totals.
        int coinReward = missions[SaveManager.GetCurrentLVL() - 1].reward[0] + missions[SaveManager.GetCurrentLVL() - 1].reward[1] + missions[SaveManager.GetCurrentLVL() - 1].reward[2] + missions[SaveManager.GetCurrentLVL() - 1].bonus;
        mancare += coinReward;
        startComplete = true;
        // true: also unlocks the next level, unless ShowEnd already saved this run.
        SaveResults(true);
    }

    /// <summary>
    /// Returns the instance Awake kept, or null before any HUD has woken.
    /// </summary>
    public static HUDScript Instance
    {
        get { return myInstance; }
    }
    private static HUDScript myInstance;

    /// <summary>
    /// True from Pause until Resume; stops OnApplicationPause from pausing twice.
    /// </summary>
    private bool isPaused = false;
    /// <summary>
    /// Lives as long as this HUD instance, so each scene load allows one save.
    /// </summary>
    private bool resultsSaved = false;
    /// <summary>
    /// Set by GO once play actually starts; before that, returning from the background does not
    /// pause.
    /// </summary>
    public bool inGame = false;

    //powerup
    private static Dictionary<string, int> ao;
}
