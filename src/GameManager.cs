/// <summary>
/// The game's state for the whole run: one instance that every scene shares, so the level chosen
/// on a level-select screen reaches the gameplay scene.
/// </summary>
public class GameManager
{
    public static readonly GameManager Instance = new GameManager();

    /// <summary>One-based level being played or chosen.</summary>
    public int i_CurrentLevel = 1;
    /// <summary>Parkingnew's stage, from 1.</summary>
    public int count;
    /// <summary>collectfruits' stage, from 0.</summary>
    public int arrowcount;
    /// <summary>Which extra controls controlson brings back: 1 for control[2] and [3], 2 for [4].</summary>
    public int i;
    public int check1;
    /// <summary>Enemy cars destroyed.</summary>
    public int enemy;
    /// <summary>daynightrain's last draws: time of day, day sky and night sky.</summary>
    public int tim;
    public int daysky;
    public int nightsky;
    public float parkingbar;
    public float fuelamount;
    public bool b_IsTimeEnable;
    public bool gamewin;
    public bool gameover;
    public bool time;
    public bool pause;
    public bool firsttimeparking;
    public bool FadeProcess;
    public bool nextlevel;
    public bool backlevel;
}
