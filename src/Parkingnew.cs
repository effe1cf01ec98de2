/*
 * Runs a timed parking stop for the car this component sits on, and the passenger scene that
 * follows it. While the car stays inside a trigger tagged "Parking", Update grows
 * GameManager.Instance.parkingbar and shows it on a fill bar. Once the bar is full, the car is
 * frozen, the driving controls are hidden, controlsoff applies level-specific results and the zone
 * object is switched off. Animations then picks a pickup, drop-off or finish step from
 * i_CurrentLevel and GameManager.Instance.count, and schedules either startfading or the result
 * dialog through wait. fadeOut darkens fadeImg, hides that step's passengers and calls controlson,
 * which restores the controls and calls endingpart to activate the next stop, advance count by one
 * and unfreeze the car; fadeIn then clears the overlay.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Must sit on an object that also carries a Rigidbody and an RCC_CarControllerV3, because Update
/// and endingpart fetch both with GetComponent. The inspector arrays must be long enough for the
/// indices the current level touches.
/// </summary>
public class Parkingnew : MonoBehaviour
{
    /// <summary>
    /// Alpha that fadeOut writes to fadeImg. It starts at 0 and rises by 0.4 per step. It keeps its
    /// value between coroutines, and fadeIn is where it is set back to 0.
    /// </summary>
    public float tranparancy = 0f;
    /// <summary>
    /// Alpha that fadeIn writes to fadeImg. It starts at 1 and drops by 0.4 per step.
    /// </summary>
    public float tranparancy1 = 1f;
    /// <summary>
    /// Fill rate of the parking bar per second of game time: 0.3 fills it from 0 to 1 in about 1 /
    /// 0.3 ≈ 3.33 s of continuous parking.
    /// </summary>
    float speed = 0.3f;
    /// <summary>
    /// UI Image whose alpha the two fade coroutines step. fadeOut activates it and fadeIn
    /// deactivates it at the end.
    /// </summary>
    public GameObject fadeImg;
    /// <summary>
    /// Holds the Image whose fillAmount mirrors GameManager.Instance.parkingbar.
    /// </summary>
    public GameObject fillingbar;
    /// <summary>
    /// Container shown while the bar fills and hidden again on exit or on completion.
    /// </summary>
    public GameObject bar;

    /// <summary>
    /// Indices 0 to 4 are hidden and restored by scale, 5 and 6 by SetActive, and 9 and 10 are
    /// activated in controlson. controlson reads control[10], so the array needs at least 11
    /// entries.
    /// </summary>
    public GameObject[] control;
    /// <summary>
    /// Characters switched on and off per level and step. Levels 8 and 9 also move passanger[0]
    /// before showing it.
    /// </summary>
    public GameObject[] passanger;
    /// <summary>
    /// Drop objects shown by endingpart and hidden again by Animations. Some elements must carry a
    /// tk2dSprite (drops[2] in levels 13 and 16) or a tk2dClippedSprite (drops[6] in level 16).
    /// </summary>
    public GameObject[] drops;
    /// <summary>
    /// Cutscene cameras. Animations activates one per pickup; this class never deactivates them.
    /// </summary>
    public GameObject[] cam;
    /// <summary>
    /// Stop markers activated by endingpart and, in some controlsoff branches, switched off or on.
    /// </summary>
    public GameObject[] stops;

    /// <summary>
    /// Set on every physics step the car spends in a Parking trigger. Cleared on exit and when the
    /// bar completes.
    /// </summary>
    bool parking;
    /// <summary>
    /// Latch set when a stop completes and cleared by endingpart. While it is true, Update cannot
    /// complete another stop.
    /// </summary>
    bool first;

    /// <summary>
    /// The Parking trigger last reported by OnTriggerStay. Update deactivates it when the stop
    /// completes.
    /// </summary>
    public GameObject obj;
    /// <summary>
    /// Starts outside any zone with the latch open, so the first full bar can complete a stop.
    /// </summary>
    void Start()
    {
        parking = false;
        first = false;
    }

    /// <summary>
    /// Runs every frame. It fills the bar while the car is in a zone and, on the first frame the
    /// bar reads full, freezes the car and starts the stop.
    /// </summary>
    void Update()
    {
        // This block repeats every frame the car is parked, so controls 5 and 6 and the pause
        // button stay held down for the whole fill rather than being hidden once.
        if (parking == true)
        {
            bar.SetActive(true);
            control[5].SetActive(false);
            control[6].SetActive(false);
            // GameObject.Find searches only active objects, so a "PauseBtn" with a tk2dButton must
            // be active in the scene or this line throws. Disabling the button keeps pausing off
            // during the fill.
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
            // The compound assignment adds speed * Time.deltaTime to the shared
            // GameManager.Instance.parkingbar and assigns the new total to fillAmount. At 60
            // frames per second each frame adds about 0.3 × 0.0167 ≈ 0.005, and the total passes 1
            // after roughly 3.34 s.
            fillingbar.GetComponent<Image>().fillAmount = GameManager.Instance.parkingbar += speed * Time.deltaTime;
        }
        // Image clamps fillAmount to the 0 to 1 range, so once parkingbar passes 1 the value read
        // back is exactly 1 and the equality holds. first then stays true until endingpart clears
        // it, which keeps this block from running again during the passenger scene.
        if (bar.activeSelf && parking && fillingbar.GetComponent<Image>().fillAmount == 1 && !first)
        {
            UnityEngine.Debug.Log(fillingbar.GetComponent<Image>().fillAmount);
            // Freezes the car and takes input away before the boarding scene. endingpart gives
            // both back.
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<RCC_CarControllerV3>().canControl = false;
            // Clearing parking stops the filling above on the next frame. Switching off the zone
            // object at the end of this block keeps OnTriggerStay from setting parking again.
            parking = false;
            first = true;
            // control[6] comes back as soon as the stop completes, while control[5] stays hidden
            // until controlson.
            control[6].SetActive(true);
            // Controls 0 to 4 are hidden by scaling them to zero rather than deactivating them.
            // controlson scales 0 and 1 back to one, and 2 to 4 according to
            // GameManager.Instance.i.
            control[0].transform.localScale = Vector3.zero;
            control[1].transform.localScale = Vector3.zero;
            control[2].transform.localScale = Vector3.zero;
            control[3].transform.localScale = Vector3.zero;
            control[4].transform.localScale = Vector3.zero;
            // Resets the shared progress so the next zone starts from an empty bar.
            GameManager.Instance.parkingbar = 0;
            fillingbar.GetComponent<Image>().fillAmount = 0;
            bar.SetActive(false);
            // controlsoff can Destroy this component, but Unity defers Destroy until after the
            // current frame's updates, so the next line still runs.
            controlsoff();
            // An inactive object takes no part in physics, so the car gets no more Stay callbacks
            // from this zone and the bar does not start again.
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Unity calls this on every physics step for each collider the car keeps overlapping in a
    /// trigger contact. Only colliders tagged "Parking" count, and each call re-asserts parking, so
    /// the bar keeps filling as long as the car remains in the zone.
    /// </summary>
    public void OnTriggerStay(Collider col)
    {
        if (col.tag == "Parking")
        {
            parking = true;
            // If the car overlaps two Parking zones at once, obj becomes whichever one reported
            // last in that step, and that is the one Update switches off.
            obj = col.gameObject;
        }
    }
    /// <summary>
    /// Leaving the zone before the bar fills throws the progress away: parkingbar and the fill
    /// image go back to 0. For example, leaving after 2 s (0.6 of the bar) and coming back means
    /// another full ≈3.33 s of waiting.
    /// </summary>
    public void OnTriggerExit(Collider col)
    {
        if (col.tag == "Parking")
        {
            // Restores what Update held down during the fill: controls 5 and 6, the pause button
            // and the bar.
            control[5].SetActive(true);
            control[6].SetActive(true);
            GameManager.Instance.parkingbar = 0;
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
            fillingbar.GetComponent<Image>().fillAmount = 0;
            bar.SetActive(false);
            parking = false;
        }
    }

    /// <summary>
    /// Applies the result of a completed stop for a few level and count pairs in levels 2, 4, 5, 8
    /// and 9; any other pair falls through to the pause-button lines at the end. Most branches
    /// either activate a new stop, show passanger[0], set firsttimeparking and remove this
    /// component, or finish the level by hiding the driving UI, setting gamewin and calling wait
    /// one second later.
    /// </summary>
    public void controlsoff()
    {
        // In level 2, count is 1 for the first stop and 2 after endingpart has advanced it once.
        if (GameManager.Instance.i_CurrentLevel == 2)
        {
            if (GameManager.Instance.count == 1)
            {
                // Shared flag on GameManager.Instance. This class only ever sets it to true.
                GameManager.Instance.firsttimeparking = true;
                stops[0].SetActive(true);
                stops[1].SetActive(false);
                passanger[0].SetActive(true);
                // Removing this script ends this instance's Update and trigger handling, so later
                // stops on the car no longer fill this bar. The removal takes effect after the
                // current frame, so the pause-button lines below and the rest of Update still run.
                Destroy(gameObject.GetComponent<Parkingnew>());
            }
            else if (GameManager.Instance.count == 2)
            {
                // Finishing branch: besides hiding the stop and scaling controls 0 to 4 to zero,
                // it hides control[5] and also control[6], which Update had just reactivated, so
                // none of the driving UI remains.
                stops[0].SetActive(false);
                control[6].SetActive(false);
                control[5].SetActive(false);
                control[0].transform.localScale = Vector3.zero;
                control[1].transform.localScale = Vector3.zero;
                control[2].transform.localScale = Vector3.zero;
                control[3].transform.localScale = Vector3.zero;
                control[4].transform.localScale = Vector3.zero;
                GameManager.Instance.gamewin = true;
                // wait runs one second later and chooses between the time-over and level-complete
                // dialogs. nameof keeps the string that Invoke needs in step with the method name.
                Invoke(nameof(wait), 1);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 4)
        {
            if (GameManager.Instance.count == 4)
            {
                GameManager.Instance.firsttimeparking = true;
                stops[3].SetActive(true);
                stops[2].SetActive(false);
                passanger[0].SetActive(true);
                Destroy(gameObject.GetComponent<Parkingnew>());
            }
            else if (GameManager.Instance.count == 5)
            {
                stops[1].SetActive(false);
                control[6].SetActive(false);
                control[5].SetActive(false);
                control[0].transform.localScale = Vector3.zero;
                control[1].transform.localScale = Vector3.zero;
                control[2].transform.localScale = Vector3.zero;
                control[3].transform.localScale = Vector3.zero;
                control[4].transform.localScale = Vector3.zero;
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            if (GameManager.Instance.count == 1)
            {
                GameManager.Instance.firsttimeparking = true;
                stops[0].SetActive(true);
                stops[1].SetActive(false);
                passanger[0].SetActive(true);
                Destroy(gameObject.GetComponent<Parkingnew>());
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[0].SetActive(false);
                Destroy(gameObject.GetComponent<Parkingnew>());
                GameManager.Instance.firsttimeparking = true;
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 8)
        {
            if (GameManager.Instance.count == 1)
            {
                GameManager.Instance.firsttimeparking = true;
                stops[4].SetActive(true);
                stops[5].SetActive(false);
                // The position is in the parent's local space. The passenger is placed and turned
                // -150 degrees about Y before it is shown.
                passanger[0].transform.localPosition = new Vector3(-106.25f, 0.9f, -76.45f);
                passanger[0].transform.localRotation = Quaternion.Euler(0, -150, 0);
                passanger[0].SetActive(true);
                Destroy(gameObject.GetComponent<Parkingnew>());
            }
            else if (GameManager.Instance.count == 2)
            {
                GameManager.Instance.firsttimeparking = true;
                stops[1].SetActive(true);
                stops[0].SetActive(false);
                passanger[0].SetActive(true);
                Destroy(gameObject.GetComponent<Parkingnew>());
            }
            else if (GameManager.Instance.count == 3)
            {
                // Counts 2 and 3 in level 8 do the same thing: stops[1] on, stops[0] off,
                // passanger[0] shown and this component removed.
                GameManager.Instance.firsttimeparking = true;
                stops[1].SetActive(true);
                stops[0].SetActive(false);
                passanger[0].SetActive(true);
                Destroy(gameObject.GetComponent<Parkingnew>());
            }
            else if (GameManager.Instance.count == 4)
            {
                // Finishing branch for level 8. Like the level 2 finish, it hides both control[5]
                // and control[6] and shows the dialog through wait after one second.
                GameManager.Instance.firsttimeparking = true;
                stops[0].SetActive(false);
                control[6].SetActive(false);
                control[5].SetActive(false);
                control[0].transform.localScale = Vector3.zero;
                control[1].transform.localScale = Vector3.zero;
                control[2].transform.localScale = Vector3.zero;
                control[3].transform.localScale = Vector3.zero;
                control[4].transform.localScale = Vector3.zero;
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            // Level 9 count 1 swaps passanger[2] out for passanger[3] and moves passanger[0] to a
            // new local spot with no rotation; count 2 finishes the level.
            if (GameManager.Instance.count == 1)
            {
                GameManager.Instance.firsttimeparking = true;
                stops[6].SetActive(true);
                stops[7].SetActive(false);
                passanger[2].SetActive(false);
                passanger[0].transform.localPosition = new Vector3(-131.25f, 0.9f, -3.1f);
                passanger[0].transform.localRotation = Quaternion.Euler(0, 0, 0);
                passanger[0].SetActive(true);
                passanger[3].SetActive(true);
                Destroy(gameObject.GetComponent<Parkingnew>());
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[2].SetActive(false);
                control[6].SetActive(false);
                control[5].SetActive(false);
                control[0].transform.localScale = Vector3.zero;
                control[1].transform.localScale = Vector3.zero;
                control[2].transform.localScale = Vector3.zero;
                control[3].transform.localScale = Vector3.zero;
                control[4].transform.localScale = Vector3.zero;
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);
            }
        }
        // These two lines run after every branch, including levels and counts with no match, so
        // the pause button stays hidden and unclickable until controlson turns both parts back on.
        // Find again needs an active "PauseBtn".
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
    }

    /// <summary>
    /// Gives driving back after a passenger scene: it undoes what Update and controlsoff hid,
    /// switches the timer on, then calls endingpart. fadeOut reaches it directly or, for level 13
    /// with count 3, two seconds later through Invoke.
    /// </summary>
    public void controlson()
    {
        // Clears the global audio pause. Nothing in this class sets it.
        AudioListener.pause = false;
        control[0].transform.localScale = Vector3.one;
        control[1].transform.localScale = Vector3.one;
        // control[10] and control[9] are activated here and never hidden in this class.
        control[10].SetActive(true);
        control[5].SetActive(true);
        // control[6] is rescaled here but not reactivated. It is active after Update's completion
        // block unless a finishing branch of controlsoff hid it.
        control[5].transform.localScale = Vector3.one;
        control[6].transform.localScale = Vector3.one;
        // GameManager.Instance.i picks which extra controls come back: 2 restores control[4], 1
        // restores control[2] and control[3], and any other value leaves all three at zero scale.
        if (GameManager.Instance.i == 2)
        {
            control[4].transform.localScale = Vector3.one;
        }
        else if (GameManager.Instance.i == 1)
        {
            control[2].transform.localScale = Vector3.one;
            control[3].transform.localScale = Vector3.one;
        }
        control[9].SetActive(true);
        // Find searches active objects only, and these lines toggle just the renderers, so
        // TimerText, TimerBg and PauseBtn must stay active or these calls throw.
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
        // Switches the shared timer flag back on. This class does not clear it.
        GameManager.Instance.b_IsTimeEnable = true;
        // endingpart runs last, so count advances only after fadeOut's branch has read the old
        // value.
        endingpart();

    }


    /// <summary>
    /// Moves the route to its next stop once a passenger step is done. For the current level it
    /// activates the next stop (and, on some steps, one or two drop objects), advances
    /// GameManager.Instance.count by exactly one and unfreezes the car. Each level's last branch
    /// leaves count at the value Animations treats as the finish: for level 1 that is 1 → 2 → 3,
    /// and Animations with count 3 sets gamewin.
    /// </summary>
    public void endingpart()
    {
        // Reopens the latch in Update so the next full bar can complete a new stop.
        first = false;
        // The level checks are separate ifs, but none changes i_CurrentLevel, so at most one
        // matches. Within a level the counts are else-if, which matters because each branch sets
        // count to the next value; plain ifs would run every later step in one call. Example,
        // level 1 with count 1: drops[0] and stops[0] appear, count becomes 2, and the count == 2
        // branch waits for the next call.
        if (GameManager.Instance.i_CurrentLevel == 1)
        {
            if (GameManager.Instance.count == 1)
            {
                UnityEngine.Debug.Log("jj");
                drops[0].SetActive(true);
                stops[0].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[1].SetActive(true);
                GameManager.Instance.count = 3;
            }
        }
        // Level 2 uses drops[1] and stops 2 and 3 and ends at count 3, which Animations turns into
        // a win.
        if (GameManager.Instance.i_CurrentLevel == 2)
        {
            if (GameManager.Instance.count == 1)
            {
                drops[1].SetActive(true);
                stops[2].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[3].SetActive(true);
                GameManager.Instance.count = 3;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 3)
        {
            if (GameManager.Instance.count == 1)
            {
                drops[2].SetActive(true);
                stops[4].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[5].SetActive(true);
                GameManager.Instance.count = 3;
            }
        }
        // Level 4 has three steps. Counts 1 and 2 each add a stop and a drop object, count 3 adds
        // only a stop, and count 4 is left for the finish.
        if (GameManager.Instance.i_CurrentLevel == 4)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[6].SetActive(true);
                drops[0].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                drops[3].SetActive(true);
                stops[7].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[8].SetActive(true);
                GameManager.Instance.count = 4;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 5)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[9].SetActive(true);
                drops[1].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[10].SetActive(true);
                drops[0].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[11].SetActive(true);
                GameManager.Instance.count = 4;
            }
        }
        // Level 6 has four steps (stops 12 to 15) and ends at count 5. drops 0, 2 and 4 appear one
        // per step and are cleared together by Animations at count 4.
        if (GameManager.Instance.i_CurrentLevel == 6)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[12].SetActive(true);
                drops[0].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[13].SetActive(true);
                drops[2].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[14].SetActive(true);
                drops[4].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[15].SetActive(true);
                GameManager.Instance.count = 5;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 7)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[16].SetActive(true);
                drops[2].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[17].SetActive(true);
                GameManager.Instance.count = 3;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 8)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[18].SetActive(true);
                drops[3].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[19].SetActive(true);
                GameManager.Instance.count = 3;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 9)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[20].SetActive(true);
                drops[2].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[21].SetActive(true);
                drops[6].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[22].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[23].SetActive(true);
                GameManager.Instance.count = 5;
            }
        }
        // Level 10 shows drops 0 and 1 on its first two steps. Animations clears them one at a
        // time at counts 3 and 4, and count 5 finishes.
        if (GameManager.Instance.i_CurrentLevel == 10)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[24].SetActive(true);
                drops[0].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[25].SetActive(true);
                drops[1].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[26].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[27].SetActive(true);
                GameManager.Instance.count = 5;
            }
        }
        // Level 11 runs five steps (stops 28 to 32) and ends at count 6.
        if (GameManager.Instance.i_CurrentLevel == 11)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[28].SetActive(true);
                drops[1].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[29].SetActive(true);
                drops[5].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[30].SetActive(true);
                drops[4].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[31].SetActive(true);
                GameManager.Instance.count = 5;
            }
            else if (GameManager.Instance.count == 5)
            {
                stops[32].SetActive(true);
                GameManager.Instance.count = 6;
            }
        }
        // Levels 1 to 12 use consecutive stops indices from 0 to 37, so a scene playing level 12
        // needs at least 38 entries. Levels 13 to 16 start again at stops[0].
        if (GameManager.Instance.i_CurrentLevel == 12)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[33].SetActive(true);
                drops[0].SetActive(true);
                drops[7].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[34].SetActive(true);
                drops[1].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[35].SetActive(true);
                drops[8].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[36].SetActive(true);
                GameManager.Instance.count = 5;
            }
            else if (GameManager.Instance.count == 5)
            {
                stops[37].SetActive(true);
                GameManager.Instance.count = 6;
            }
        }

        // Level 13 changes only stops on its first two steps. Its drop objects are shown by
        // fadeOut, not here.
        if (GameManager.Instance.i_CurrentLevel == 13)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[0].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[1].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[2].SetActive(true);
                passanger[2].SetActive(false);
                // Switches drops[2]'s tk2dSprite to sprite id 29 and scales it to full size.
                // newstory, run 5 s later, scales it back to zero, so scale rather than SetActive
                // shows and hides it here.
                drops[2].GetComponent<tk2dSprite>().spriteId = 29;
                drops[2].transform.localScale = Vector3.one;
                GameManager.Instance.count = 4;
                Invoke(nameof(newstory), 5);
            }
        }
        // Level 14 walks through stops 3 to 9, one per call, and ends at count 8.
        if (GameManager.Instance.i_CurrentLevel == 14)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[3].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[4].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[5].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[6].SetActive(true);
                GameManager.Instance.count = 5;
            }
            else if (GameManager.Instance.count == 5)
            {
                stops[7].SetActive(true);
                GameManager.Instance.count = 6;
            }
            else if (GameManager.Instance.count == 6)
            {
                stops[8].SetActive(true);
                GameManager.Instance.count = 7;
            }
            else if (GameManager.Instance.count == 7)
            {
                stops[9].SetActive(true);
                GameManager.Instance.count = 8;
            }
        }
        // Level 15 walks through stops 10 to 13 and ends at count 5.
        if (GameManager.Instance.i_CurrentLevel == 15)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[10].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[11].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[12].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[13].SetActive(true);
                GameManager.Instance.count = 5;
            }
        }
        // Level 16 count 1 uses the same show-for-five-seconds pattern as level 13, with sprite id
        // 30 on drops[2]. Count 2 adds stops[15] and drops[8].
        if (GameManager.Instance.i_CurrentLevel == 16)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[14].SetActive(true);
                drops[2].GetComponent<tk2dSprite>().spriteId = 30;
                drops[2].transform.localScale = Vector3.one;
                GameManager.Instance.count = 2;
                Invoke(nameof(newstory), 5);
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[15].SetActive(true);
                drops[8].SetActive(true);
                GameManager.Instance.count = 3;
            }
        }
        // Undoes the freeze from Update's completion block for every call, including levels and
        // counts that no branch above matched.
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
        gameObject.GetComponent<RCC_CarControllerV3>().canControl = true;
    }
    /// <summary>
    /// Hides one drops element by scaling it to zero, chosen by level range: drops[6] up to level 4
    /// (including any value below 1), drops[3] for 5 to 8, and drops[2] for 9 to 16. The ranges do
    /// not overlap, so at most one line runs. In this class it is invoked 5 s after levels 13 and
    /// 16 enlarge drops[2], and for those levels it undoes that.
    /// </summary>
    public void newstory()
    {
        if (GameManager.Instance.i_CurrentLevel <= 4)
        {
            drops[6].transform.localScale = Vector3.zero;
        }
        if (GameManager.Instance.i_CurrentLevel >= 5 && GameManager.Instance.i_CurrentLevel <= 8)
        {
            drops[3].transform.localScale = Vector3.zero;
        }
        if (GameManager.Instance.i_CurrentLevel >= 9 && GameManager.Instance.i_CurrentLevel <= 12)
        {
            drops[2].transform.localScale = Vector3.zero;
        }
        if (GameManager.Instance.i_CurrentLevel >= 13 && GameManager.Instance.i_CurrentLevel <= 16)
        {
            drops[2].transform.localScale = Vector3.zero;
        }
    }


    /// <summary>
    /// Plays the passenger scene for the stop just completed, chosen by i_CurrentLevel and by the
    /// count that endingpart has not yet advanced. Levels 1 to 12 mostly follow three patterns: a
    /// pickup (activate a cam, set a passenger walking, fade after 2.5 s), a drop-off (hide drop
    /// objects, show passengers there, fade after 2 s) and a finish (set gamewin, call wait after 1
    /// s). Levels 13 to 16 play default clips with their own timings. A count outside a level's
    /// range schedules nothing.
    /// </summary>
    public void Animations()
    {
        if (GameManager.Instance.i_CurrentLevel == 1)
        {
            if (GameManager.Instance.count == 1)
            {
                // Cameras are switched on here and never off in this class, so each pickup in a
                // level uses its own cam index.
                cam[0].SetActive(true);
                // Enabling splineMove sets the passenger moving along its path while the "Walk"
                // clip animates it. startfading runs 2.5 s later whether or not the walk has
                // finished.
                passanger[0].GetComponent<SWS.splineMove>().enabled = true;
                passanger[0].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                // Drop-off: drops[0], shown by endingpart on its 1 → 2 step, is hidden and
                // passanger[1] appears. fadeOut's level 1 else branch hides passanger[1] again
                // before the fade clears.
                UnityEngine.Debug.Log("jj");
                drops[0].SetActive(false);
                passanger[1].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 3)
            {
                UnityEngine.Debug.Log("jj");
                // Finish: gamewin is set at once and wait shows the dialog one second later. No
                // fade, controlson or endingpart follows, so the car stays kinematic and without
                // control.
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 2)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[1].SetActive(true);
                passanger[2].GetComponent<SWS.splineMove>().enabled = true;
                passanger[2].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                drops[1].SetActive(false);
                passanger[3].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 3)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 3)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[2].SetActive(true);
                passanger[4].GetComponent<SWS.splineMove>().enabled = true;
                passanger[4].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                drops[2].SetActive(false);
                passanger[5].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 3)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 4)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[3].SetActive(true);
                passanger[6].GetComponent<SWS.splineMove>().enabled = true;
                passanger[6].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                // Level 4 has two pickups in a row (cam 3 and cam 4) before a single drop-off at
                // count 3.
                cam[4].SetActive(true);
                passanger[7].GetComponent<SWS.splineMove>().enabled = true;
                passanger[7].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                // Two drop objects are cleared at once and two passengers appear. fadeOut's level
                // 4 count 3 branch hides both passanger[8] and passanger[1].
                drops[0].SetActive(false);
                drops[3].SetActive(false);
                passanger[8].SetActive(true);
                passanger[1].SetActive(true);
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 4)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[5].SetActive(true);
                passanger[9].GetComponent<SWS.splineMove>().enabled = true;
                passanger[9].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                cam[6].SetActive(true);
                passanger[10].GetComponent<SWS.splineMove>().enabled = true;
                passanger[10].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                drops[0].SetActive(false);
                drops[1].SetActive(false);
                passanger[3].SetActive(true);
                passanger[1].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 4)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 6)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[7].SetActive(true);
                passanger[11].GetComponent<SWS.splineMove>().enabled = true;
                passanger[11].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                cam[8].SetActive(true);
                passanger[12].GetComponent<SWS.splineMove>().enabled = true;
                passanger[12].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                cam[9].SetActive(true);
                passanger[13].GetComponent<SWS.splineMove>().enabled = true;
                passanger[13].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 4)
            {
                drops[0].SetActive(false);
                drops[2].SetActive(false);
                drops[4].SetActive(false);
                passanger[1].SetActive(true);
                passanger[5].SetActive(true);
                passanger[8].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 5)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[10].SetActive(true);
                passanger[14].GetComponent<SWS.splineMove>().enabled = true;
                passanger[14].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                drops[2].SetActive(false);
                passanger[5].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 3)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 8)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[11].SetActive(true);
                passanger[15].GetComponent<SWS.splineMove>().enabled = true;
                passanger[15].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                drops[3].SetActive(false);
                passanger[8].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 3)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[12].SetActive(true);
                passanger[16].GetComponent<SWS.splineMove>().enabled = true;
                passanger[16].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                cam[13].SetActive(true);
                passanger[17].GetComponent<SWS.splineMove>().enabled = true;
                passanger[17].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                drops[2].SetActive(false);
                passanger[5].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 4)
            {
                drops[6].SetActive(false);
                passanger[8].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 5)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[14].SetActive(true);
                passanger[18].GetComponent<SWS.splineMove>().enabled = true;
                passanger[18].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                cam[15].SetActive(true);
                passanger[19].GetComponent<SWS.splineMove>().enabled = true;
                passanger[19].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                drops[0].SetActive(false);
                passanger[1].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 4)
            {
                drops[1].SetActive(false);
                passanger[3].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 5)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[16].SetActive(true);
                passanger[20].GetComponent<SWS.splineMove>().enabled = true;
                passanger[20].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                cam[17].SetActive(true);
                passanger[21].GetComponent<SWS.splineMove>().enabled = true;
                passanger[21].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                cam[18].SetActive(true);
                passanger[22].GetComponent<SWS.splineMove>().enabled = true;
                passanger[22].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 4)
            {
                drops[1].SetActive(false);
                passanger[3].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 5)
            {
                drops[4].SetActive(false);
                drops[5].SetActive(false);
                passanger[5].SetActive(true);
                passanger[8].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 6)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
            if (GameManager.Instance.count == 1)
            {
                cam[19].SetActive(true);
                passanger[23].GetComponent<SWS.splineMove>().enabled = true;
                passanger[23].GetComponent<Animation>().Play("Walk");
                // Two passengers walk at once on the first level-12 pickup, and fadeOut's count 1
                // branch hides both.
                passanger[24].GetComponent<SWS.splineMove>().enabled = true;
                passanger[24].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                cam[20].SetActive(true);
                passanger[25].GetComponent<SWS.splineMove>().enabled = true;
                passanger[25].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                cam[21].SetActive(true);
                passanger[26].GetComponent<SWS.splineMove>().enabled = true;
                passanger[26].GetComponent<Animation>().Play("Walk");
                Invoke(nameof(startfading), 2.5f);
            }
            else if (GameManager.Instance.count == 4)
            {
                drops[7].SetActive(false);
                drops[0].SetActive(false);
                passanger[1].SetActive(true);
                passanger[5].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 5)
            {
                drops[8].SetActive(false);
                drops[1].SetActive(false);
                passanger[3].SetActive(true);
                passanger[8].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 6)
            {
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 1);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 13)
        {
            if (GameManager.Instance.count == 1)
            {
                // Animation.Play() with no name plays the component's default clip, and the fade
                // here waits 3 s instead of 2.5 s. splineMove is not enabled for these levels.
                passanger[0].GetComponent<Animation>().Play();
                cam[0].SetActive(true);
                Invoke(nameof(startfading), 3);
            }
            else if (GameManager.Instance.count == 2)
            {
                passanger[1].GetComponent<Animation>().Play();
                cam[1].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 3)
            {
                // Count 3 hides both drop objects and starts fadeOut at once, without
                // startfading's delay. fadeOut's count 3 branch then shows passanger[2] and delays
                // controlson by 2 s.
                drops[0].SetActive(false);
                drops[1].SetActive(false);
                StartCoroutine(fadeOut());
            }
            else if (GameManager.Instance.count == 4)
            {
                // Count 4 also fades at once. Here fadeOut sets gamewin and calls wait instead of
                // controlson, so the win comes after a full fade out and in.
                StartCoroutine(fadeOut());
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 14)
        {
            // Level 14 alternates pickups (counts 1, 3, 5, 7, with a 3 s fade) and drop-offs
            // (counts 2, 4, 6, with a 2 s fade), reusing drops 0 and 1 twice each.
            if (GameManager.Instance.count == 1)
            {
                passanger[3].GetComponent<Animation>().Play();
                cam[2].SetActive(true);
                Invoke(nameof(startfading), 3);
            }
            else if (GameManager.Instance.count == 2)
            {
                drops[0].SetActive(false);
                passanger[4].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 3)
            {
                passanger[5].GetComponent<Animation>().Play();
                cam[3].SetActive(true);
                Invoke(nameof(startfading), 3);
            }
            else if (GameManager.Instance.count == 4)
            {
                drops[1].SetActive(false);
                passanger[6].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 5)
            {
                passanger[7].GetComponent<Animation>().Play();
                cam[4].SetActive(true);
                Invoke(nameof(startfading), 3);
            }
            else if (GameManager.Instance.count == 6)
            {
                drops[0].SetActive(false);
                passanger[8].SetActive(true);
                Invoke(nameof(startfading), 2);
            }
            else if (GameManager.Instance.count == 7)
            {
                passanger[9].GetComponent<Animation>().Play();
                cam[5].SetActive(true);
                Invoke(nameof(startfading), 3);
            }
            else if (GameManager.Instance.count == 8)
            {
                // Count 8 finishes without a fade: a drop object is cleared, passanger[10] is
                // shown, gamewin is set and wait is called after 2 s.
                drops[1].SetActive(false);
                passanger[10].SetActive(true);
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 2);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 15)
        {
            if (GameManager.Instance.count == 1)
            {
                passanger[11].GetComponent<Animation>().Play();
                cam[6].SetActive(true);
                Invoke(nameof(startfading), 3);
            }
            else if (GameManager.Instance.count == 2)
            {
                passanger[12].GetComponent<Animation>().Play();
                cam[7].SetActive(true);
                Invoke(nameof(startfading), 3);
            }
            else if (GameManager.Instance.count == 3)
            {
                passanger[13].GetComponent<Animation>().Play();
                cam[8].SetActive(true);
                Invoke(nameof(startfading), 3);
            }
            else if (GameManager.Instance.count == 4)
            {
                passanger[14].GetComponent<Animation>().Play();
                cam[9].SetActive(true);
                Invoke(nameof(startfading), 3);
            }
            else if (GameManager.Instance.count == 5)
            {
                // Level 15's finish clears the four drop objects that fadeOut showed on counts 1
                // to 4 and shows two passengers, with no fade.
                drops[0].SetActive(false);
                drops[1].SetActive(false);
                drops[3].SetActive(false);
                drops[4].SetActive(false);

                passanger[15].SetActive(true);
                passanger[16].SetActive(true);
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 2);

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 16)
        {
            // Level 16 count 1 shows drops[5] and passanger[17] and fades after 4 s. fadeOut's
            // matching branch then sets fuelamount to 1.
            if (GameManager.Instance.count == 1)
            {
                drops[5].SetActive(true);
                passanger[17].SetActive(true);
                Invoke(nameof(startfading), 4);
            }
            else if (GameManager.Instance.count == 2)
            {
                passanger[18].GetComponent<Animation>().Play();
                cam[10].SetActive(true);
                Invoke(nameof(startfading), 3);
            }
            else if (GameManager.Instance.count == 3)
            {
                passanger[16].SetActive(true);
                drops[7].SetActive(false);
                GameManager.Instance.gamewin = true;
                Invoke(nameof(wait), 2);

            }
        }
    }


    /// <summary>
    /// Void wrapper without parameters, so that Invoke, which calls a method by name, can start the
    /// fadeOut coroutine after a delay.
    /// </summary>
    public void startfading()
    {
        StartCoroutine(fadeOut());
    }
    /// <summary>
    /// Darkens fadeImg by 0.4 alpha every 0.05 s, then applies the step's passenger changes. Each
    /// step starts a fresh coroutine instead of looping, and tranparancy carries the value between
    /// them: from 0 it goes 0.4, 0.8, 1.2, so the third step reaches the else branch after about
    /// 0.15 s plus frame time. Only that last coroutine waits 0.2 s, runs the level branch, and
    /// starts fadeIn.
    /// </summary>
    public IEnumerator fadeOut()
    {

        // fadeImg is activated before the first alpha change so the overlay is visible while it
        // darkens.
        fadeImg.SetActive(true);
        yield return new WaitForSeconds(0.05f);
        Color colr = fadeImg.GetComponent<Image>().color;
        tranparancy = tranparancy + 0.4f;
        colr.a = tranparancy;
        fadeImg.GetComponent<Image>().color = colr;


        // The check reads the alpha just written. Color does not clamp, so 1.2 is stored and
        // compared as it is.
        if (fadeImg.GetComponent<Image>().color.a < 1)
        {
            StartCoroutine(fadeOut());
        }
        else
        {
            // Holds the dark screen for 0.2 s before the passengers change underneath it.
            yield return new WaitForSeconds(0.2f);

            // These branches read the same count that Animations used, because endingpart (reached
            // through controlson) advances it only after the passengers here are hidden.
            if (GameManager.Instance.i_CurrentLevel == 1)
            {
                // Levels 1 and 2 use a plain else, so any count other than 1 hides passanger[1]
                // (or passanger[3]) and calls controlson.
                if (GameManager.Instance.count == 1)
                {
                    passanger[0].SetActive(false);
                    controlson();
                }
                else
                {
                    passanger[1].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 2)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[2].SetActive(false);
                    controlson();
                }
                else
                {
                    passanger[3].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 3)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[4].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[5].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 4)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[6].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[7].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    // Mirrors Animations' level 4 count 3 drop-off by hiding both passengers it
                    // showed.
                    passanger[8].SetActive(false);
                    passanger[1].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 5)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[9].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[10].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    passanger[3].SetActive(false);
                    passanger[1].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 6)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[11].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[12].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    passanger[13].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    passanger[1].SetActive(false);
                    passanger[5].SetActive(false);
                    passanger[8].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 7)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[14].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[5].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 8)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[15].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[8].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 9)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[16].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[17].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    passanger[5].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    passanger[8].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 10)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[18].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[19].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    passanger[1].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    passanger[3].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 11)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[20].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[21].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    passanger[22].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    passanger[3].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 5)
                {
                    passanger[5].SetActive(false);
                    passanger[8].SetActive(false);
                    controlson();
                }

            }
            else if (GameManager.Instance.i_CurrentLevel == 12)
            {
                if (GameManager.Instance.count == 1)
                {
                    passanger[23].SetActive(false);
                    passanger[24].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[25].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    passanger[26].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    passanger[1].SetActive(false);
                    passanger[5].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 5)
                {
                    passanger[3].SetActive(false);
                    passanger[8].SetActive(false);
                    controlson();
                }


            }
            else if (GameManager.Instance.i_CurrentLevel == 13)
            {
                if (GameManager.Instance.count == 1)
                {
                    drops[0].SetActive(true);
                    passanger[0].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    drops[1].SetActive(true);
                    passanger[1].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    // passanger[2] is shown and controlson is delayed by 2 s, but fadeIn below
                    // starts at once. The overlay therefore clears while the car is still frozen,
                    // until controlson reaches endingpart.
                    passanger[2].SetActive(true);
                    Invoke(nameof(controlson), 2);
                }
                else if (GameManager.Instance.count == 4)
                {
                    // The last level-13 step: gamewin and wait follow the fade-out, and controlson
                    // is not called.
                    GameManager.Instance.gamewin = true;
                    Invoke(nameof(wait), 1);

                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 14)
            {
                if (GameManager.Instance.count == 1)
                {
                    drops[0].SetActive(true);
                    passanger[3].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    passanger[4].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    drops[1].SetActive(true);
                    passanger[5].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    passanger[6].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 5)
                {
                    drops[0].SetActive(true);
                    passanger[7].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 6)
                {
                    passanger[8].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 7)
                {
                    drops[1].SetActive(true);
                    passanger[9].SetActive(false);
                    controlson();
                }

            }
            else if (GameManager.Instance.i_CurrentLevel == 15)
            {
                if (GameManager.Instance.count == 1)
                {
                    drops[0].SetActive(true);
                    passanger[11].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    drops[1].SetActive(true);
                    passanger[12].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    drops[3].SetActive(true);
                    passanger[13].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    drops[4].SetActive(true);
                    passanger[14].SetActive(false);
                    controlson();
                }

            }
            else if (GameManager.Instance.i_CurrentLevel == 16)
            {
                if (GameManager.Instance.count == 1)
                {
                    // Sets fuel to full, then clips drops[6]'s tk2dClippedSprite to a rectangle
                    // whose width equals fuelamount, so a value of 1 shows the whole sprite.
                    GameManager.Instance.fuelamount = 1;
                    drops[6].GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, GameManager.Instance.fuelamount, 1);
                    passanger[17].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    drops[7].SetActive(true);
                    passanger[18].SetActive(false);
                    controlson();
                }
            }
            // fadeIn starts for every level and count, including ones with no branch above, so the
            // overlay clears even when the controls are not yet back.
            StartCoroutine(fadeIn());
        }
    }

    /// <summary>
    /// Mirror of fadeOut. It lowers tranparancy1 by 0.4 every 0.05 s, one new coroutine per step,
    /// from 1 through 0.6 and 0.2 to -0.2. There the &gt; 0 test fails and the overlay is switched
    /// off.
    /// </summary>
    IEnumerator fadeIn()
    {

        yield return new WaitForSeconds(0.05f);
        Color colr = fadeImg.GetComponent<Image>().color;
        tranparancy1 = tranparancy1 - 0.4f;
        colr.a = tranparancy1;
        fadeImg.GetComponent<Image>().color = colr;

        if (fadeImg.GetComponent<Image>().color.a > 0)
        {
            StartCoroutine(fadeIn());
        }
        else
        {
            // The two counters go back to 0 and 1 only when FadeProcess is false on arrival, and
            // that same path sets FadeProcess to true. This class never sets it back to false.
            if (!GameManager.Instance.FadeProcess)

            {
                GameManager.Instance.FadeProcess = true;
                tranparancy = 0;
                tranparancy1 = 1f;
            }
            // Deactivating fadeImg hides it even though its last alpha is below zero rather than
            // exactly zero.
            fadeImg.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the end-of-level dialog through the GameController on the object named "GamePlay", and
    /// is reached through Invoke after gamewin is set. If gameover, time or pause is set, check1
    /// decides: 1 shows the time-over dialog, and any other value is replaced with 2 before the
    /// level-complete dialog. With none of the three set, the level-complete dialog opens directly.
    /// </summary>
    public void wait()
    {
        if (GameManager.Instance.gameover || GameManager.Instance.time || GameManager.Instance.pause)
        {
            if (GameManager.Instance.check1 == 1)
            {
                // GameObject.Find needs an active object named "GamePlay" with a GameController,
                // or this throws.
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowTimeOver();
            }
            else
            {
                // check1 becomes 2 before the dialog opens. A later wait call with one of the
                // three flags still set therefore takes this same branch again.
                GameManager.Instance.check1 = 2;
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
            }
        }
        else
        {
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
        }
    }
}
