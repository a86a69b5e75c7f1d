/// <summary>
/// Holds the fully qualified name of Unity's Android player Java class.
/// </summary>
public static class NativeInvoke
{
    public const string unityPlayerClassName = "com.unity3d.player.UnityPlayer";
}
