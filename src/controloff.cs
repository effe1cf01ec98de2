/*
 * Ends the level at once when off is called. It stops the timer, sets the camera distance, hides
 * the controls and the pause and timer UI, marks the level as won and then runs wait after 0.25
 * seconds. wait follows the same dialog rules as the pickup script's wait.
 */
using UnityEngine;

public class controloff : MonoBehaviour
{
    /// <summary>
    /// Here controls[5] must carry an RCC_Camera component, while entries 0 to 3 are scaled to zero
    /// and entries 4 and 6 are deactivated.
    /// </summary>
    public GameObject[] controls;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void off()
    {
        GameManager.Instance.b_IsTimeEnable = false;
        controls[5].GetComponent<RCC_Camera>().TPSDistance = 4.5f;
        controls[0].transform.localScale = Vector3.zero;
        controls[1].transform.localScale = Vector3.zero;
        controls[2].transform.localScale = Vector3.zero;
        controls[3].transform.localScale = Vector3.zero;
        controls[4].SetActive(false);
        controls[6].SetActive(false);
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
        GameManager.Instance.gamewin = true;
        // The delayed call is found by the method name "wait", so renaming that method stops the
        // dialog from opening.
        Invoke("wait", 0.25f);
    }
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
}
