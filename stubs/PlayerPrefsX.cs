// Small replacement for the PlayerPrefsX script, written from this project's calls: a bool kept as
// the int 1 in PlayerPrefs.
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool GetBool(string name)
    {
        return PlayerPrefs.GetInt(name) == 1;
    }
}
