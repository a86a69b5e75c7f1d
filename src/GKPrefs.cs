using UnityEngine;

/// <summary>
/// The game's settings kept on the device.
/// </summary>
public static class GKPrefs
{
    public static int GetNewGameFlag()
    {
        return PlayerPrefs.GetInt("new_game_flag", 0);
    }
}
