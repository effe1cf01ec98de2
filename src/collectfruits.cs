/*
 * Runs a staged pickup sequence: when this body enters a trigger tagged "Point", it freezes itself
 * and the cart, hides the driving controls and the timer UI, and shows a marker chosen by the
 * current level and its stage counter arrowcount. After 4.5 seconds one of two paths runs. On the
 * last stage of a level, wait opens the level-complete or time-over dialog. On earlier stages,
 * wait1 swaps the markers, advances arrowcount and restores the controls, physics, timer and
 * audio. OnTriggerEnter must always run before either Invoke target, because those targets read
 * the state it sets.
 */
using UnityEngine;

public class collectfruits : MonoBehaviour
{
    /// <summary>
    /// At least seven entries are needed. Entries 0 to 3 are hidden by scaling them to zero and are
    /// restored to fixed scales in wait1. Entries 4 to 6 are toggled active.
    /// </summary>
    public GameObject[] controls;
    /// <summary>
    /// Each level uses its own slice of this array: level 5 uses 3 to 6, level 6 uses 7 to 10,
    /// level 7 uses 11 to 20, level 9 uses 21 to 30, level 10 uses 31 to 40 and level 8 uses 41 to
    /// 47. Levels 8 and 10 also switch off 23 and 25, and level 10 also switches off 28, so
    /// reordering the array changes several levels at once.
    /// </summary>
    public GameObject[] points;
    /// <summary>
    /// Frozen and unfrozen together with this object's own Rigidbody, so the two bodies stay in
    /// step while the marker is shown.
    /// </summary>
    public GameObject cart;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Only colliders tagged "Point" do anything. The point object is destroyed here, and the
    /// remaining work is scheduled by name with Invoke, so renaming wait or wait1 breaks that
    /// scheduling.
    /// </summary>
    public void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Point")
        {
            // Audio and physics are halted before the marker shows. Setting isKinematic stops
            // gravity and forces on both bodies until wait1 clears it.
            AudioListener.pause = true;
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            cart.GetComponent<Rigidbody>().isKinematic = true;
            Destroy(coll.gameObject);
            // Scaling to zero hides these controls while leaving them active, so wait1 only needs
            // to reset their scale to bring them back.
            controls[0].transform.localScale = Vector3.zero;
            controls[1].transform.localScale = Vector3.zero;
            controls[2].transform.localScale = Vector3.zero;
            controls[3].transform.localScale = Vector3.zero;
            controls[4].SetActive(false);
            controls[5].SetActive(false);
            controls[6].SetActive(false);
            // Only the renderers and the button component are disabled, so these objects stay
            // active. GameObject.Find only returns active objects, which lets wait1 find them
            // again by name.
            GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
            // Levels 2, 3 and 4 have a single stage, so the first point ends the level: the timer
            // stops, gamewin is set and wait runs.
            if (GameManager.Instance.i_CurrentLevel == 2)
			{ GameManager.Instance.b_IsTimeEnable = false;
				GameManager.Instance.gamewin = true;
                points[0].SetActive(true);
                Invoke("wait", 4.5f);
            }
			else if(GameManager.Instance.i_CurrentLevel == 3)
			{
				GameManager.Instance.b_IsTimeEnable = false;
				GameManager.Instance.gamewin = true;
                points[1].SetActive(true);
                Invoke("wait", 4.5f);
            }
			else if(GameManager.Instance.i_CurrentLevel == 4)
			{
				GameManager.Instance.b_IsTimeEnable = false;
				GameManager.Instance.gamewin = true;
                points[2].SetActive(true);
                Invoke("wait", 4.5f);
            }
			else if(GameManager.Instance.i_CurrentLevel == 5)
			{
                // In the levels from 5 up, arrowcount is the stage index. For example, in level 5
                // with arrowcount 0, points[3] shows and wait1 later sets arrowcount to 1. The
                // next point then shows points[5] and ends the level through wait.
                if(GameManager.Instance.arrowcount == 0)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[3].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 1)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					GameManager.Instance.gamewin = true;
					points[5].SetActive(true);
					Invoke("wait", 4.5f);
				}
            }
			else if(GameManager.Instance.i_CurrentLevel == 6)
			{
                if(GameManager.Instance.arrowcount == 0)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[7].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 1)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					GameManager.Instance.gamewin = true;
					points[10].SetActive(true);
					Invoke("wait", 4.5f);
				}
            }
			else if(GameManager.Instance.i_CurrentLevel == 7)
			{
                // Level 7 has four stages. Stages 0 to 2 show points 11, 14 and 17 and continue
                // through wait1. Stage 3 shows points[20] and finishes.
                if(GameManager.Instance.arrowcount == 0)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[11].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 1)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[14].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 2)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[17].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 3)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					GameManager.Instance.gamewin = true;
					points[20].SetActive(true);
					Invoke("wait", 4.5f);
				}
            }
			else if(GameManager.Instance.i_CurrentLevel == 9)
			{
                if(GameManager.Instance.arrowcount == 0)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[21].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 1)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[24].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 2)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[27].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 3)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					GameManager.Instance.gamewin = true;
					points[30].SetActive(true);
					Invoke("wait", 4.5f);
				}
            }
			else if(GameManager.Instance.i_CurrentLevel == 8)
			{
                // Each branch tests for an exact level number, so the position of level 8 after
                // level 9 has no effect on which branch is taken.
                if(GameManager.Instance.arrowcount == 0)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[41].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 1)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[43].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 2)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[45].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 3)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					GameManager.Instance.gamewin = true;
					points[47].SetActive(true);
					Invoke("wait", 4.5f);
				}
            }
			else if(GameManager.Instance.i_CurrentLevel == 10)
			{
                // Level 10 has five stages, numbered 0 to 4, which is the most of any level. Only
                // stage 4 sets gamewin.
                if(GameManager.Instance.arrowcount == 0)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[31].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 1)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[34].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 2)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[36].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 3)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					points[38].SetActive(true);
					Invoke("wait1", 4.5f);
				}
				else if(GameManager.Instance.arrowcount == 4)
				{
					GameManager.Instance.b_IsTimeEnable = false;
					GameManager.Instance.gamewin = true;
					points[40].SetActive(true);
					Invoke("wait", 4.5f);
				}
            }
        }
    }

    /// <summary>
    /// The result depends on the GameManager flags. If gameover, time or pause is set, a check1 of
    /// 1 shows the time-over dialog; any other value is first set to 2 and then the level-complete
    /// dialog is shown. If none of those flags is set, the level-complete dialog is shown directly.
    /// </summary>
    public void wait()
    {
        if (GameManager.Instance.gameover || GameManager.Instance.time || GameManager.Instance.pause)
        {
            if (GameManager.Instance.check1 == 1)
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowTimeOver();
            else
            {
                GameManager.Instance.check1 = 2;
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
            }
        }
        else
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
    }

    /// <summary>
    /// Moves the current level to its next stage. It hides the marker that OnTriggerEnter showed,
    /// turns on the next stage's objects and increments arrowcount. It then undoes every freeze and
    /// hide done in OnTriggerEnter.
    /// </summary>
    public void wait1()
    {
        if(GameManager.Instance.i_CurrentLevel == 5)
		{
			points[3].SetActive(false);
			points[6].SetActive(false);
			points[4].SetActive(true);
			GameManager.Instance.arrowcount = 1;
		}
		else if(GameManager.Instance.i_CurrentLevel == 6)
		{
			points[7].SetActive(false);
			points[8].SetActive(false);
			points[9].SetActive(true);
			GameManager.Instance.arrowcount = 1;
		}
		else if(GameManager.Instance.i_CurrentLevel == 7)
		{
			if(GameManager.Instance.arrowcount == 0)
			{
				points[11].SetActive(false);
				points[12].SetActive(true);
				points[13].SetActive(true);
				GameManager.Instance.arrowcount = 1;
			}
			else if(GameManager.Instance.arrowcount == 1)
			{
				points[14].SetActive(false);
				points[15].SetActive(true);
				points[16].SetActive(true);
				GameManager.Instance.arrowcount = 2;
			}
			else if(GameManager.Instance.arrowcount == 2)
			{
				points[17].SetActive(false);
				points[18].SetActive(true);
				points[19].SetActive(true);
				GameManager.Instance.arrowcount = 3;
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 9)
		{
			// At level 9 stage 0, points[23] is switched off. Levels 8 and 10 switch the same
			// index off again at their stage 1.
			if(GameManager.Instance.arrowcount == 0)
			{
				points[21].SetActive(false);
				points[22].SetActive(true);
				points[23].SetActive(false);
				GameManager.Instance.arrowcount = 1;
			}
			else if(GameManager.Instance.arrowcount == 1)
			{
				points[24].SetActive(false);
				points[25].SetActive(false);
				points[26].SetActive(true);
				GameManager.Instance.arrowcount = 2;
			}
			else if(GameManager.Instance.arrowcount == 2)
			{
				points[27].SetActive(false);
				points[28].SetActive(false);
				points[29].SetActive(true);
				GameManager.Instance.arrowcount = 3;
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 8)
		{
			if(GameManager.Instance.arrowcount == 0)
			{
				points[41].SetActive(false);
				points[42].SetActive(true);
				GameManager.Instance.arrowcount = 1;
			}
			else if(GameManager.Instance.arrowcount == 1)
			{
				points[43].SetActive(false);
				points[23].SetActive(false);
				points[44].SetActive(true);
				GameManager.Instance.arrowcount = 2;
			}
			else if(GameManager.Instance.arrowcount == 2)
			{
				points[45].SetActive(false);
				points[25].SetActive(false);
				points[46].SetActive(true);
				GameManager.Instance.arrowcount = 3;
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 10)
		{
			if(GameManager.Instance.arrowcount == 0)
			{
				points[31].SetActive(false);
				points[32].SetActive(true);
				points[33].SetActive(true);
				GameManager.Instance.arrowcount = 1;
			}
			else if(GameManager.Instance.arrowcount == 1)
			{
				points[34].SetActive(false);
				points[23].SetActive(false);
				points[35].SetActive(true);
				GameManager.Instance.arrowcount = 2;
			}
			else if(GameManager.Instance.arrowcount == 2)
			{
				points[36].SetActive(false);
				points[25].SetActive(false);
				points[37].SetActive(true);
				GameManager.Instance.arrowcount = 3;
			}
			else if(GameManager.Instance.arrowcount == 3)
			{
				points[38].SetActive(false);
				points[28].SetActive(false);
				points[39].SetActive(true);
				GameManager.Instance.arrowcount = 4;
			}
		}
        // These restore steps mirror the freeze in OnTriggerEnter. A control hidden there but not
        // restored here stays hidden for the rest of the level.
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
        cart.GetComponent<Rigidbody>().isKinematic = false;
        // These scales must match the controls' scene scales, because zero scaling loses the
        // original values. Here entries 0 and 1 are restored to 1.25 and entries 2 and 3 to 1.
        controls[0].transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
        controls[1].transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
        controls[2].transform.localScale = Vector3.one;
        controls[3].transform.localScale = Vector3.one;
        controls[4].SetActive(true);
        controls[6].SetActive(true);
        controls[5].SetActive(true);
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = true;
        // The timer restarts and audio resumes last, after the controls and physics are back in
        // place.
        GameManager.Instance.b_IsTimeEnable = true;
        AudioListener.pause = false;
    }
}
