/*
 * Runs an endless track by leapfrogging two track groups along z ahead of a spawned player,
 * showing one of twelve theme objects on each track set and placing pickups along the way. Start
 * spawns the selected character at the menu position and shows theme 5. A tap on the start texture
 * sets a static flag that the next Update consumes to reset state, place both groups at fixed z
 * values and move the player to the run start. From then on, each Update compares the player's z
 * minus 150 with the next group's z, moves the other group groupLength ahead, raises the runner's
 * velocity, picks a theme and calls powerUpCheck. A shared canPlacePowerUp flag spaces pickups
 * out; each placement clears it and a timed coroutine sets it again, while a chain of iTween
 * callbacks plays a first-run tutorial.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using com.shephertz.app42.paas.sdk.csharp;
using com.shephertz.app42.paas.sdk.csharp.gamescore;
using Facebook;
using UnityEngine;

/// <summary>
/// Awake stores the instance in the static looptrackCs, so if several instances exist, the last one
/// awakened is the one held there.
/// </summary>
public class LoopTrackCs : MonoBehaviour
{
    /// <summary>
    /// One set of track pieces. themes needs at least twelve objects because restOfThemes indexes 0
    /// to 11. boosterPlaces must cover every theme index in use because powerUpCheck and Update
    /// read boosterPlaces[randomTheme].
    /// </summary>
    [Serializable]
    public class Tracks
    {
        public GameObject[] themes;
        public Transform[] boosterPlaces;
        public Transform[] keyPlaces;
    }
    /// <summary>
    /// Start replaces this with the transform of the instantiated character, so an inspector value
    /// is not kept.
    /// </summary>
    public Transform Player;
    public static LoopTrackCs looptrackCs;
    public ParticleEmitter waterDrops;
    public GUITexture startgme;
    /// <summary>
    /// obstac and coinset are hidden in Start and shown again when a run starts.
    /// </summary>
    public GameObject obstac;
    public GameObject coinset;
    public GameObject train;
    public GameObject trainstartpoint;
    public GameObject trainendpoint;
    public static bool fortrain;
    private float boosterplacedpos;
    /// <summary>
    /// Start looks up playerPos2, playerStartPos and playermenustartposs by object name, overriding
    /// inspector values. The menu position is used at spawn and playerStartPos when a run starts.
    /// </summary>
    public Transform playerPos2;
    public Transform playerStartPos;
    public Transform playermenustartposs;
    private GameObject playerObj;
    

    public static Transform Aj;

    /// <summary>
    /// Tutorial overlays. Start sizes each to a square a quarter of the screen width on a side (a
    /// 1080 pixel wide screen gives 270 by 270), and the moveComplete chain animates them in turn.
    /// </summary>
    public GUITexture help1;
    public GUITexture help2;
    public GUITexture help3;
    public GUITexture help4;

    /// <summary>
    /// Found by name in Start and hidden immediately.
    /// </summary>
    public static GameObject forglass;

    /// <summary>
    /// Counts finished tutorial steps; moveComplete2 raises it and uses the new value to choose the
    /// next overlay. Because it is static, its value is shared by all instances.
    /// </summary>
    public static int h1Count = 0;
    /// <summary>
    /// These two flags form the leapfrog state in Update. With both false, Update waits for the
    /// player to near group tnum0. After that step both are true and it waits for group tnum1;
    /// after that step both are false again.
    /// </summary>
    private bool reachedGroup0 = false;
    private bool awaitingGroup1 = false;
    private bool bool3 = false;
    private bool track3Bool = false;
    private bool track4Bool = false;
    public Tracks track1;
    public Tracks track2;

    /// <summary>
    /// Indices into TrackGroup2. Update resets them to 0 and 1 and never swaps them, so the two
    /// stage flags track which group is next.
    /// </summary>
    private int tnum0 = 0;

    /// <summary>
    /// How close PlayerXpos must come to a group's z before the other group is moved ahead: 10
    /// until a run starts, then 300.
    /// </summary>
    private float limitToCreatTrack = 10f;
    /// <summary>
    /// Spacing along z between the two groups. The fixed run-start positions 1401.145 and 1835.129
    /// are 433.984 apart, close to this value.
    /// </summary>
    private float groupLength = 434f;
    /// <summary>
    /// Gate for every pickup placement. Each placement clears it and starts a coroutine that sets
    /// it again: 5 s for callbackmagnet, 100 s for callbackKey. Placements happen only while it is
    /// true, so at most one of those timers is pending at a time.
    /// </summary>
    private bool canPlacePowerUp = true;
    public GameObject[] ObstacleSet;
    /// <summary>
    /// Lane x positions. Start overwrites them with 10, 0 and -10, and ResetObstacles picks one of
    /// the three for each child.
    /// </summary>
    public int[] coinPos;
    public GameObject[] coinSet;
    public GameObject booster;
    public GameObject magnet;
    public GameObject Key;
    public GameObject bonus;
    public GameObject coinsdouble;
    public GameObject magicbox;
    /// <summary>
    /// Indexed by randompowers, so it needs at least three entries once randompowers is 2.
    /// </summary>
    public GameObject[] powerups;
    /// <summary>
    /// Set to 0 when a run starts and to 2 by every forpowerrandom tick.
    /// </summary>
    private int randompowers = 0;
    private int RandomPlace = 0;

    private int RandomTrackChangeCount = 0;
    private int TempIncNumb = 0;
    private int TempIncNumb2 = 0;

    /// <summary>
    /// Player z minus 150, refreshed each Update; all leapfrog and pickup-fallback triggers compare
    /// against it.
    /// </summary>
    public float PlayerXpos;
    /// <summary>
    /// Theme index applied by restOfThemes. Values 0 to 11 select an object; any other value
    /// changes nothing.
    /// </summary>
    private int randomTheme = 0;
    /// <summary>
    /// Both stay 0 in this class, so the roll in Update, Random.Range(0, 0), returns 0.
    /// </summary>
    private int MaxRandomRange = 0;
    private int MinRandomRange = 0;
    /// <summary>
    /// The roll from the previous first-stage step, taken before the distance bands override it; it
    /// keeps the same value from being picked twice in a row.
    /// </summary>
    private int lastTheme = 0;

    private string ChartoLoad = string.Empty;
    /// <summary>
    /// Values RandNoRepeat will not return; this class never adds to it, so it stays empty here.
    /// </summary>
    private List<int> usedValues = new List<int>();

    public static bool isStart = true;
    /// <summary>
    /// These counters start at 1 in Start. powerUpCheck counts rolls of each kind with them, so
    /// only every third such roll places that pickup.
    /// </summary>
    private int keyscount = 0;
    private int magnetcount = 0;
    private int doblecoincount = 0;
    /// <summary>
    /// Set by buttonclick when the start texture is tapped; the next Update consumes it to reset
    /// the run.
    /// </summary>
    public static bool playermainposs;
    public float lenght = 0;
    public float lenght2 = 0;

    public static GameObject boosterr;
    public GameObject bostertimerrr;
    /// <summary>
    /// While true, ResetObstacles acts once and then clears it; Start and each leapfrog step set it
    /// again.
    /// </summary>
    private bool once;

    /// <summary>
    /// Publishes this instance through the static looptrackCs; Unity runs Awake before any Start,
    /// so other scripts can use it in their own Start.
    /// </summary>
    void Awake()
    {
        LoopTrackCs.looptrackCs = this;
    }
    /// <summary>
    /// Prepares the scene before the run. Player must exist before its position is set from
    /// playermenustartposs, and randomTheme must be set before restOfThemes reads it.
    /// </summary>
    void Start()
    {
        // Counters start at 1, so the third roll of each kind in powerUpCheck is the first to
        // place a pickup.
        this.keyscount = 1;
        this.magnetcount = 1;
        this.doblecoincount = 1;
        // Begins the forpowerrandom and forpowrs cycle that keeps setting randompowers.
        StartCoroutine("forpowerrandom");
        LoopTrackCs.forglass = GameObject.Find("forglass");
        LoopTrackCs.forglass.SetActive(false);
        this.obstac.gameObject.SetActive(false);
        this.coinset.gameObject.SetActive(false);

        gameConfigs.mee.runActions(LoadXML.INGAME_page, 1);
        // Overrides any inspector values for the three lanes.
        this.coinPos = new int[] { 10, 0, -10 };
        // Square help overlays, each a quarter of the screen width on a side.
        this.help1.pixelInset = new Rect(0f, 0f, Screen.width / 4f, Screen.width / 4f);
        this.help2.pixelInset = new Rect(0f, 0f, Screen.width / 4, Screen.width / 4f);
        this.help3.pixelInset = new Rect(0f, 0f, Screen.width / 4, Screen.width / 4f);
        this.help4.pixelInset = new Rect(0f, 0f, Screen.width / 4f, Screen.width / 4f);
        this.ChartoLoad = Menu_Vallavex.charSelected;

        // A null or empty character selection falls back to the Player1 resource.
        if (ChartoLoad == null || ChartoLoad == string.Empty)
        {
            ChartoLoad = "Player1";
        }

        // Loads the prefab by resource name and spawns a copy. If the resource is missing or is
        // not a GameObject, playerObj is null and the next line fails.
        playerObj = UnityEngine.Object.Instantiate(Resources.Load(ChartoLoad)) as GameObject;
        this.Player = playerObj.transform;
        // Instantiate names the copy with a (Clone) suffix; this sets the name back to Player.
        this.Player.gameObject.name = "Player";
        Aj = GameObject.Find("AJ").transform;
        // Reads TrackGroup2[1], so both group slots must be assigned before Start runs.
        print("Player" + this.TrackGroup2[this.tnum1].transform.position.z);
        this.bool3 = true;
        this.playerPos2 = GameObject.Find("PlayerPos2").transform;
        this.playerStartPos = GameObject.Find("PlayerStartPos").transform;
        this.playermenustartposs = GameObject.Find("PlayermenuStartPos").transform;
        // The character waits at the menu position until the run starts.
        this.Player.position = this.playermenustartposs.position;
        once = true;

        // Integer Random.Range excludes its upper bound, so this gives 3 or 4, and the theme roll
        // on the next line always gives 5.
        this.RandomTrackChangeCount = UnityEngine.Random.Range(3, 5);
        this.randomTheme = UnityEngine.Random.Range(5, 6);
        // Both track sets show theme 5 until the run starts or a leapfrog step changes them.
        this.restOfThemes(this.track2.themes);
        this.restOfThemes(this.track1.themes);
    }

    /// <summary>
    /// Second half of a help1 cycle and the onComplete of the upward help1 move. It snaps help1
    /// back to y 0.5 in 0.1 s, hides it at once, and then returns control to moveComplete2.
    /// </summary>
    private void moveComplete()
    {
        iTween.MoveTo(this.help1.gameObject,
            iTween.Hash(new object[] { 
            "y",0.5,
            "time", 0.1, 
            "delay", 0, 
            "onComplete", "moveComplete2", 
            "onCompleteTarget", base.gameObject }));
        iTween.FadeTo(this.help1.gameObject,
           iTween.Hash(new object[] {
            "alpha",0,
            "time", 0, 
            "delay", 0, 
            "easetype", "easeincubic" }));
    }
    /// <summary>
    /// Dispatcher for the tutorial: each call counts one finished step and starts the next
    /// animation, whose completion leads back here. Traced from the first help1 move in Update:
    /// counts 1 and 2 replay help1, 3 and 4 slide help2, 5 slides help3 and 6 slides help4. At
    /// count 7 no branch matches, so the chain stops.
    /// </summary>
    private void moveComplete2()
    {
        LoopTrackCs.h1Count++;
        print("h1Count" + LoopTrackCs.h1Count);
        // If the runner has stopped, no further animation starts and the chain ends, though the
        // count has already been raised.
        if (!PlyerMStright.playerStraight.StopRun)
        {
            // help1 is shown at once and moved up over 0.7 s; moveComplete then brings it back
            // here.
            if (LoopTrackCs.h1Count < 3)
            {
                iTween.FadeTo(this.help1.gameObject,
                   iTween.Hash(new object[] {
            "alpha",1,
            "time", 0,
            "delay", 0,
            "easetype", "easeincubic" }));
                iTween.MoveTo(
                this.help1.gameObject,
                iTween.Hash(
                new object[] { 
            "y",0.65,
            "time", 0.7, 
            "delay", 0, 
            "onComplete", "moveComplete", 
            "onCompleteTarget", base.gameObject 
            }));
            }
            else if (LoopTrackCs.h1Count >= 3 && LoopTrackCs.h1Count < 5)
            {
                // help2 fades in over 0.1 s and slides to x 0 over 1 s; moveComplete3 then resets
                // it.
                iTween.FadeTo(this.help2.gameObject,
                   iTween.Hash(new object[] {
            "alpha",1,
            "time", 0.1,
            "delay", 0,
            "easetype", "easeincubic" }));
                iTween.MoveTo(this.help2.gameObject,
                    iTween.Hash(new object[] { 
            "x",0, 
            "time", 1, 
            "delay", 0, 
            "onComplete", "moveComplete3", 
            "onCompleteTarget", base.gameObject }));
            }
            else if (LoopTrackCs.h1Count >= 5 && LoopTrackCs.h1Count < 6)
            {
                // Only count 5 reaches this branch, so help3 plays once.
                iTween.FadeTo(this.help3.gameObject,
                   iTween.Hash(new object[] {
            "alpha",1,
            "time", 0.1,
            "delay", 0,
            "easetype", "easeincubic" }));
                iTween.MoveTo(this.help3.gameObject,
                    iTween.Hash(new object[] { 
            "x",0.6, 
            "time", 1, 
            "delay", 0, 
            "onComplete", "moveComplete4", 
            "onCompleteTarget", base.gameObject }));
            }
            else if (LoopTrackCs.h1Count >= 6 && LoopTrackCs.h1Count < 7)
            {
                // Count 6 shows help4; its completion, moveComplete5, marks the tutorial as seen.
                iTween.FadeTo(this.help4.gameObject,
                   iTween.Hash(new object[] {
            "alpha",1,
            "time", 0.1,
            "delay", 0,
            "easetype", "easeincubic" }));
                iTween.MoveTo(this.help4.gameObject,
                    iTween.Hash(new object[] { 
            "x",0.6, 
            "time", 1, 
            "delay", 0, 
            "onComplete", "moveComplete5", 
            "onCompleteTarget", base.gameObject }));
            }
        }
    }
    /// <summary>
    /// Hides help2 at once and parks it at x 0.2 before returning to moveComplete2.
    /// </summary>
    private void moveComplete3()
    {
        iTween.FadeTo(this.help2.gameObject,
                   iTween.Hash(new object[] {
            "alpha",0,
            "time",0,
            "delay",0,
            "easetype", "easeincubic" }));
        iTween.MoveTo(this.help2.gameObject,
            iTween.Hash(new object[] { 
            "x",0.2, 
            "time", 0.1, 
            "delay", 0, 
            "onComplete", "moveComplete2", 
            "onCompleteTarget", base.gameObject }));
    }
    /// <summary>
    /// Same reset as moveComplete3, applied to help3.
    /// </summary>
    private void moveComplete4()
    {
        print("Left");
        iTween.FadeTo(this.help3.gameObject,
                   iTween.Hash(new object[] {
            "alpha",0,
            "time",0,
            "delay",0,
            "easetype", "easeincubic" }));
        iTween.MoveTo(this.help3.gameObject,
            iTween.Hash(new object[] { 
            "x",0.2, 
            "time", 0.1, 
            "delay", 0, 
            "onComplete", "moveComplete2", 
            "onCompleteTarget", base.gameObject }));
    }
    /// <summary>
    /// Last tutorial step. Storing the IsAppStart key makes Update skip the tutorial on later
    /// entries, because it starts the tutorial only while the key is absent. help4 is then hidden,
    /// and the final return to moveComplete2 finds count 7 and ends the chain.
    /// </summary>
    private void moveComplete5()
    {
        print("Right");
        PlayerPrefs.SetString(GameEnums.IsAppStart, "true");
        iTween.FadeTo(this.help4.gameObject,
                   iTween.Hash(new object[] {
            "alpha",0,
            "time",0,
            "delay",0,
            "easetype", "easeincubic" }));
        iTween.MoveTo(this.help4.gameObject,
            iTween.Hash(new object[] { 
            "x",0.5, 
            "time", 0.1, 
            "delay", 0, 
            "onComplete", "moveComplete2", 
            "onCompleteTarget", base.gameObject }));
    }

    /// <summary>
    /// Returns a random int in [num1, num2) that is not in usedValues, rerolling until one fits.
    /// The range must contain at least one value absent from usedValues, or the loop never ends.
    /// When num1 equals num2, Random.Range returns num1.
    /// </summary>
    private int RandNoRepeat(int num1, int num2)
    {
        int newR = UnityEngine.Random.Range(num1, num2);
        while (usedValues.Contains(newR))
        {
            newR = UnityEngine.Random.Range(num1, num2);
        }
        return newR;
    }

    /// <summary>
    /// Five seconds after starting, sets randompowers. Range(0, 2) gives 0 or 1, and the check
    /// below turns both into 2, so the result is always 2. It then hands over to forpowrs, which
    /// restarts it after 10 s, so the value is rewritten every 15 s.
    /// </summary>
    private IEnumerator forpowerrandom()
    {
        yield return new WaitForSeconds(5f);
        randompowers = UnityEngine.Random.Range(0, 2);
        if (randompowers <= 1)
        {
            randompowers = 2;
        }
        // Stopping by name ends every coroutine started under this name on this component,
        // including the one running this line.
        StopCoroutine("forpowerrandom");
        StartCoroutine("forpowrs");
    }
    private IEnumerator forpowrs()
    {
        yield return new WaitForSeconds(10f);
        // Starts the next forpowerrandom before stopping itself by name, so the cycle continues.
        StartCoroutine("forpowerrandom");
        StopCoroutine("forpowrs");
    }
    /// <summary>
    /// Sends the train back to trainstartpoint's x over 0.1 s; only the x coordinate is tweened.
    /// </summary>
    private void trainreset()
    {
        print("fff");
        iTween.MoveTo(
            this.train.gameObject,
            iTween.Hash(new object[] { 
            "x",trainstartpoint.transform.position.x, 
            "time", 0.1f, 
            "delay", 0, 
            "easetype", "linear" }));
    }

    /// <summary>
    /// The two leapfrogging track groups. When the player nears one of them, Update moves the other
    /// one groupLength beyond it.
    /// </summary>
    public GameObject[] TrackGroup2 = new GameObject[2];
    

    private int tnum1 = 1;



    private int buildDistance = 100;
    private float Speed = 0.5f;



    /// <summary>
    /// Count of theme objects; a first-stage roll above totalTracks - 1, that is 11, is pulled back
    /// by 2.
    /// </summary>
    private int totalTracks = 12;

    private GUIStyle myStyle = new GUIStyle();

    /// <summary>
    /// Per-frame driver, in this order: tutorial start, run reset, input, pickup spin, PlayerXpos
    /// refresh, forced bonus or fly theme, then the two leapfrog stages. The click is read after
    /// the reset block, so a start tap takes effect on the following frame.
    /// </summary>
    void Update()
    {
        // frommenu is cleared after use, so the tutorial check runs once per entry from the menu.
        if (Menu_Vallavex.frommenu)
        {
             // Starts the tutorial only if moveComplete5 has never stored the key. help1 fades in
             // after 0.5 s and rises to y 0.65 starting after 1 s; moveComplete then continues the
             // chain.
             if (!PlayerPrefs.HasKey(GameEnums.IsAppStart))
             {
                 print("isappStart");

                     iTween.FadeTo(this.help1.gameObject,
                        iTween.Hash(new object[] {
                 "alpha",1,
                 "time", 0.5,
                 "delay", 0.5,
                 "easetype", "easeincubic" }));
                     iTween.MoveTo(
                     this.help1.gameObject,
                     iTween.Hash(
                     new object[] { 
                 "y",0.65,
                 "time", 0.7, 
                 "delay", 1, 
                 "onComplete", "moveComplete", 
                 "onCompleteTarget", base.gameObject 
                 }));
             }

            Menu_Vallavex.frommenu = false;
        }

        // Run start: shows obstacles and coins, shows theme 0 on both sets, resets the generator
        // state and places both groups at fixed z values.
        if (playermainposs)
        {
            
           
            this.obstac.gameObject.SetActive(true);
            this.coinset.gameObject.SetActive(true);

            Gui_PlayArea.pausyposs = -1020;
            iTween.FadeTo(Gui_PlayArea.distance_Patch.gameObject, iTween.Hash(new object[] { "alpha", 1, "time", 0.5, "delay", 0.01, "easetype", "easeInOutQuint" }));
            // Random.Range(0, 0) returns 0, so both sets show theme 0.
            this.randomTheme = UnityEngine.Random.Range(0, 0);
            this.restOfThemes(this.track2.themes);
            this.restOfThemes(this.track1.themes);
            
            // Returns the leapfrog, theme and power state to fixed values, so every run starts
            // from the same configuration.
            this.randomTheme = 0;
            this.randompowers = 0;
            this.RandomPlace = 0;
            this.TempIncNumb = 0;
            this.TempIncNumb2 = 0;
            this.randomTheme = 0;
            this.MaxRandomRange = 0;
            this.MinRandomRange = 0;
            this.lastTheme = 0;
            reachedGroup0 = false;
            awaitingGroup1 = false;
            bool3 = false;
            track3Bool = false;
            track4Bool = false;
            tnum0 = 0;
            tnum1 = 1;
            buildDistance = 100;
            Speed = 0.5f;
            // After this, the next group moves when the player is within 300 units of the current
            // one rather than 10.
            limitToCreatTrack = 300f;
            groupLength = 434f;

            // Group 1 goes to z 1401.145 with group 0's x and y. Group 0 then goes to z 1835.129
            // with group 1's new x and y, which are group 0's own, so neither group's x or y
            // changes. Group 0 ends up 433.984 ahead, and since reachedGroup0 is false it is the
            // first trigger.
            this.TrackGroup2[this.tnum1].transform.position = new Vector3(this.TrackGroup2[this.tnum0].transform.position.x, this.TrackGroup2[this.tnum0].transform.position.y, 1401.145f);
            this.TrackGroup2[this.tnum0].transform.position = new Vector3(this.TrackGroup2[this.tnum1].transform.position.x, this.TrackGroup2[this.tnum1].transform.position.y, 1835.129f);
            this.Player.position = playerStartPos.position;
            playermainposs = false;
        }
        if (Input.GetMouseButtonDown(0))
        {
     
                this.buttonclick(Input.mousePosition);

        }
        // Pickups spin at 100 degrees per second regardless of frame rate.
        magnet.transform.Rotate(0, 0, 100 * Time.deltaTime);
        Key.transform.Rotate(100 * Time.deltaTime, 0, 0);
        magicbox.transform.Rotate(0, 0, 100 * Time.deltaTime);
        coinsdouble.transform.Rotate(0, 0, 100 * Time.deltaTime);
        this.PlayerXpos = this.Player.transform.position.z - 150f;
        // A bonus or fly request switches both sets at once to theme 10 or 11 and is then cleared.
        if (PlyerMStright.forbonus)
        {
           
                randomTheme = 10;

                this.restOfThemes(this.track2.themes);
                this.restOfThemes(this.track1.themes);
            
            PlyerMStright.forbonus = false;
        }
        if (PlyerMStright.forfly)
        {
           
                randomTheme = 11;

                this.restOfThemes(this.track2.themes);
                this.restOfThemes(this.track1.themes);
            PlyerMStright.forfly = false;
        }
        // First leapfrog stage. When PlayerXpos comes within limitToCreatTrack of group tnum0,
        // group tnum1 moves groupLength beyond it. With group 0 at 1835.129 and a limit of 300,
        // this fires once the player's z reaches 1685.129 and puts group 1 at 2269.129.
        if (!reachedGroup0)
        {
            if (this.PlayerXpos >= this.TrackGroup2[tnum0].transform.position.z - limitToCreatTrack)
            {
                TrackGroup2[tnum1].transform.position = new Vector3(TrackGroup2[tnum0].transform.position.x, TrackGroup2[tnum0].transform.position.y, TrackGroup2[tnum0].transform.position.z + groupLength);

               
                // Hands over to the second stage. That stage can fire in the same frame only if
                // PlayerXpos is already at least 134 past group tnum0's z, since 434 minus 300 is
                // 134.
                this.reachedGroup0 = true;
                this.awaitingGroup1 = true;
                // Lets the next ResetObstacles call act again.
                once = true;
                    // Once the game has started, each group step speeds the run up: velocity rises
                    // by 3 while below 100 and by 1 after that. Animation speed rises by 0.01 each
                    // time, and the GUI audio pitch is set to 1.05 rather than raised.
                    if (PlyerMStright.playerStraight)
                    {
                        if (SmoothFollowCs.gamestrat)
                        {

                            if (PlyerMStright.playerStraight.PlayerVelocity < 100)
                            {
                                PlyerMStright.playerStraight.PlayerVelocity += 3f;
                                PlyerMStright.playerStraight.anim.speed += 0.01f;
                                GameObject.Find("GUI").GetComponent<AudioSource>().pitch = 1.05f;
                            }
                            else
                            {
                                print("working fine");
                                PlyerMStright.playerStraight.PlayerVelocity++;

                                PlyerMStright.playerStraight.anim.speed += 0.01f;

                                GameObject.Find("GUI").GetComponent<AudioSource>().pitch = 1.05f;
                            }
                        }
                    }
                this.TempIncNumb++;
                // A new theme is rolled only while no booster or bonus is active. Otherwise
                // randomTheme keeps its value, for example 10 or 11, and the new group shows the
                // same theme.
                if (!PlyerMStright.boosteractive && !PlyerMStright.bonusactive)
                {
                    randomTheme = UnityEngine.Random.Range(MinRandomRange, MaxRandomRange);
                    // With both range ends at 0 the roll is always 0. If the previous roll was 0,
                    // it becomes 1, so successive steps alternate 1, 0, 1.
                    if (randomTheme == lastTheme)
                    {
                        randomTheme++;
                    }
                    else if (randomTheme > totalTracks - 1)
                    {
                        randomTheme -= 2;
                    }
                    lastTheme = randomTheme;
                    // Once started, distance bands set the theme: above 2000 only 0, above 3000 0
                    // to 1, above 4000 0 to 2, above 5000 0 to 3. The bounds are strict, so at
                    // exactly 2000, 3000, 4000 or 5000, and below 2000, the roll above stands.
                    // Before the game starts, the theme is always 5.
                    if (SmoothFollowCs.gamestrat)
                    {
                        if (PlayerXpos > 2000f && PlayerXpos < 3000f)
                        {
                            randomTheme = UnityEngine.Random.Range(0, 1);
                        }
                        if (PlayerXpos > 3000f && PlayerXpos < 4000f)
                        {
                            randomTheme = UnityEngine.Random.Range(0, 2);
                        }
                        if (PlayerXpos > 4000f && PlayerXpos < 5000f)
                        {
                            randomTheme = UnityEngine.Random.Range(0, 3);
                        }
                        if (PlayerXpos > 5000f)
                        {
                            randomTheme = UnityEngine.Random.Range(0, 4);
                        }
                    }
                    else
                    {
                        randomTheme = UnityEngine.Random.Range(5, 6);
                    }

                }
                // Only track2 receives the new theme at this stage; track1 is updated at the
                // second stage with whatever randomTheme holds then.
                this.restOfThemes(this.track2.themes);
                this.TempIncNumb = 0;

                // powerUpCheck reads boosterPlaces[randomTheme], so it must run after the theme is
                // chosen.
                this.powerUpCheck();
            }
        }
        // Second leapfrog stage, mirroring the first: group tnum0 moves groupLength beyond group
        // tnum1, and both stage flags return to false.
        if (this.awaitingGroup1)
        {
            if (this.PlayerXpos >= this.TrackGroup2[tnum1].transform.position.z - limitToCreatTrack)
            {
                TrackGroup2[tnum0].transform.position = new Vector3(TrackGroup2[tnum1].transform.position.x, TrackGroup2[tnum1].transform.position.y,  TrackGroup2[tnum1].transform.position.z + groupLength);
        
                awaitingGroup1 = false;
                this.reachedGroup0 = false;
                print(TrackGroup2[tnum1]+ "number");
               
                once = true;
                    // Same speed-up as the first stage, except that the +3 step lasts while
                    // velocity is below 200.
                    if (PlyerMStright.playerStraight)
                    {
                        if (SmoothFollowCs.gamestrat)
                        {

                            if (PlyerMStright.playerStraight.PlayerVelocity < 200)
                            {
                                PlyerMStright.playerStraight.PlayerVelocity += 3f;
                                PlyerMStright.playerStraight.anim.speed += 0.01f;
                                GameObject.Find("GUI").GetComponent<AudioSource>().pitch = 1.05f;
                            }
                            else
                            {
                                print("working fine");
                                PlyerMStright.playerStraight.PlayerVelocity++;

                                PlyerMStright.playerStraight.anim.speed += 0.01f;

                                GameObject.Find("GUI").GetComponent<AudioSource>().pitch = 1.05f;
                            }

                        }
                    }
                this.TempIncNumb2++;
                // track1 gets the theme chosen at the first stage, unless a bonus or fly request
                // changed it since.
                this.restOfThemes(this.track1.themes);
                this.TempIncNumb2 = 0;
                
                // If powerUpCheck placed something, canPlacePowerUp is now false and both
                // fallbacks below are skipped.
                this.powerUpCheck();
                // Fallback: once the player has passed powerups[randompowers], that object moves
                // to track2's booster place for the current theme, unless a bonus or booster is
                // active.
                if (PlayerXpos > powerups[randompowers].transform.position.z && canPlacePowerUp)
                {
                    if (!PlyerMStright.bonusactive && !PlyerMStright.boosteractive)
                    {
                        canPlacePowerUp = false;
                        powerups[randompowers].transform.position = (track2.boosterPlaces[randomTheme].position);
                        Booster.checkRayCast = true;
                        StartCoroutine("callbackmagnet");

                    }
                }


                // If the player has passed the Key and placement is still allowed, the Key is not
                // moved; placement is only blocked for 100 s through callbackKey.
                if (PlayerXpos > (Key.transform.position.z) && canPlacePowerUp)
                {
                        canPlacePowerUp = false;
                        Booster.checkRayCast = true;
                        StartCoroutine("callbackKey");
                }
            }
        }
    }
    /// <summary>
    /// Hit-tests a tap against the start texture's screen rectangle. On a hit, it flags the run
    /// start for the next Update and sets SmoothFollowCs.gamestrat.
    /// </summary>
    private void buttonclick(Vector2 position)
    {
        if (this.startgme.GetScreenRect().Contains(position))
        {
            print("super");
            playermainposs = true;
            SmoothFollowCs.gamestrat = true;
        }
    }
        
    

    /// <summary>
    /// Tries to place one pickup ahead of the player, only while canPlacePowerUp is true and none
    /// of the bonus, doubled-coin or magnet effects is on. One of the two track sets is chosen at
    /// random. The pickup goes to that set's booster place for the current theme, provided half the
    /// z gap to it is large enough.
    /// </summary>
    private void powerUpCheck()
    {
        if (canPlacePowerUp == true)
        {
            // Half the z distance from the player to each set's booster place. For example, a
            // place at z 1800 with the player at 1500 gives 150: enough for a magnet (over 100)
            // but not for the other pickups (over 150).
            float[] halfGaps = new float[] {
                (this.track2.boosterPlaces[this.randomTheme].position.z - this.Player.transform.position.z) / 2,
                (this.track1.boosterPlaces[this.randomTheme].position.z - this.Player.transform.position.z) / 2 };
            Vector3[] places = new Vector3[] { this.track2.boosterPlaces[this.randomTheme].position, this.track1.boosterPlaces[this.randomTheme].position };
            int group = UnityEngine.Random.Range(0, 2);
            if (!PlyerMStright.bonusEnabled && !PlyerMStright.coinsDoublex && !PlyerMStright.magnetEnabled)
            {
                 // Rolls 0 to 5 and remaps the result. 1, 0 and 3 keep their value only on every
                 // third such roll and otherwise become 7, 4 and 7. 2 always becomes 4, while 4
                 // and 5 stay. 3 and 7 place nothing.
                 int power = UnityEngine.Random.Range(0, 6);
                 if (power == 1)
                 {
                     // keyscount trace: it starts at 1. The first two rolls of 1 raise it to 2 and
                     // then 3 and are dropped; the third finds 3, keeps the key and resets the
                     // count to 1.
                     if (this.keyscount == 3)
                     {
                         power = 1;
                         keyscount = 1;
                     }
                     else
                     {
                         this.keyscount++;
                         power = 7;
                     }

                 }
                 if (power == 2)
                 {
                     power = 4;
                 }
                 // Magnet rolls other than every third one become a magic box rather than nothing.
                 if (power == 0)
                 {
                     if (this.magnetcount == 3)
                     {
                         power = 0;
                         magnetcount = 1;
                     }
                     else
                     {
                         this.magnetcount++;
                         power = 4;
                     }
                        
                 }
                 if (power == 3)
                 {
                     if (this.doblecoincount == 3)
                     {
                         power = 3;
                         this.doblecoincount = 1;
                     }
                     else
                     {
                         this.doblecoincount++;
                         power = 7;
                     }
                        
                 }
                 switch (power)
                 {
                     // The magnet needs a half gap over 100 and the others over 150. Each
                     // placement clears canPlacePowerUp and starts the 5 s callbackmagnet timer.
                     case 0:
                         print(halfGaps[group] + " :: magnet :: " + this.canPlacePowerUp);
                         if (halfGaps[group] > 100f && this.canPlacePowerUp)
                         {
                             print("magnet" + this.magnet);
                             this.canPlacePowerUp = false;
                             this.magnet.transform.position = places[group];
                             StartCoroutine("callbackmagnet");
                         }
                         break;
                     case 1:
                         print("keys");
                         if (halfGaps[group] > 150f && this.canPlacePowerUp)
                         {
                             this.canPlacePowerUp = false;
                             this.Key.transform.position = places[group];
                             StartCoroutine("callbackmagnet");
                         }
                         break;
                     case 2:
                         print("booster");
                         if (halfGaps[group] > 150f && this.canPlacePowerUp)
                         {
                             this.canPlacePowerUp = false;
                             StartCoroutine("callbackmagnet");
                         }
                         break;
                     // A doubled-coin roll that survives its count still places nothing.
                     case 3:
                         break;
                     case 4:
                         print(" ***MagicBox ");
                         if (halfGaps[group] > 150f && this.canPlacePowerUp)
                         {
                             this.canPlacePowerUp = false;
                             this.magicbox.transform.position = places[group];
                             StartCoroutine("callbackmagnet");
                         }
                         break;
                     case 5:
                         print("***CoinsDouble ");
                         if (halfGaps[group] > 150f && this.canPlacePowerUp)
                         {
                             this.canPlacePowerUp = false;
                             this.coinsdouble.transform.position = places[group];
                             StartCoroutine("callbackmagnet");
                         }
                         break;
                 }
            }
        }
    }
    /// <summary>
    /// Reopens pickup placement 100 s after the Key fallback in Update.
    /// </summary>
    IEnumerator callbackKey()
    {
        yield return new WaitForSeconds(100f);
        this.canPlacePowerUp = true;
    }
    /// <summary>
    /// Reopens pickup placement 5 s after any other placement.
    /// </summary>
    IEnumerator callbackmagnet()
    {
        yield return new WaitForSeconds(5f);
        this.canPlacePowerUp = true;
    }
    /// <summary>
    /// Makes gm[randomTheme] the only active theme among indices 0 to 11, calling SetActive only
    /// where the state differs. gm needs at least twelve entries, and any other randomTheme falls
    /// through the switch unchanged. The checks use activeInHierarchy, so an object under an
    /// inactive parent is not switched off here and keeps its own active state.
    /// </summary>
    private void restOfThemes(GameObject[] gm)
    {
        switch (this.randomTheme)
        {
            case 0:
                if (!gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(true);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;

            // Each remaining case follows the same pattern, leaving only the object at the case's
            // own index active.
            case 1:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (!gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(true);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;

            case 2:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (!gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(true);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;

            case 3:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (!gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(true);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;

            case 4:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (!gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(true);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;

            case 5:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (!gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(true);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;

            case 6:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (!gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(true);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;

            case 7:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (!gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(true);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;

            case 8:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (!gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(true);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;

            case 9:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (!gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(true);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;
            // Theme 10 is the one Update applies when PlyerMStright.forbonus is set.
            case 10:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (!gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(true);
                }
                if (gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(false);
                }
                return;
            // Theme 11 is the one Update applies when PlyerMStright.forfly is set.
            case 11:
                if (gm[0].activeInHierarchy)
                {
                    gm[0].SetActive(false);
                }
                if (gm[1].activeInHierarchy)
                {
                    gm[1].SetActive(false);
                }
                if (gm[2].activeInHierarchy)
                {
                    gm[2].SetActive(false);
                }
                if (gm[3].activeInHierarchy)
                {
                    gm[3].SetActive(false);
                }
                if (gm[4].activeInHierarchy)
                {
                    gm[4].SetActive(false);
                }
                if (gm[5].activeInHierarchy)
                {
                    gm[5].SetActive(false);
                }
                if (gm[6].activeInHierarchy)
                {
                    gm[6].SetActive(false);
                }
                if (gm[7].activeInHierarchy)
                {
                    gm[7].SetActive(false);
                }
                if (gm[8].activeInHierarchy)
                {
                    gm[8].SetActive(false);
                }
                if (gm[9].activeInHierarchy)
                {
                    gm[9].SetActive(false);
                }
                if (gm[10].activeInHierarchy)
                {
                    gm[10].SetActive(false);
                }
                if (!gm[11].activeInHierarchy)
                {
                    gm[11].SetActive(true);
                }
                return;
        }
    }
    private void ActiveAllChild(Transform gob)
    {
        foreach (Transform gob2 in gob)
        {
        }
    }
    private void DisableAlltrcks()
    {
    }
    /// <summary>
    /// Scatters the children of obsGroup across the three lanes. Each child's x becomes coinPos at
    /// a random index, so a roll of 2 gives -10, while y and z stay. It acts only while once is
    /// true and then clears it, so it works at most once per leapfrog step.
    /// </summary>
    private void ResetObstacles(GameObject obsGroup)
    {
        if (once)
        {
            for (int i = 0; i < obsGroup.transform.GetChildCount(); i++)
            {
                this.RandomPlace = UnityEngine.Random.Range(0, 3);
                int value2 = RandNoRepeat(0, obsGroup.transform.GetChildCount());
                float num2 = UnityEngine.Random.Range(obsGroup.transform.GetChild(i).transform.position.z + 100f, obsGroup.transform.GetChild(i).transform.position.z + 200f);
                obsGroup.transform.GetChild(i).transform.position = new Vector3(this.coinPos[this.RandomPlace], obsGroup.transform.GetChild(i).transform.position.y, obsGroup.transform.GetChild(i).transform.position.z);
            }
        }
        once = false;
    }

}
