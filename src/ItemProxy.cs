using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's items and their icons.
/// </summary>
public class ItemProxy
{
    private static ItemProxy instance;

    /// <summary>
    /// Item id to the count the player owns.
    /// </summary>
    public Dictionary<int, int> playerItems = new Dictionary<int, int>();

    public static ItemProxy Instance
    {
        get { return instance ?? (instance = new ItemProxy()); }
    }

    public int getPlayerItemCount(int id)
    {
        int count;
        return playerItems.TryGetValue(id, out count) ? count : 0;
    }

    /// <summary>
    /// Hands over the icon from Resources/icons, or a blank texture where there is no art.
    /// </summary>
    public void loadItemIconTexture2D(string iconName, Action<Texture2D> callback)
    {
        callback(Resources.Load<Texture2D>("icons/" + iconName) ?? new Texture2D(1, 1) { name = iconName });
    }
}
