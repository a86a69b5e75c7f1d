using UnityEngine;

/// <summary>
/// Starts this part of the game: the SDK's callback object, the data tables and the sign-in.
/// </summary>
public class GameBoot : MonoBehaviour
{
    private void Start()
    {
        new GameObject("SDKTrackerCallbacks").AddComponent<SDKTrackerCallbacks>();
        GDSManager.Instance.LoadAll();
        SignIn();
    }

    public static void SignIn()
    {
        HUAWEIPlatformCaller.auth();
        SDKTrackerCallbacks.Instance.Login();
    }
}
