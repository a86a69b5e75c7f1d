// Stand-in for the push notification SDK's Java class (KaopuPushLib): it keeps whether it was
// inited and started, and with which activity.
using UnityEngine;

public static class KaopuPushLib
{
    public static AndroidJavaObject initedWith;
    public static AndroidJavaObject startedWith;

    public static void biduPushInit(AndroidJavaObject activity) { initedWith = activity; }

    public static void baiduPushStartWork(AndroidJavaObject activity) { startedWith = activity; }
}
