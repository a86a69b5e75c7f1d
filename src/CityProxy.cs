/*
 * Lazily created singleton holding the player's city, its workers and the resource-fog flag.
 * GetWorkers filters the shared list by type into a new list, which is empty when none match.
 */
using System.Collections.Generic;
using GKClient;

/// <summary>
/// The player's city and its timed jobs.
/// </summary>
public class CityProxy
{
    private static CityProxy instance;

    public CityVO City;
    public List<WorkerVO> workers = new List<WorkerVO>();
    public bool resourceFogEnable;

    public static CityProxy Instance
    {
        get { return instance ?? (instance = new CityProxy()); }
    }

    public List<WorkerVO> GetWorkers(WorkerType type)
    {
        return workers.FindAll(w => w.type == type);
    }

    public bool canShowFog()
    {
        return resourceFogEnable;
    }
}
