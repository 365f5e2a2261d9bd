/*
 * Gathers ad-network identifiers and a few fixed numbers used across the program. Some are
 * compile-time constants, some are assignable static fields, and the rest are getter-only
 * properties that pick between two values by AdsSdkController.isMT.
 */
using UnityEngine;

namespace Constants
{
    public static class VellaLia
    {
        /// <summary>
        /// Being const, these values are copied into calling code at compile time, so changing one
        /// requires rebuilding every caller.
        /// </summary>
        public const int MT_PERCENT = 50;
        public const int adcRepeat = 3;
        public const int FreeGoldAward = 1;
        public const string AdColonyVersion = "1.0";
        public const string AdColonyAppId = "YOUR_ADCOLONY_APP_ID";
        public const string AdColonyZone = "YOUR_ADCOLONY_ZONE_ID";
        public const string SERVER = "https://api.vellalia.com";
        /// <summary>
        /// Unlike the const ids, these static fields can be reassigned while the program runs.
        /// </summary>
        public static string RevMobID = "YOUR_REVMOB_APP_ID";
        public static string RevMobPlacementID = "YOUR_REVMOB_PLACEMENT_ID";
        public static string UnityAdsBanner = string.Empty;
        public const string FullscreenPlaceId = "YOUR_FULLSCREEN_PLACE_ID";
        /// <summary>
        /// These two ids are null, not empty.
        /// </summary>
        public const string TopPlaceId = null;
        public const string BottomPlaceId = null;

        /// <summary>
        /// Returns the same string whatever isMT is, unlike the properties below.
        /// </summary>
        public static string Google
        {
            get
            {
                return "YOUR_ADMOB_AD_UNIT_ID";
            }
        }

        public static string ChartBoostAppId
        {
            get
            {
                // isMT is read on every access, so the returned id tracks the flag's current value
                // rather than its value at startup.
                return AdsSdkController.isMT ? "YOUR_CHARTBOOST_APP_ID_MT" : "YOUR_CHARTBOOST_APP_ID";
            }
        }

        public static string ChartBoostAppSecret
        {
            get
            {
                return AdsSdkController.isMT ? "YOUR_CHARTBOOST_APP_SECRET_MT" : "YOUR_CHARTBOOST_APP_SECRET";
            }
        }

        public static string UnityAdsZoneId
        {
            get
            {
                return AdsSdkController.isMT ? "defaultVideoAndPictureZone" : "defaultZone";
            }
        }

        public static string UnityAds
        {
            get
            {
                return AdsSdkController.isMT ? "YOUR_UNITYADS_GAME_ID_MT" : "YOUR_UNITYADS_GAME_ID";
            }
        }

        public static string VungleAndroid
        {
            get
            {
                return AdsSdkController.isMT ? "" : "";
            }
        }

        public static string VungleIOS
        {
            get
            {
                return AdsSdkController.isMT ? "" : "";
            }
        }
    }
}
