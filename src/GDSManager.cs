using System.Collections.Generic;
using JsonFx.Json;
using UnityEngine;

/// <summary>
/// Holds the data tables, read from Resources/gds; a missing table is empty.
/// </summary>
public class GDSManager
{
    private static GDSManager instance;

    /// <summary>
    /// GameConfigGDS rows: ID to CONTENT.
    /// </summary>
    public Dictionary<int, string> gameconfigGDS = new Dictionary<int, string>();

    /// <summary>
    /// LocalizationGDS rows: S_KEY to S_CONTENT.
    /// </summary>
    public Dictionary<string, string> localizationGDS = new Dictionary<string, string>();

    /// <summary>
    /// IapGDS rows by iap_id.
    /// </summary>
    public Dictionary<int, IapGDS> iapGDS = new Dictionary<int, IapGDS>();

    public static GDSManager Instance
    {
        get { return instance ?? (instance = new GDSManager()); }
    }

    public void LoadAll()
    {
        gameconfigGDS.Clear();
        foreach (var row in Load<GameConfigGDS>("gameconfig"))
            gameconfigGDS[row.ID] = row.CONTENT;
        localizationGDS.Clear();
        foreach (var row in Load<LocalizationGDS>("localization"))
            localizationGDS[row.S_KEY] = row.S_CONTENT;
        iapGDS.Clear();
        foreach (var row in Load<IapGDS>("iap"))
            iapGDS[row.iap_id] = row;
    }

    private static T[] Load<T>(string name)
    {
        var asset = Resources.Load<TextAsset>("gds/" + name);
        return asset == null ? new T[0] : JsonReader.Deserialize<T[]>(asset.text) ?? new T[0];
    }
}
