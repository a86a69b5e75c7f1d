/*
 * Singleton that passes the game's sign-in, payment, upload and tracking calls straight to one
 * platform object, a HUAWEIPlatformCaller made with the singleton. It keeps no state of its own,
 * and every result comes from the platform.
 */
namespace SELSAVIO
{
    /// <summary>
    /// This build's platform, HUAWEIPlatformCaller, to which each call is handed on.
    /// </summary>
    public class GKPlatform
    {
        private static GKPlatform instance;

        /// <summary>
        /// Fixed for the singleton's life; Program also reads it directly to get the signed-in
        /// account's arguments.
        /// </summary>
        public readonly IPlatForm platform = new HUAWEIPlatformCaller();

        public static GKPlatform Instance
        {
            get { return instance ?? (instance = new GKPlatform()); }
        }

        public void Login()
        {
            platform.ILoginPlatForm();
        }

        public void LoginCallBack(string userInfo)
        {
            platform.ILoginPlatFormCallBack(userInfo);
        }

        public void PaymentCallBack(string result)
        {
            platform.IPaymentCallBack(result);
        }

        public void UploadUserData()
        {
            platform.IUploadUserData();
        }

        public bool isIAPInitialized()
        {
            return platform.IisIAPInitialized();
        }

        public void TrackPurchaseEvent(string contentID, string contentType, string revenue, string currency)
        {
            platform.ITrackPurchaseEvent(contentID, contentType, revenue, currency);
        }
    }
}
