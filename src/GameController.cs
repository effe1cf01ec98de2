using UnityEngine;

/// <summary>
/// Sits on the gameplay scene's "GamePlay" object. Starts each level at its first stage and shows
/// the end-of-level dialogs.
/// </summary>
public class GameController : MonoBehaviour
{
    public GameObject levelCompleteDialog;
    public GameObject timeOverDialog;

    void Start()
    {
        // Parkingnew's stages start at 1 and collectfruits' at 0; gamewin is set again by the
        // level's last stage.
        GameManager.Instance.count = 1;
        GameManager.Instance.arrowcount = 0;
        GameManager.Instance.gamewin = false;
    }

    public void ShowLevelCompleteDialog()
    {
        levelCompleteDialog.SetActive(true);
    }

    public void ShowTimeOver()
    {
        timeOverDialog.SetActive(true);
    }
}
