using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the scenes that the host builds, with the host's own commands. The engine and
/// GameManager are one per process, so each test starts from a fresh game state.
/// </summary>
public abstract class Play
{
    static Play()
    {
        Scenes.Register();
    }

    protected Play()
    {
        foreach (var field in typeof(GameManager).GetFields())
            if (!field.IsStatic)
                field.SetValue(GameManager.Instance, field.GetValue(new GameManager()));
        for (int n = 1; n <= 12; n++)
            PlayerPrefs.SetInt("LEVEL_" + n + "_LOCKED", 0);
        TsAdsManager.interstitialRequests = 0;
    }

    protected static GameManager Game => GameManager.Instance;

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines)
            Host.Execute(line);
    }

    protected static GameObject Find(string name) => Host.Find(name);

    protected static T Get<T>(string name) where T : class => Host.Find(name).GetComponent<T>();

    protected static bool Active(string name) => Host.Find(name).activeSelf;

    protected static float Scale(string name) => Host.Find(name).transform.localScale.x;

    protected static bool Gone(string name) => !Engine.objects.Exists(o => o.name == name);

    /// <summary>Opens the gameplay scene at a level and runs its first frame.</summary>
    protected static void Level(int level)
    {
        Game.i_CurrentLevel = level;
        Run("load gameplay", "wait 0.1");
    }
}
