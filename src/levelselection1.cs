/*
 * Runs a level-select screen that shows three level cards at a time from the levels array, placed
 * at x = -550, 0 and 550 with a shared y of -49.8. Start reads the current level from GameManager
 * to place this window, then hides the lock overlay of every level whose saved LOCKED flag is
 * false. next1 and back1 slide the window one card at a time, sharing the window index i, the
 * forward-step counter forwardMoves and the level number level. Play or an unlocked select stores
 * a number in levelselect, hides the navigation, shows the loading panel and schedules wait. wait
 * writes that number to GameManager, starts an asynchronous load of scene index 2 and sets
 * loadStarted, which makes Update grow the fill bar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelselection1 : MonoBehaviour {

	/// <summary>
	/// Level cards in order. The leftmost visible card is levels[i], and in next1 and back1 the
	/// level number paired with that window is i + 1.
	/// </summary>
	public GameObject[] levels;
	/// <summary>
	/// Window index: cards levels[i], levels[i + 1] and levels[i + 2] are the visible ones for i
	/// from 0 to 9. next1 has branches up to i = 14, but they do not move cards.
	/// </summary>
	private int i;
	/// <summary>
	/// Counts forward steps taken by Start and next1. Nothing here decreases it, so back1's test
	/// only tells whether any forward step happened since Start.
	/// </summary>
	private int forwardMoves;
	/// <summary>
	/// Level number that wait hands to GameManager. Play copies level into it, and select stores
	/// pNum when that level is unlocked.
	/// </summary>
	public int levelselect;
	/// <summary>
	/// Level number Play sends. It starts at 1 for the scene's own layout, where levels[0] is
	/// leftmost.
	/// </summary>
	int level=1;

	/// <summary>
	/// Lock overlays. Start pairs LEVEL_2_LOCKED with locked[0] through LEVEL_12_LOCKED with
	/// locked[10], so locked[k] covers level k + 2.
	/// </summary>
	public GameObject[] locked;

	public GameObject[] play;
	public GameObject loading;

	public GameObject bg;
	public GameObject sele;

	/// <summary>
	/// Object whose Image fillAmount Update raises once loading has started.
	/// </summary>
	public GameObject filling;
	public GameObject back;
	public GameObject next;
	public GameObject play1;

	public AsyncOperation bar;
	/// <summary>
	/// Set by wait and read by Update. Until it is true the fill bar does not move.
	/// </summary>
	bool loadStarted;

	void Start () {
		// The string must match the method name starting. That method has an empty body, so the
		// call runs nothing one second in.
		Invoke ("starting", 1f);
		loadStarted = false;
		// AudioListener.pause is a static, global setting that survives scene loads, so it is
		// cleared here to let this screen play sound.
		AudioListener.pause = false;

		// A current level N from 2 to 10 opens the window on cards N-1 to N+1 with i = N-1. Any
		// other value keeps the layout as the scene has it, with i and forwardMoves at zero, so
		// back1 has nothing to undo.
		if (GameManager.Instance.i_CurrentLevel == 2) {
			// i is assigned and then tested at once, so the inner test always passes. Each branch
			// repeats the next1 layout for that i, and also shows back and counts a forward step
			// so back1 will step back.
			i = 1;
			if (i == 1) {
				Debug.Log (i);
				level = 2;

				levels [0].SetActive (false);
				// levels[1] and levels[2] are only moved, not activated, so this layout relies on
				// them being active in the scene.
				levels [1].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);
				levels [2].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [3].SetActive (true);
				levels [3].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				forwardMoves = forwardMoves + 1;
				back.SetActive (true);
			}
		} else if (GameManager.Instance.i_CurrentLevel == 3) {
			i = 2;
			if (i == 2) {
				Debug.Log (i);
				level = 3;

				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [3].SetActive (true);
				levels [3].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [4].SetActive (true);
				levels [4].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				back.SetActive (true);
				forwardMoves = forwardMoves + 1;
			}
		} else if (GameManager.Instance.i_CurrentLevel == 4) {
			i = 3;
			if (i == 3) {

				level = 4;

				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (true);
				levels [3].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [4].SetActive (true);
				levels [4].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [5].SetActive (true);
				levels [5].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				back.SetActive (true);
				forwardMoves = forwardMoves + 1;
			}
		} else if (GameManager.Instance.i_CurrentLevel == 5) {
			i = 4;
			if (i == 4) {

				level = 5;
			
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);

				levels [4].SetActive (true);
				levels [4].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [5].SetActive (true);
				levels [5].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [6].SetActive (true);
				levels [6].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				back.SetActive (true);
				forwardMoves = forwardMoves + 1;
			}
		} else if (GameManager.Instance.i_CurrentLevel == 6) {
			i = 5;
			if (i == 5) {

				level = 6;
			
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);
				levels [4].SetActive (false);

				levels [5].SetActive (true);
				levels [5].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [6].SetActive (true);
				levels [6].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [7].SetActive (true);
				levels [7].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				back.SetActive (true);
				forwardMoves = forwardMoves + 1;
			}
		} else if (GameManager.Instance.i_CurrentLevel == 7) {
			i = 6;
			if (i == 6) {

	
				level = 7;
			
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);
				levels [4].SetActive (false);
				levels [5].SetActive (false);


				levels [6].SetActive (true);
				levels [6].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [7].SetActive (true);
				levels [7].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [8].SetActive (true);
				levels [8].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				back.SetActive (true);
				forwardMoves = forwardMoves + 1;
			}
		} else if (GameManager.Instance.i_CurrentLevel == 8) {
			i = 7;
			if (i == 7) {


				level = 8;
			
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);
				levels [4].SetActive (false);
				levels [5].SetActive (false);
				levels [6].SetActive (false);

				levels [7].SetActive (true);
				levels [7].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [8].SetActive (true);
				levels [8].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [9].SetActive (true);
				levels [9].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				back.SetActive (true);
				forwardMoves = forwardMoves + 1;
			}
		} else if (GameManager.Instance.i_CurrentLevel == 9) {
			i = 8;
			if (i == 8) {

				level = 9;

				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);
				levels [4].SetActive (false);
				levels [5].SetActive (false);
				levels [6].SetActive (false);
				levels [7].SetActive (false);
				levels [8].SetActive (true);
				levels [8].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [9].SetActive (true);
				levels [9].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [10].SetActive (true);
				levels [10].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				back.SetActive (true);
				forwardMoves = forwardMoves + 1; 
			}
		} else if (GameManager.Instance.i_CurrentLevel == 10) {
			i = 9;
			if (i == 9) {

				level = 10;

				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);
				levels [4].SetActive (false);
				levels [5].SetActive (false);
				levels [6].SetActive (false);
				levels [7].SetActive (false);
				levels [8].SetActive (false);

				levels [9].SetActive (true);
				levels [9].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [10].SetActive (true);
				levels [10].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [11].SetActive (true);
				levels [11].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				// The window now ends at levels[11], the last card any shown layout uses, so there
				// is no further card to page to.
				next.SetActive (false);
				back.SetActive (true);
				forwardMoves = forwardMoves + 1;
			}
		} else if (GameManager.Instance.i_CurrentLevel == 11) {
			// Level 11 gets the same cards and buttons as level 10.
			i = 10;
			if (i == 10) {

				level = 11;

				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);
				levels [4].SetActive (false);
				levels [5].SetActive (false);
				levels [6].SetActive (false);
				levels [7].SetActive (false);
				levels [8].SetActive (false);

				levels [9].SetActive (true);
				levels [9].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [10].SetActive (true);
				levels [10].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [11].SetActive (true);
				levels [11].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				next.SetActive (false);
				back.SetActive (true);

				// i is set back to 9 while level stays 11. Play therefore still sends 11. On
				// back1, i == 9 gives level 9, re-shows next and moves the window to cards 8 to
				// 10.
				i = 9;
				forwardMoves = forwardMoves + 1;
			}
		}

		// An empty then-branch leaves the overlay as the scene has it. Only a false flag hides it.
		// For example, LEVEL_5_LOCKED false hides locked[3].
		if (PlayerPrefsX.GetBool ("LEVEL_2_LOCKED")) {
		} else {
			locked [0].SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("LEVEL_3_LOCKED")) {
		} else {
			locked [1].SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("LEVEL_4_LOCKED")) {
		} else {
			locked [2].SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("LEVEL_5_LOCKED")) {
		} else {
			locked [3].SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("LEVEL_6_LOCKED")) {
		} else {
			locked [4].SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("LEVEL_7_LOCKED")) {
		} else {
			locked [5].SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("LEVEL_8_LOCKED")) {
		} else {
			locked [6].SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("LEVEL_9_LOCKED")) {
		} else {
			locked [7].SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("LEVEL_10_LOCKED")) {
		} else {
			locked [8].SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("LEVEL_11_LOCKED")) {
		} else {
			locked [9].SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("LEVEL_12_LOCKED")) {
		} else {
			locked [10].SetActive (false);
		}
	}
	void Update(){
		// Set on every frame, so the screen stays in LandscapeLeft whatever else changes the
		// orientation.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if (loadStarted) {
			// The fill grows by 0.065 per frame, so it follows the frame count rather than the
			// load. From 0 it reaches or passes 1 on the 16th frame (16 × 0.065 = 1.04). This
			// check then holds it at exactly 1.
			if (filling.GetComponent<Image> ().fillAmount >= 1) {
				filling.GetComponent<Image> ().fillAmount = 1;
			} else {
				filling.GetComponent<Image> ().fillAmount = filling.GetComponent<Image> ().fillAmount + 0.065f;
			}
		}
	}

	public void backlevl (){
		// Loads scene index 0 synchronously, leaving this screen without the loading panel or ad.
		Application.LoadLevel (0);
	}
	/// <summary>
	/// Target of the one-second Invoke in Start. Renaming it without changing that string would
	/// break the call.
	/// </summary>
	public void starting(){
	}

	/// <summary>
	/// Play sends level, which Start and the paging keep, through wait.
	/// </summary>
	public void Play(){
		Debug.Log (GameManager.Instance.i_CurrentLevel);
		levelselect = level;
			// Scaling to zero hides these objects while they stay active, whereas loading is shown
			// through SetActive.
			play1.transform.localScale = new Vector3 (0, 0, 0);
			next.transform.localScale = new Vector3 (0, 0, 0);
			back.transform.localScale = new Vector3 (0, 0, 0);
			bg.transform.localScale = new Vector3 (0, 0, 0);
			loading.SetActive (true);

			// Invoke calls wait by name after 0.1 s, so the loading panel and the zero-scaled
			// buttons are in place before the load starts.
			Invoke ("wait", 0.1f);
	}

	/// <summary>
	/// pNum builds the key LEVEL_&lt;pNum&gt;_LOCKED. If that flag is true, the call does nothing
	/// at all, including no loading panel. For example, select(5) with LEVEL_5_LOCKED false sets
	/// levelselect to 5. Unlike Play, it leaves play1 at its current scale.
	/// </summary>
	public void select(int pNum){
		if (PlayerPrefsX.GetBool ("LEVEL_" + pNum + "_LOCKED")) {
		} else {
			levelselect = pNum;

			next.transform.localScale = new Vector3 (0, 0, 0);
			back.transform.localScale = new Vector3 (0, 0, 0);
			bg.transform.localScale = new Vector3 (0, 0, 0);
			loading.SetActive (true);

			Invoke ("wait", 0.1f);
		}
	}
	void wait(){
		// Written before the load starts, so the scene that follows can read the chosen level from
		// GameManager.
		GameManager.Instance.i_CurrentLevel = levelselect;
		// The AsyncOperation this returns is not kept. Progress shown on screen comes only from
		// the frame-based fill in Update.
		Application.LoadLevelAsync(2);
		loadStarted = true;
		// The interstitial request comes after the load has started and after loadStarted is set,
		// so the bar keeps filling either way.
		TsAdsManager.ShowAdmobInterstitial ();
	}


	public void next1(){
		// i is raised before the branch is chosen, so the layout shown is the one for the new
		// index. For example, from the scene's layout (i = 0), the first call gives i = 1, level 2
		// and cards 1 to 3.
		i = i + 1;
		if (i == 1) {
			
			level = 2;

			// Each branch hides the cards to the left of the window and activates and places the
			// three window cards. The card to the right of the window is not touched here.
			levels [0].SetActive (false);
			levels [1].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);
			levels [2].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

			// levels[3] enters from the right, so it must be activated. levels[1] and levels[2]
			// were already on screen and are only shifted left.
			levels [3].SetActive (true);
			levels [3].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
			back.SetActive (true);
			forwardMoves = forwardMoves + 1;


		} else if (i == 2) {
			level = 3;

			levels [0].SetActive (false);
			levels [1].SetActive (false);
			levels [2].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

			levels [3].SetActive (true);
			levels [3].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

			levels [4].SetActive (true);
			levels [4].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
			forwardMoves = forwardMoves + 1;


		} else if (i == 3) {
			level = 4;
		
			levels [0].SetActive (false);
			levels [1].SetActive (false);
			levels [2].SetActive (false);
			levels [3].SetActive (true);
			levels [3].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

			levels [4].SetActive (true);
			levels [4].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

			levels [5].SetActive (true);
			levels [5].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
			forwardMoves = forwardMoves + 1;


		} else if (i == 4) {
			level = 5;
		
			levels [0].SetActive (false);
			levels [1].SetActive (false);
			levels [2].SetActive (false);
			levels [3].SetActive (false);

			levels [4].SetActive (true);
			levels [4].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

			levels [5].SetActive (true);
			levels [5].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

			levels [6].SetActive (true);
			levels [6].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
			forwardMoves = forwardMoves + 1;


		} else if (i == 5) {
			level = 6;
		
			levels [0].SetActive (false);
			levels [1].SetActive (false);
			levels [2].SetActive (false);
			levels [3].SetActive (false);
			levels [4].SetActive (false);

			levels [5].SetActive (true);
			levels [5].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

			levels [6].SetActive (true);
			levels [6].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

			levels [7].SetActive (true);
			levels [7].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
			forwardMoves = forwardMoves + 1;


		} else if (i == 6) {
			level = 7;
		
			levels [0].SetActive (false);
			levels [1].SetActive (false);
			levels [2].SetActive (false);
			levels [3].SetActive (false);
			levels [4].SetActive (false);
			levels [5].SetActive (false);


			levels [6].SetActive (true);
			levels [6].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

			levels [7].SetActive (true);
			levels [7].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

			levels [8].SetActive (true);
			levels [8].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
			forwardMoves = forwardMoves + 1;


		} else if (i == 7) {
			level = 8;
		
			levels [0].SetActive (false);
			levels [1].SetActive (false);
			levels [2].SetActive (false);
			levels [3].SetActive (false);
			levels [4].SetActive (false);
			levels [5].SetActive (false);
			levels [6].SetActive (false);

			levels [7].SetActive (true);
			levels [7].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

			levels [8].SetActive (true);
			levels [8].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

			levels [9].SetActive (true);
			levels [9].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
			forwardMoves = forwardMoves + 1;


		} else if (i == 8) {
			Debug.Log (i);
			level = 9;

			levels [0].SetActive (false);
			levels [1].SetActive (false);
			levels [2].SetActive (false);
			levels [3].SetActive (false);
			levels [4].SetActive (false);
			levels [5].SetActive (false);
			levels [6].SetActive (false);
			levels [7].SetActive (false);
			levels [8].SetActive (true);
			levels [8].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

			levels [9].SetActive (true);
			levels [9].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

			levels [10].SetActive (true);
			levels [10].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
			forwardMoves = forwardMoves + 1; 


		} else if (i == 9) {
			level = 10;

			levels [0].SetActive (false);
			levels [1].SetActive (false);
			levels [2].SetActive (false);
			levels [3].SetActive (false);
			levels [4].SetActive (false);
			levels [5].SetActive (false);
			levels [6].SetActive (false);
			levels [7].SetActive (false);
			levels [8].SetActive (false);

			levels [9].SetActive (true);
			levels [9].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

			levels [10].SetActive (true);
			levels [10].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

			levels [11].SetActive (true);
			levels [11].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
			// With i = 9 the window ends at levels[11], so next is hidden and further presses are
			// not offered through it.
			next.SetActive (false);
			forwardMoves = forwardMoves + 1;


		} else if (i == 10) {
			// For i from 10 to 14 only level and forwardMoves change, and the cards stay as the i
			// = 9 layout left them. These branches are reachable only if next is active again,
			// which stop and stop1 do without checking i. For example, i = 10 gives level 11.
			level = 11;

			forwardMoves = forwardMoves + 1;


		} else if (i == 11) {
			level = 12;

			forwardMoves = forwardMoves + 1;


		} else if (i == 12) {
			level = 13;

			forwardMoves = forwardMoves + 1;


		} else if (i == 13) {
			level = 14;

			forwardMoves = forwardMoves + 1;

		} else if (i == 14) {
			level = 15;

			forwardMoves = forwardMoves + 1;

		}
	}

	public void stop(){
		// Reactivates both paging buttons whatever the window position. stop1 and stop2 each do
		// this for one button.
		next.SetActive (true);
		back.SetActive (true);
	}

	public void stop1(){
		next.SetActive (true);
	}
	public void stop2(){
		back.SetActive (true);
	}

	public void back1 (){
		// level is chosen from i before it is decremented, which equals the new i + 1. For
		// example, i = 4 gives level 4, then i becomes 3 and the window shows cards 3 to 5.
		if (i == 9) {
			level = 9;
				// Leaving the last window (i = 9) puts a card to the right again, so next comes
				// back.
				next.SetActive (true);
		} else if (i == 8) {
			level = 8;
		}else if (i == 7) {
			level = 7;
		}else if (i == 6) {
			level = 6;
		} else if (i == 5) {
			level = 5;
		} else if (i == 4) {
			level = 4;
		} else if (i == 3) {
			level = 3;
		} else if (i == 2) {
			level = 2;
		} else if (i == 1) {
			level = 1;
			// Stepping back from i = 1 returns the window to cards 0 to 2. There is nothing
			// further left, so back is hidden.
			back.SetActive (false);
		}
		// While forwardMoves is zero the window has never moved forward, so i is not decremented
		// and the cards stay as they are.
		if (forwardMoves != 0) {
			// After the decrement, an i of 9 (reached from 10) matches a branch that changes
			// nothing. An i of -1 (reached from 0) matches no branch, so the cards stay put.
			i = i - 1;
			if (i == 0) {
				Debug.Log ("dc");
				// Restores the scene's starting window, cards 0 to 2. Unlike next1, back1
				// activates all three window cards, because the card now on the left was hidden by
				// an earlier forward step.
				levels [0].SetActive (true);
				levels [0].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [1].SetActive (true);
				levels [1].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [2].SetActive (true);
				levels [2].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				// Each back layout deactivates card i + 3, which was the rightmost card before
				// this step. Otherwise it would stay visible at x = 550 under the new rightmost
				// card.
				levels [3].SetActive (false);
			}  else if(i == 1) {
				Debug.Log ("dc1");
				levels [0].SetActive (false);
				levels [1].SetActive (true);
				levels [1].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [2].SetActive (true);
				levels [2].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [3].SetActive (true);
				levels [3].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				levels [4].SetActive (false);
			} else if (i == 2) {
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (true);
				levels [2].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [3].SetActive (true);
				levels [3].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [4].SetActive (true);
				levels [4].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				levels [5].SetActive (false);
			} else if (i == 3) {
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (true);
				levels [3].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [4].SetActive (true);
				levels [4].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [5].SetActive (true);
				levels [5].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				levels [6].SetActive (false);
			} else if (i == 4) {
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);

				levels [4].SetActive (true);
				levels [4].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [5].SetActive (true);
				levels [5].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [6].SetActive (true);
				levels [6].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				levels [7].SetActive (false);
			} else if (i == 5) {
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);
				levels [4].SetActive (false);

				levels [5].SetActive (true);
				levels [5].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [6].SetActive (true);
				levels [6].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [7].SetActive (true);
				levels [7].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				levels [8].SetActive (false);
			} else if (i == 6) {
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);
				levels [4].SetActive (false);
				levels [5].SetActive (false);

				levels [6].SetActive (true);
				levels [6].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [7].SetActive (true);
				levels [7].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [8].SetActive (true);
				levels [8].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				levels [9].SetActive (false);
			} else if (i == 7) {
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);
				levels [4].SetActive (false);
				levels [5].SetActive (false);
				levels [6].SetActive (false);

				levels [7].SetActive (true);
				levels [7].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [8].SetActive (true);
				levels [8].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [9].SetActive (true);
				levels [9].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				levels [10].SetActive (false);
			} else if (i == 8) {
				levels [0].SetActive (false);
				levels [1].SetActive (false);
				levels [2].SetActive (false);
				levels [3].SetActive (false);
				levels [4].SetActive (false);
				levels [5].SetActive (false);
				levels [6].SetActive (false);
				levels [7].SetActive (false);
				levels [8].SetActive (true);
				levels [8].GetComponent<RectTransform> ().localPosition = new Vector3 (-550, -49.8f, 0);

				levels [9].SetActive (true);
				levels [9].GetComponent<RectTransform> ().localPosition = new Vector3 (0, -49.8f, 0);

				levels [10].SetActive (true);
				levels [10].GetComponent<RectTransform> ().localPosition = new Vector3 (550, -49.8f, 0);
				// levels[11], the rightmost card of the last window, is hidden when stepping back
				// from i = 9 to i = 8.
				levels [11].SetActive (false);
			} else if (i == 9) {

			}
		}
	}
}
