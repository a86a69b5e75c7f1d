using UnityEngine;

namespace SELSAVIO
{
    public static class GKOther
    {
        /// <summary>
        /// Lets the activity's other views draw over the game's surface view.
        /// </summary>
        public static void SurfaceViewSetZOrderNotTop()
        {
            using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
            {
                unityPlayer.CallStatic("setSurfaceViewZOrderOnTop", false);
            }
        }
    }
}
