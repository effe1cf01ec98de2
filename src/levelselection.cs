/*
 * Drives a level-select screen: a horizontal carousel of level cards moved by next and back
 * buttons, lock icons cleared from saved PlayerPrefsX flags, an unlock reveal after a won level,
 * and the hand-off into loading the gameplay scene. The private counter i records which card is
 * centred, and next1 and back1 both read and rewrite it, so the two must stay mirror images of
 * each other. Each slide disables both nav buttons and relies on iTween calling awa by name when
 * the last tween ends to enable them again. Play records the chosen level on GameManager and
 * starts the looping loading images. One second later, wait begins the async load that Update
 * draws as a bar.
 */
using UnityEngine;
using System.Collections;

public class levelselection : MonoBehaviour
{
	
	/// <summary>
	/// Navigation button that advances the carousel; hidden when card 10 is centred and shown again
	/// by back1 or stop.
	/// </summary>
	public  GameObject next;
	
	/// <summary>
	/// Navigation button that moves the carousel back; shown on the first forward step and hidden
	/// again on return to the first card.
	/// </summary>
	public  GameObject back;
	
	/// <summary>
	/// Play button; select shows it, next1 and back1 show it only when the centred level's locked
	/// flag is false, and Play hides its renderer and disables its tk2dButton once pressed.
	/// </summary>
	public  GameObject play1;
	
	public  GameObject obj;
	
	/// <summary>
	/// Level cards, indexed by level number minus one. The carousel moves entries 0 to 9, toggles
	/// entries 9 to 11 on and off, and select scales entries 12 to 15, so every branch together
	/// needs at least 16 entries.
	/// </summary>
	public  GameObject[] levels;
	
	/// <summary>
	/// Play hides entries 0, 1 and 2, so the array needs at least three.
	/// </summary>
	public  GameObject[] environmentlevels;
	
	/// <summary>
	/// Per-level preview images; select activates entry pNum minus one and deactivates the other
	/// nine, so indices 0 to 9 are used.
	/// </summary>
	public  GameObject[] leveimg;
	
	private int forwardMoves;
	
	/// <summary>
	/// Lock icons indexed by level number minus two, because level 1 has no lock; entries 0 to 8
	/// cover levels 2 to 10.
	/// </summary>
	public  GameObject[] locked;
	
	/// <summary>
	/// Frames of the unlock reveal, stepped through half a second apart. Each revealed level owns a
	/// consecutive block: level 2 uses entries 0 to 4, level 3 uses 5 to 8, and level 10 reaches
	/// entry 40, so 41 entries are needed.
	/// </summary>
	public  GameObject[] Glow;
	
	/// <summary>
	/// Effects played at the end of the reveal, indexed by count minus two; each entry needs both a
	/// ParticleSystem and an AudioSource.
	/// </summary>
	public  GameObject[] part;
	
	public  GameObject[] mode;
	
	/// <summary>
	/// Loading panel; hidden in Start and shown by Play.
	/// </summary>
	public  GameObject loading;
	
	public  GameObject bg;
	public  GameObject sele;
	
	/// <summary>
	/// Sprite whose clip width shows load progress; Update sets its ClipRect width from
	/// bar.progress.
	/// </summary>
	public  GameObject filling;
	/// <summary>
	/// Handle returned by LoadLevelAsync, assigned in wait; it holds no value until then.
	/// </summary>
	public  AsyncOperation bar;
	/// <summary>
	/// Stays false until wait starts the load.
	/// </summary>
	private bool loadStarted;
	
	/// <summary>
	/// Carousel position: the level number of the centred card, starting at 1. next1 and back1
	/// branch on it and step it by one, and en sets it to the revealed level.
	/// </summary>
	private int i=1;
	
	/// <summary>
	/// Copies i in most branches; back1 also branches on it to handle card 12.
	/// </summary>
	private int level=1;
	/// <summary>
	/// Level that Play and wait hand to GameManager; written by select, next1 and back1.
	/// </summary>
	public int levelselect =1;
	
	/// <summary>
	/// Step of fadeIn's loading-image sequence, from 1 to 36; Start sets it to 1 so the sequence
	/// opens on the first image.
	/// </summary>
	private int load;
	
	
	private Vector3 posit;
	
	/// <summary>
	/// Loading images shown one per step by fadeIn; indices 0 to 35 are used, so 36 entries are
	/// needed.
	/// </summary>
	public  GameObject[] loadingimage;
	
	/// <summary>
	/// Level whose unlock reveal plays. After a win, Start sets it to the current level plus one,
	/// and glow through en branch on it. Values 2 to 10 have a reveal; any other value makes glow
	/// do nothing.
	/// </summary>
	private int count=1;
	/// <summary>
	/// Time.timeScale is set to 1 because the Invoke delays and WaitForSeconds used in this class
	/// run on scaled time and would not advance at zero.
	/// </summary>
	void Start ()
	{
		Time.timeScale = 1;
		
		Debug.Log (this.i);
		this.load = 1;
		
		this.loading.SetActive (false);
		
		AudioListener.pause = false;
		
		Debug.Log (GameManager.Instance.i_CurrentLevel);
		
        // For each level from 2 to 10 whose LEVEL_n_LOCKED flag reads false, enables that card's
        // tk2dButton on levels[n - 1] and hides its lock icon locked[n - 2]. Level 1's card keeps
        // whatever state the scene gives it.
        if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false) {
            levels[1].GetComponent<tk2dButton>().enabled = true;
            this.locked[0].SetActive(false);
            Debug.Log("ok");
        }
        if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false) {
            levels[2].GetComponent<tk2dButton>().enabled = true;
            this.locked[1].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false) {
            levels[3].GetComponent<tk2dButton>().enabled = true;
            this.locked[2].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false) {
            levels[4].GetComponent<tk2dButton>().enabled = true;
            this.locked[3].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED") == false) {
            levels[5].GetComponent<tk2dButton>().enabled = true;
            this.locked[4].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("LEVEL_7_LOCKED") == false) {
            levels[6].GetComponent<tk2dButton>().enabled = true;
            this.locked[5].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("LEVEL_8_LOCKED") == false) {
            levels[7].GetComponent<tk2dButton>().enabled = true;
            this.locked[6].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("LEVEL_9_LOCKED") == false) {
            levels[8].GetComponent<tk2dButton>().enabled = true;
            this.locked[7].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("LEVEL_10_LOCKED") == false) {
            levels[9].GetComponent<tk2dButton>().enabled = true;
            this.locked[8].SetActive(false);
        }
        
        if (PlayerPrefsX.GetBool("LEVEL_11_LOCKED") == false) {
            
        }
        if (PlayerPrefsX.GetBool("LEVEL_12_LOCKED") == false) {
            
        }
		// A won level plays the reveal of the level it opens.
		if (GameManager.Instance.gamewin) {
			// Example: winning level 3 sets count to 4, so glow starts the level 4 reveal, which
			// ends with en enabling levels[3].
			count = GameManager.Instance.i_CurrentLevel + 1;
			glow ();
		}
		
	}
	
	
	void Update ()
	{
		
	
		// Reapplied every frame so the screen stays in landscape while this scene runs.
		Screen.orientation = ScreenOrientation.Landscape;
		
		// loadStarted gates the loading-bar update. Update reads bar only while loadStarted is
		// true, so bar needs a value before loadStarted is set.
		if (loadStarted) {
			// A finished load fills the whole bar; otherwise the clip width equals progress, so a
			// progress of 0.4 shows 40 percent of the sprite.
			if (bar.isDone)
				filling.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect(0,0,1,1);
			else
				filling.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect(0,0,bar.progress,1);	
		}
		
	} 
	
	/// <summary>
	/// Sets GameManager's nextlevel flag to false and backlevel to true, then loads build scene 0.
	/// </summary>
	public  void backlevl ()
	{
		
		GameManager.Instance.nextlevel = false;
		
		GameManager.Instance.backlevel = true;
		
		Application.LoadLevel (0);
	}
	
	public  void starting ()
	{
		
	}
	
	/// <summary>
	/// Shows one more loading image per run. Each run waits on WaitForSeconds(0), activates
	/// loadingimage[load - 1], advances load, and starts a fresh copy of itself. After image 36,
	/// load wraps back to 1, so the chain keeps running until this object is disabled or destroyed.
	/// Images are only ever activated, never hidden, so after one pass all 36 stay visible.
	/// </summary>
	private IEnumerator fadeIn ()
	{
		
		yield return new WaitForSeconds(0);
		
		if (this.load == 1) {
			Debug.Log ("njdnfj");
			this.loadingimage [0].SetActive (true);
			this.load = 2;
			StartCoroutine (fadeIn ());
		} else if (this.load == 2) {
			this.loadingimage [1].SetActive (true);
			this.load = 3;
			StartCoroutine (fadeIn ());
		
		} else if (this.load == 3) {
			this.loadingimage [2].SetActive (true);
			this.load = 4;
			StartCoroutine (fadeIn ());
		} else if (this.load == 4) {
			this.loadingimage [3].SetActive (true);
			this.load = 5;
			StartCoroutine (fadeIn ());
		} else if (this.load == 5) {
			this.loadingimage [4].SetActive (true);
			this.load = 6;
			StartCoroutine (fadeIn ());
		} else if (this.load == 6) {
			this.loadingimage [5].SetActive (true);
			this.load = 7;
			StartCoroutine (fadeIn ());
		} else if (this.load == 7) {
			this.loadingimage [6].SetActive (true);
			this.load = 8;
			StartCoroutine (fadeIn ());
		} else if (this.load == 8) {
			this.loadingimage [7].SetActive (true);
			this.load = 9;
			StartCoroutine (fadeIn ());
		} else if (this.load == 9) {
			this.loadingimage [8].SetActive (true);
			this.load = 10;
			StartCoroutine (fadeIn ());
		} else if (this.load == 10) {
			this.loadingimage [9].SetActive (true);
			this.load = 11;
			StartCoroutine (fadeIn ());
		} else if (this.load == 11) {
			this.loadingimage [10].SetActive (true);
			this.load = 12;
			StartCoroutine (fadeIn ());
		} else if (this.load == 12) {
			this.loadingimage [11].SetActive (true);
			this.load = 13;
			StartCoroutine (fadeIn ());
		} else if (this.load == 13) {
			this.loadingimage [12].SetActive (true);
			this.load = 14;
			StartCoroutine (fadeIn ());
		} else if (this.load == 14) {
			this.loadingimage [13].SetActive (true);
			this.load = 15;
			StartCoroutine (fadeIn ());
		} else if (this.load == 15) {
			this.loadingimage [14].SetActive (true);
			this.load = 16;
			StartCoroutine (fadeIn ());
		} else if (this.load == 16) {
			this.loadingimage [15].SetActive (true);
			this.load = 17;
			StartCoroutine (fadeIn ());
		} else if (this.load == 17) {
			this.loadingimage [16].SetActive (true);
			this.load = 18;
			StartCoroutine (fadeIn ());
		} else if (this.load == 18) {
			this.loadingimage [17].SetActive (true);
			this.load = 19;
			StartCoroutine (fadeIn ());
		} else if (this.load == 19) {
			this.loadingimage [18].SetActive (true);
			this.load = 20;
			StartCoroutine (fadeIn ());
		} else if (this.load == 20) {
			this.loadingimage [19].SetActive (true);
			this.load = 21;
			StartCoroutine (fadeIn ());
		} else if (this.load == 21) {
			this.loadingimage [20].SetActive (true);
			this.load = 22;
			StartCoroutine (fadeIn ());
		} else if (this.load == 22) {
			this.loadingimage [21].SetActive (true);
			this.load = 23;
			StartCoroutine (fadeIn ());
		} else if (this.load == 23) {
			this.loadingimage [22].SetActive (true);
			this.load = 24;
			StartCoroutine (fadeIn ());
		} else if (this.load == 24) {
			this.loadingimage [23].SetActive (true);
			this.load = 25;
			StartCoroutine (fadeIn ());
		} else if (this.load == 25) {
			this.loadingimage [24].SetActive (true);
			this.load = 26;
			StartCoroutine (fadeIn ());
		} else if (this.load == 26) {
			this.loadingimage [25].SetActive (true);
			this.load = 27;
			StartCoroutine (fadeIn ());
		} else if (this.load == 27) {
			this.loadingimage [26].SetActive (true);
			this.load = 28;
			StartCoroutine (fadeIn ());
		} else if (this.load == 28) {
			this.loadingimage [27].SetActive (true);
			this.load = 29;
			StartCoroutine (fadeIn ());
		} else if (this.load == 29) {
			this.loadingimage [28].SetActive (true);
			this.load = 30;
			StartCoroutine (fadeIn ());
		} else if (this.load == 30) {
			this.loadingimage [29].SetActive (true);
			this.load = 31;
			StartCoroutine (fadeIn ());
		} else if (this.load == 31) {
			this.loadingimage [30].SetActive (true);
			this.load = 32;
			StartCoroutine (fadeIn ());
		} else if (this.load == 32) {
			this.loadingimage [31].SetActive (true);
			this.load = 33;
			StartCoroutine (fadeIn ());
		} else if (this.load == 33) {
			this.loadingimage [32].SetActive (true);
			this.load = 34;
			StartCoroutine (fadeIn ());
		} else if (this.load == 34) {
			this.loadingimage [33].SetActive (true);
			this.load = 35;
			StartCoroutine (fadeIn ());
		} else if (this.load == 35) {
			this.loadingimage [34].SetActive (true);
			this.load = 36;
			StartCoroutine (fadeIn ());
		
		} else if (this.load == 36) {
			// Last image; resetting load to 1 restarts the cycle at loadingimage[0], which is
			// already active.
			this.loadingimage [35].SetActive (true);
			this.load = 1;
			StartCoroutine (fadeIn ());
		}
		
		
	}
	
	
	
	
	/// <summary>
	/// Starts leaving the menu. It records the chosen level, hides the environments and nav
	/// buttons, shows the loading panel and its image sequence, and schedules wait one second later
	/// through Invoke.
	/// </summary>
	public  void Play ()
	{
		
		// Zero-time iTween scales, so both objects snap to these sizes instead of animating.
		iTween.ScaleTo (this.play1, iTween.Hash ("x", 1.1f, "y", 1.1f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0f, "islocal", true));
		iTween.ScaleTo (this.bg, iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0f, "islocal", true));
		// The level is written here and again in wait, so GameManager holds it both when Play is
		// pressed and just before the load starts.
		GameManager.Instance.i_CurrentLevel = levelselect;
		environmentlevels [0].SetActive (false);
		environmentlevels [1].SetActive (false);
		environmentlevels [2].SetActive (false);
		next.SetActive (false);
		back.SetActive (false);
		loading.SetActive (true);
		StartCoroutine (fadeIn ());
		
		// The Play object stays active, but with its renderer and tk2dButton off it is no longer
		// drawn and no longer accepts presses while the load is pending.
		play1.GetComponent<MeshRenderer>().enabled = false;
		play1.GetComponent<tk2dButton> ().enabled = false;
		
		bg.SetActive (false);
		// Invoke finds wait by its name string, so renaming wait stops the load from ever
		// starting.
		Invoke ("wait", 1);
	}
	
	
	
	/// <summary>
	/// Handles a tap on a level card, with pNum as the level number. For 1 to 10 it shows only that
	/// level's preview, leveimg[pNum - 1]. For 14 to 16 it enlarges levels[pNum - 1] to 1.05 and
	/// resets its neighbours among entries 12 to 15 to 1. play1 is shown for every pNum, and other
	/// values change only levelselect.
	/// </summary>
	public void select (int pNum)
	{
		levelselect = pNum;
		
		play1.SetActive (true);
		
		
		
		// Example: pNum 4 activates leveimg[3] and deactivates the other nine entries.
		if (levelselect == 1) {
			
			leveimg [0].SetActive (true);
			
			leveimg [1].SetActive (false);
			
			leveimg [2].SetActive (false);
			
			leveimg [3].SetActive (false);
			
			leveimg [4].SetActive (false);
			
			leveimg [5].SetActive (false);
			
			leveimg [6].SetActive (false);
			
			leveimg [7].SetActive (false);
			
			leveimg [8].SetActive (false);
			
			leveimg [9].SetActive (false);
		
		} else if (levelselect == 2) {
			
			leveimg [1].SetActive (true);
			
			leveimg [0].SetActive (false);
			
			leveimg [2].SetActive (false);
			
			leveimg [3].SetActive (false);
			
			leveimg [4].SetActive (false);
			
			leveimg [5].SetActive (false);
			
			leveimg [6].SetActive (false);
			
			leveimg [7].SetActive (false);
			
			leveimg [8].SetActive (false);
			
			leveimg [9].SetActive (false);
		
		} else if (levelselect == 3) {
			
			leveimg [2].SetActive (true);
			
			leveimg [0].SetActive (false);
			
			leveimg [1].SetActive (false);
			
			leveimg [3].SetActive (false);
			
			leveimg [4].SetActive (false);
			
			leveimg [5].SetActive (false);
			
			leveimg [6].SetActive (false);
			
			leveimg [7].SetActive (false);
			
			leveimg [8].SetActive (false);
			
			leveimg [9].SetActive (false);
		
		} else if (levelselect == 4) {
			
			leveimg [3].SetActive (true);
			
			leveimg [0].SetActive (false);
			
			leveimg [1].SetActive (false);
			
			leveimg [2].SetActive (false);
			
			leveimg [4].SetActive (false);
			
			leveimg [5].SetActive (false);
			
			leveimg [6].SetActive (false);
			
			leveimg [7].SetActive (false);
			
			leveimg [8].SetActive (false);
			
			leveimg [9].SetActive (false);
		
		} else if (levelselect == 5) {
			
			leveimg [4].SetActive (true);
			
			leveimg [0].SetActive (false);
			
			leveimg [1].SetActive (false);
			
			leveimg [2].SetActive (false);
			
			leveimg [3].SetActive (false);
			
			leveimg [5].SetActive (false);
			
			leveimg [6].SetActive (false);
			
			leveimg [7].SetActive (false);
			
			leveimg [8].SetActive (false);
			
			leveimg [9].SetActive (false);
		
		} else if (levelselect == 6) {
			
			leveimg [5].SetActive (true);
			
			leveimg [0].SetActive (false);
			
			leveimg [1].SetActive (false);
			
			leveimg [2].SetActive (false);
			
			leveimg [3].SetActive (false);
			
			leveimg [4].SetActive (false);
			
			leveimg [6].SetActive (false);
			
			leveimg [7].SetActive (false);
			
			leveimg [8].SetActive (false);
			
			leveimg [9].SetActive (false);
		
		} else if (levelselect == 7) {
			
			leveimg [6].SetActive (true);
			
			leveimg [0].SetActive (false);
			
			leveimg [1].SetActive (false);
			
			leveimg [2].SetActive (false);
			
			leveimg [3].SetActive (false);
			
			leveimg [4].SetActive (false);
			
			leveimg [5].SetActive (false);
			
			leveimg [7].SetActive (false);
			
			leveimg [8].SetActive (false);
			
			leveimg [9].SetActive (false);
		
		} else if (levelselect == 8) {
			
			leveimg [7].SetActive (true);
			
			leveimg [0].SetActive (false);
			
			leveimg [1].SetActive (false);
			
			leveimg [2].SetActive (false);
			
			leveimg [3].SetActive (false);
			
			leveimg [4].SetActive (false);
			
			leveimg [5].SetActive (false);
			
			leveimg [6].SetActive (false);
			
			leveimg [8].SetActive (false);
			
			leveimg [9].SetActive (false);
		
		} else if (levelselect == 9) {
			
			leveimg [8].SetActive (true);
			
			leveimg [0].SetActive (false);
			
			leveimg [1].SetActive (false);
			
			leveimg [2].SetActive (false);
			
			leveimg [3].SetActive (false);
			
			leveimg [4].SetActive (false);
			
			leveimg [5].SetActive (false);
			
			leveimg [6].SetActive (false);
			
			leveimg [7].SetActive (false);
			
			leveimg [9].SetActive (false);
		
		} else if (levelselect == 10) {
			
			leveimg [9].SetActive (true);
			
			leveimg [0].SetActive (false);
			
			leveimg [1].SetActive (false);
			
			leveimg [2].SetActive (false);
			
			leveimg [3].SetActive (false);
			
			leveimg [4].SetActive (false);
			
			leveimg [5].SetActive (false);
			
			leveimg [6].SetActive (false);
			
			leveimg [7].SetActive (false);
			
			leveimg [8].SetActive (false);
			
		} else if (levelselect == 11) {
			
		} else if (levelselect == 12) {
			
		} else if (levelselect == 13) {
			
		} else if (levelselect == 14) {
			
			// Zero-time scales, so the selected card snaps to 1.05 and the rest snap back to 1.
			iTween.ScaleTo (this.levels [13], iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			
			iTween.ScaleTo (this.levels [12], iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			
			iTween.ScaleTo (this.levels [14], iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			iTween.ScaleTo (this.levels [15], iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			
		} else if (levelselect == 15) {
			
			iTween.ScaleTo (this.levels [14], iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			
			iTween.ScaleTo (this.levels [12], iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			
			iTween.ScaleTo (this.levels [13], iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			iTween.ScaleTo (this.levels [15], iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			
		} else if (levelselect == 16) {
			
			iTween.ScaleTo (this.levels [15], iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			
			iTween.ScaleTo (this.levels [12], iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			
			iTween.ScaleTo (this.levels [13], iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			iTween.ScaleTo (this.levels [14], iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
			
		}
		
		
		
		
		
	}
	
	/// <summary>
	/// Runs one second after Play: writes the level again, shows the interstitial ad, then starts
	/// loading build scene 2 asynchronously.
	/// </summary>
	private void wait ()
	{
		
		
		
		GameManager.Instance.i_CurrentLevel = levelselect;
		
		Debug.Log (GameManager.Instance.i_CurrentLevel);
		TsAdsManager.ShowAdmobInterstitial ();
		// The load is asynchronous, so Update can redraw bar.progress each frame while it runs.
		bar = Application.LoadLevelAsync (2);
		loadStarted = true;
		
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// Advances the carousel one card. For i from 1 to 9 the cards slide left: the card two places
	/// back leaves to x = -16, the old centre moves to -1.65 and shrinks to 1, the new centre moves
	/// to 0.35 and grows to 1.25, and the next card enters at 2.35. Both nav buttons are disabled
	/// first, and the rightmost card's 0.3 second move carries oncomplete awa, which enables them
	/// again. Play is shown only when the new centre's locked flag is false.
	/// </summary>
	public void next1 ()
	{
		
		Debug.Log (this.i);
		
		if (this.i == 0) {
			
			i = 1;
			
			level = 1;
			
			levelselect = 1;
		
		} else if (this.i == 1) {
			
			// First step away from card 1: back appears here, and this branch leaves level
			// unchanged.
			levelselect = 2;
			
			i = 2;
			
			
			back.SetActive (true);
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [0], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [1], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			// Only this last and longest tween carries oncomplete awa, so the buttons stay
			// disabled until the 0.1 and 0.2 second slides have also finished.
			iTween.MoveTo (this.levels [2], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [0], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [1], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			// Level 2 is now centred, so Play follows LEVEL_2_LOCKED.
			if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			
			forwardMoves++;
		
		} else if (this.i == 2) {
			
			i = 3;
			
			level = 3;
			
			levelselect = 3;
			
			
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [0], iTween.Hash ("x", -16f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [1], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [2], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [3], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [1], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [2], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			forwardMoves++;
		
		} else if (this.i == 3) {
			
			// Example: at i = 3, levels[1] leaves, levels[2] moves to -1.65, levels[3] takes the
			// centre, levels[4] enters, and i, level and levelselect all become 4.
			i = 4;
			
			level = 4;
			
			levelselect = 4;
			
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [1], iTween.Hash ("x", -16f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [2], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [3], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [4], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [2], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [3], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			forwardMoves++;
		
		} else if (this.i == 4) {
			
			level = 5;
			
			i = 5;
			
			levelselect = 5;
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [2], iTween.Hash ("x", -16f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [3], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [4], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [5], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [3], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [4], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			forwardMoves++;
		
		} else if (this.i == 5) {
			
			level = 6;
			
			i = 6;
			
			levelselect = 6;
			
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [3], iTween.Hash ("x", -16f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [4], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [5], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [6], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [4], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [5], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			forwardMoves++;
		
		} else if (this.i == 6) {
			
			level = 7;
			
			i = 7;
			
			levelselect = 7;
			
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [4], iTween.Hash ("x", -16f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [5], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [6], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [7], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [5], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [6], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_7_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			forwardMoves++;
		
		} else if (this.i == 7) {
			
			level = 8;
			
			i = 8;
			
			levelselect = 8;
			
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [5], iTween.Hash ("x", -16f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [6], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [7], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [8], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [6], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [7], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_8_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			forwardMoves++;
		
		} else if (this.i == 8) {
			
			level = 9;
			
			i = 9;
			
			levelselect = 9;
			
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [6], iTween.Hash ("x", -16f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [7], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [8], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [9], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [7], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [8], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_9_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			forwardMoves++;
		
		} else if (this.i == 9) {
			
			// Card 10 becomes the centre and no card enters from the right, so awa rides on the
			// centring move and next is hidden.
			level = 10;
			
			i = 10;
			
			levelselect = 10;
			
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [7], iTween.Hash ("x", -16f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [8], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [9], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [8], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [9], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			next.SetActive (false);
			
			if (PlayerPrefsX.GetBool("LEVEL_10_LOCKED") == false) {

				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			forwardMoves++;
		
		} else if (this.i == 10) {
			
			// Past card 10 the cards are swapped by activation instead of sliding. levels[9] is
			// hidden and levels[10] shown, with no tween and so no buttons disabled.
			level = 11;
			
			i = 11;
			
			levels [9].SetActive (false);
			
			levels [10].SetActive (true);
			
			
			forwardMoves++;
		
		} else if (this.i == 11) {
			
			level = 12;
			
			// i becomes 0 here; the i == 0 branch then sets the position back to 1 without moving
			// any card.
			i = 0;
			
			levels [10].SetActive (false);
			
			levels [11].SetActive (true);
			
			
			// Play is only hidden when card 12 is locked; this branch never shows it.
			if (PlayerPrefsX.GetBool("LEVEL_12_LOCKED")) {
				
				play1.SetActive (false);
			
			}
			forwardMoves++;
		
		} 
	
	}
	
	
	
	
	
	/// <summary>
	/// Shows both nav buttons; stop1 and stop2 each show just one. None of the three changes
	/// whether the buttons' tk2dButton is enabled.
	/// </summary>
	public void stop ()
	{
		
		next.SetActive (true);
		
		back.SetActive (true);
	
	}
	
	
	public void stop1 ()
	{
		
		next.SetActive (true);
	
	}
	
	public void stop2 ()
	{
		
		back.SetActive (true);
	
	}
	
	/// <summary>
	/// Moves the carousel back one card, mirroring next1. For i from 2 to 9, the card on the right
	/// leaves to x = 6, the remaining cards shift right, the new centre moves to 0.35 and grows to
	/// 1.25, and the old centre shrinks to 1. As in next1, both buttons are disabled and awa on the
	/// 0.3 second move enables them again. At i = 1 no branch does anything, so back has no effect
	/// on the first card.
	/// </summary>
	public void back1 ()
	{
		
		// Positions 13 and 14 only copy i into level. The level == 12 test comes before the i
		// tests, so card 12 is recognised by level rather than by i.
		if (this.i == 14) {
			level = 14;
		} else if (this.i == 13) {
			level = 13;
		} else if (this.level == 12) {
			
			// Swaps back from card 12 to card 11 by activation. Play is shown when level 11 is
			// unlocked and left as it was otherwise.
			level = 11;
			
			i = 11;
			
			levels [11].SetActive (false);
			
			levels [10].SetActive (true);
			
			if (PlayerPrefsX.GetBool("LEVEL_11_LOCKED") == false) {
				
				play1.SetActive (true);
			
			}
			
		
		} else if (this.i == 11) {
			
			level = 10;
			
			i = 10;
			
			
			
			levels [10].SetActive (false);
			
			levels [9].SetActive (true);
			
			if (PlayerPrefsX.GetBool("LEVEL_10_LOCKED") == false) {
				
				play1.SetActive (true);
			
			}
		
		} else if (this.i == 10) {
			
			// Returning from card 10 shows next again. No card sits right of card 10, so nothing
			// leaves the screen; levels[9] moves to 2.35 and shrinks while levels[8] becomes the
			// centre.
			level = 9;
			
			i = 9;
			
			next.SetActive (true);
			
			levelselect = 9;
			
			
			
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [7], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [8], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [9], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [9], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [8], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			
			
			if (PlayerPrefsX.GetBool("LEVEL_9_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			
		} else if (this.i == 9) {
			
			// Example: from i = 9, levels[9] exits to 6, levels[6] moves to -1.65, levels[7] takes
			// the centre at 1.25 scale, levels[8] moves to 2.35 with awa, and i, level and
			// levelselect become 8.
			i = 8;
			
			level = 8;
			
			levelselect = 8;
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [9], iTween.Hash ("x", 6f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [6], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [7], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [8], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [8], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [7], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_8_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
		
		} else if (this.i == 8) {
			
			i = 7;
			
			level = 7;
			
			levelselect = 7;
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [8], iTween.Hash ("x", 6f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [5], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [6], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [7], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [7], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [6], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_7_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
		
		} else if (this.i == 7) {
			
			i = 6;
			
			level = 6;
			
			levelselect = 6;
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [7], iTween.Hash ("x", 6f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [4], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [5], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [6], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [6], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [5], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
		
		} else if (this.i == 6) {
			
			i = 5;
			
			level = 5;
			
			levelselect = 5;
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [6], iTween.Hash ("x", 6f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [3], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [4], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [5], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [5], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [4], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
		
		} else if (this.i == 5) {
			
			i = 4;
			
			level = 4;
			
			levelselect = 4;
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [5], iTween.Hash ("x", 6f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [2], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [3], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [4], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [4], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [3], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
		
		} else if (this.i == 4) {
			
			i = 3;
			
			level = 3;
			
			levelselect = 3;
			
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [4], iTween.Hash ("x", 6f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [1], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [2], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [3], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [3], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [2], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			
			if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
		
		} else if (this.i == 3) {
			
			i = 2;
			
			level = 2;
			
			levelselect = 2;
			Debug.Log("jjj");
			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [3], iTween.Hash ("x", 6f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [0], iTween.Hash ("x", -1.65f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.MoveTo (this.levels [1], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [2], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [2], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [1], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
		
		} else if (this.i == 2) {
			
			// Back at the first card: back is hidden, levels[0] returns to the centre, and Play
			// follows the LEVEL_1_LOCKED flag. levelselect is reset to 1 after the tweens start.
			i = 1;
			
			Debug.Log("00");
			back.SetActive (false);

			next.GetComponent<tk2dButton> ().enabled = false;
			
			back.GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (this.levels [2], iTween.Hash ("x", 6f, "easeType", iTween.EaseType.linear, "time", 0.05f, "islocal", true));
			
			iTween.MoveTo (this.levels [0], iTween.Hash ("x", 0.35f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			iTween.MoveTo (this.levels [1], iTween.Hash ("x", 2.35f, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "awa", "oncompletetarget", gameObject));
			
			iTween.ScaleTo (this.levels [1], iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f, "islocal", true));
			
			iTween.ScaleTo (this.levels [0], iTween.Hash ("x", 1.25f, "y", 1.25f, "z", 1.25f, "easeType", iTween.EaseType.linear, "time", 0.2f, "islocal", true));
			
			if (PlayerPrefsX.GetBool("LEVEL_1_LOCKED") == false) {
				
				play1.SetActive (true);
			
			} else {
				
				play1.SetActive (false);
			
			}
			
			levelselect = 1;
		
		} else if (this.i == 1) {
			
		
		}
	
	}
	
	
	/// <summary>
	/// Disables both nav buttons; backfalse does the same in the opposite order.
	/// </summary>
	public void nextfalse ()
	{
		back.GetComponent<tk2dButton> ().enabled = false;
		
		next.GetComponent<tk2dButton> ().enabled = false;
	}
	
	public void backfalse ()
	{
		next.GetComponent<tk2dButton> ().enabled = false;
		
		back.GetComponent<tk2dButton> ().enabled = false;
	}
	
	/// <summary>
	/// Enables both nav buttons again. iTween calls this by name through oncomplete on the final
	/// slide of each carousel step, so the name must stay as it is.
	/// </summary>
	public void awa ()
	{
		next.GetComponent<tk2dButton> ().enabled = true;
		
		back.GetComponent<tk2dButton> ().enabled = true;
	
	}
	
	public void backtrue ()
	{
	}
	
	
	/// <summary>
	/// First step of the unlock reveal for count: it swaps one Glow frame for the next and
	/// schedules glow1 half a second later. Each later step does the same on the next frame of that
	/// level's block. Odd counts end after glow2 and even counts after glow3, and the last step
	/// plays the level's particles and sound and schedules en two seconds on. Count 2 runs Glow[0]
	/// to Glow[4], with en 3.5 seconds after glow starts; count 3 runs Glow[5] to Glow[8], with en
	/// after 3 seconds.
	/// </summary>
	public void glow ()
	{
		
		
		if (count == 2) {
			Glow[0].SetActive (false);
			Glow [1].SetActive (true);
			
			Invoke ("glow1", 0.5f);
		}
		if (count == 3) {
			
			Glow[5].SetActive (false);
			Glow [6].SetActive (true);
			
			Invoke ("glow1", 0.5f);
		}
		if (count == 4) {
			Glow[9].SetActive (false);
			Glow [10].SetActive (true);
			
			Invoke ("glow1", 0.5f);
		}
		if (count == 5) {
			Glow[14].SetActive (false);
			Glow [15].SetActive (true);
			
			Invoke ("glow1", 0.5f);
		}
		
		if (count == 6) {
			Glow[18].SetActive (false);
			Glow [19].SetActive (true);
			
			Invoke ("glow1", 0.5f);
		}
		
		if (count == 7) {
			Glow[23].SetActive (false);
			Glow [24].SetActive (true);
			
			Invoke ("glow1", 0.5f);
		}
		
		if (count == 8) {
			Glow[27].SetActive (false);
			Glow [28].SetActive (true);
			
			Invoke ("glow1", 0.5f);
		}
		if (count == 9) {
			Glow[32].SetActive (false);
			Glow [33].SetActive (true);
			
			Invoke ("glow1", 0.5f);
		}
		
		if (count == 10) {
			Glow[36].SetActive (false);
			Glow [37].SetActive (true);
			
			Invoke ("glow1", 0.5f);
		}
	}
	
	/// <summary>
	/// Second reveal step: advances each count's frame by one more and schedules glow2, using the
	/// same count guards as glow.
	/// </summary>
	public void glow1 ()
	{
		
		
		if (count == 2) {
			Glow[1].SetActive (false);
			Glow [2].SetActive (true);
			
			Invoke ("glow2", 0.5f);
		}
		if (count == 3) {
			Glow[6].SetActive (false);
			Glow [7].SetActive (true);
			
			Invoke ("glow2", 0.5f);
		}
		if (count == 4) {
			Glow[10].SetActive (false);
			Glow [11].SetActive (true);
			
			Invoke ("glow2", 0.5f);
		}
		if (count == 5) {
			
			Glow[15].SetActive (false);
			Glow [16].SetActive (true);
			
			Invoke ("glow2", 0.5f);
		}
		
		if (count == 6) {
			Glow[19].SetActive (false);
			Glow [20].SetActive (true);
			
			Invoke ("glow2", 0.5f);
		}
		
		if (count == 7) {
			Glow[24].SetActive (false);
			Glow [25].SetActive (true);
			
			Invoke ("glow2", 0.5f);
		}
		
		if (count == 8) {
			Glow[28].SetActive (false);
			Glow [29].SetActive (true);
			
			Invoke ("glow2", 0.5f);
		}
		if (count == 9) {
			Glow[33].SetActive (false);
			Glow [34].SetActive (true);
			
			Invoke ("glow2", 0.5f);
		}
		if (count == 10) {
			Glow[37].SetActive (false);
			Glow [38].SetActive (true);
			
			Invoke ("glow2", 0.5f);
		}
	}
	
	
	
	
	
	/// <summary>
	/// Third reveal step. For counts 3, 5, 7 and 9 it is the last: it shows the final frame, plays
	/// part[count - 2] and queues en. For even counts it queues glow3 instead.
	/// </summary>
	public void glow2 ()
	{
		if (count == 2) {
			Glow[2].SetActive (false);
			Glow [3].SetActive (true);
			
			
			Invoke ("glow3", 0.5f);
		}
		// Example: count 3 shows Glow[8], plays part[1] and calls en two seconds later.
		if (count == 3) {
			Glow[7].SetActive (false);
			Glow [8].SetActive (true);
			part [1].GetComponent<ParticleSystem> ().Play ();
			part [1].GetComponent<AudioSource> ().Play ();
			Invoke ("en", 2f);
		}
		if (count == 4) {
			Glow[11].SetActive (false); 
			Glow [12].SetActive (true);
			
			Invoke ("glow3", 0.5f);
		}
		if (count == 5) {
			Glow[16].SetActive (false);
			Glow [17].SetActive (true);
			part [3].GetComponent<ParticleSystem> ().Play ();
			part [3].GetComponent<AudioSource> ().Play ();
			Invoke ("en", 2f);
		}
		if (count == 6) {
			Glow[20].SetActive (false);
			Glow [21].SetActive (true);
			
			Invoke ("glow3", 0.5f);
		}
		
		if (count == 7) {
			Glow[25].SetActive (false);
			Glow [26].SetActive (true);
			part [5].GetComponent<ParticleSystem> ().Play ();
			part [5].GetComponent<AudioSource> ().Play ();
			Invoke ("en", 2f);
		}
		if (count == 8) {
			Glow[29].SetActive (false);
			Glow [30].SetActive (true);
			
			Invoke ("glow3", 0.5f);
		}
		if (count == 9) {
			Glow[34].SetActive (false);
			Glow [35].SetActive (true);
			part [7].GetComponent<ParticleSystem> ().Play ();
			part [7].GetComponent<AudioSource> ().Play ();
			Invoke ("en", 2f);
		}
		
		if (count == 10) {
			Glow[38].SetActive (false); 
			Glow [39].SetActive (true);
			
			Invoke ("glow3", 0.5f);
		}
		
		
	}
	/// <summary>
	/// Fourth and last step, reached only for the even counts 2 to 10; shows the final frame, plays
	/// part[count - 2] and queues en.
	/// </summary>
	public void glow3 ()
	{
		if (count == 2) {
			Glow[3].SetActive (false);
			Glow [4].SetActive (true);
			part [0].GetComponent<ParticleSystem> ().Play ();
			part [0].GetComponent<AudioSource> ().Play ();
			Invoke ("en", 2f);
		}
		
		
		if (count == 4) {
			Glow[12].SetActive (false); 
			Glow [13].SetActive (true);
			part [2].GetComponent<ParticleSystem> ().Play ();
			part [2].GetComponent<AudioSource> ().Play ();
			Invoke ("en", 2f);
		}
		
		if (count == 6) {
			Glow[21].SetActive (false); 
			Glow [22].SetActive (true);
			part [4].GetComponent<ParticleSystem> ().Play ();
			part [4].GetComponent<AudioSource> ().Play ();
			Invoke ("en", 2f);
		}
		
		if (count == 8) {
			Glow[30].SetActive (false); 
			Glow [31].SetActive (true);
			part [6].GetComponent<ParticleSystem> ().Play ();
			part [6].GetComponent<AudioSource> ().Play ();
			Invoke ("en", 2f);
		}
		
		if (count == 10) {
			Glow[39].SetActive (false);
			Glow [40].SetActive (true);
			part [8].GetComponent<ParticleSystem> ().Play ();
			part [8].GetComponent<AudioSource> ().Play ();
			Invoke ("en", 2f);
		}
		
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Finishes the reveal. It hides locked[count - 2], enables the tk2dButton and ScaleBtnEffect
	/// on levels[count - 1], and sets i and level to count. It moves no card and leaves levelselect
	/// unchanged.
	/// </summary>
	public void en ()
	{
		// Example: count 2 hides locked[0], enables levels[1], and sets i and level to 2.
		if (count == 2) {
			locked[0].SetActive (false);
			
			levels [1].GetComponent<tk2dButton> ().enabled = true;
			
			levels [1].GetComponent<ScaleBtnEffect> ().enabled = true;
			
			i = 2;
			
			level = 2;
		
		}
		
		
		if (count == 3) {
			locked[1].SetActive (false);
			
			levels [2].GetComponent<tk2dButton> ().enabled = true;
			
			levels [2].GetComponent<ScaleBtnEffect> ().enabled = true;
			
			i = 3;
			
			level = 3;
		
		}
		
		
		if (count == 4) {
			locked[2].SetActive (false);
			
			levels [3].GetComponent<tk2dButton> ().enabled = true;
			
			levels [3].GetComponent<ScaleBtnEffect> ().enabled = true;
			
			i = 4;
			
			level = 4;
		
		}
		
		
		if (count == 5) {
			locked[3].SetActive (false);
			
			levels [4].GetComponent<tk2dButton> ().enabled = true;
			
			levels [4].GetComponent<ScaleBtnEffect> ().enabled = true;
			
			i = 5;
			
			level = 5;
		
		}
		
		
		if (count == 6) {
			
			locked[4].SetActive (false);
			
			levels [5].GetComponent<tk2dButton> ().enabled = true;
			
			levels [5].GetComponent<ScaleBtnEffect> ().enabled = true;
			
			i = 6;
			
			level = 6;
		
		}
		
		
		
		if (count == 7) {
			
			locked[5].SetActive (false);
			
			levels [6].GetComponent<tk2dButton> ().enabled = true;
			
			levels [6].GetComponent<ScaleBtnEffect> ().enabled = true;
			
			i = 7;
			
			level = 7;
		
		}
		
		
		if (count == 8) {
			
			locked[6].SetActive (false);
			
			levels [7].GetComponent<tk2dButton> ().enabled = true;
			
			levels [7].GetComponent<ScaleBtnEffect> ().enabled = true;
			
			i = 8;
			
			level = 8;
		
		}
		
		
		if (count == 9) {
			
			locked[7].SetActive (false);
			
			levels [8].GetComponent<tk2dButton> ().enabled = true;
			
			levels [8].GetComponent<ScaleBtnEffect> ().enabled = true;
			
			i = 9;
			
			level = 9;
		
		}
		
		if (count == 10) {
			
			locked[8].SetActive (false);
			
			levels [9].GetComponent<tk2dButton> ().enabled = true;
			
			levels [9].GetComponent<ScaleBtnEffect> ().enabled = true;
			
			i = 10;
			
			level = 10;
		
		}
	
	}
	
	
	
	
	
	
	
	
	
	
	
}
