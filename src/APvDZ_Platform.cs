/*
 * Holds build-wide settings chosen by one PLATFORM value in `current`: links, service keys and
 * ids, a name prefix, and feature switches such as lite, ads and upgrade. The static constructor
 * calls each Attach method once, and each reads only `current` and fills one private static field
 * through a switch. Platforms a switch does not list keep its default, an empty string or false.
 * The public read-only properties return those cached fields, so callers see values fixed at type
 * initialization rather than recomputed on each read.
 */
using UnityEngine;

public class APvDZ_Platform
{
    /// <summary>
    /// The one input every setting is derived from. Because the class has an explicit static
    /// constructor, touching this field from elsewhere first runs the constructor with the value
    /// set here, so assigning a new value at runtime leaves every derived property holding the old
    /// platform's values.
    /// </summary>
    public static PLATFORM current = PLATFORM.GooglePlay_Paid;
    /// <summary>
    /// The runtime runs this once, before the first access to any static member of the class, so
    /// every property below is already filled when it is first read.
    /// </summary>
    static APvDZ_Platform()
    {
        Debug.Log("constructor APvDZ_Platform");

        // No Attach method reads another's result, only `current`, so the order of these calls
        // does not change any value.
        AttachSocialLink();
        AttachSocial();
        AttachReviewLink();
        AttachGoogleAccountID();
        AttachPrefix();
        AttachIsGameCenter();
        AttachIsShopCoins();
        AttachFlurryKey();
        AttachReviewLevelNumber();
        AttachIsStandAlone();
        AttachBuyLink();
        AttachInMobiAnalytics();
        AttachIsLite();
        AttachCanCheat();
        AttachCanUpgrade();
        AttachPromotionId();
        AttachAd();
    }

    #region platform data
#region social link
    /// <summary>
    /// Set only by AttachSocialLink; stays empty for platforms that method does not list, such as
    /// PLATFORM.Web or PLATFORM.MAC.
    /// </summary>
    private static string _social_link;
    public static string social_link { get { return _social_link; } }

    static void AttachSocialLink()
    {
        string send = string.Empty;
        switch (current)
        {
            case PLATFORM.GooglePlay_Rus_Paid:
            case PLATFORM.GooglePlay_Rus_Lite:
                {
                    send = "http://www.game-site.example/androidrus";
                    break;
                }
            // The two GooglePlay_Paid and GooglePlay_Lite cases and the Android_International_Free
            // case below all yield the same link, so editing one of them does not change the
            // others.
            case PLATFORM.GooglePlay_Paid:
            case PLATFORM.GooglePlay_Lite:
                {
                    send = "http://www.game-site.example/android";
                    break;
                }
            case PLATFORM.Android_International_Free:
                {
                    send = "http://www.game-site.example/android";
                    break;
                }
            case PLATFORM.Samsung_World:
                {
                    send = "http://www.game-site.example/android_sa";
                    break;
                }
            case PLATFORM.Samsung_Rus:
                {
                    send = "http://www.game-site.example/android_sa_rus";
                    break;
                }
            // Amazon_full and Amazon_lite get the same link through two separate cases, so each
            // case must be edited on its own.
            case PLATFORM.Amazon_full:
                {
                    send = "http://www.game-site.example/android_am";
                    break;
                }
            case PLATFORM.Amazon_lite:
                {
                    send = "http://www.game-site.example/android_am";
                    break;
                }
        }
        _social_link = send;
    }
#endregion
#region social
    /// <summary>
    /// Three values set together by AttachSocial; a platform gets all three from the same case.
    /// </summary>
    private static string _fbAppId;
    private static string _twKey;
    private static string _twSecret;
    public static string fbAppId { get { return _fbAppId; } }
    public static string twKey { get { return _twKey; } }
    public static string twSecret { get { return _twSecret; } }
    static void AttachSocial()
    {
        // Reset first so that any platform without a case below ends with all three empty instead
        // of keeping a value left over from an earlier run.
        _fbAppId = string.Empty;
        _twKey = string.Empty;
        _twSecret = string.Empty;
        switch (current)
        {
            case PLATFORM.GooglePlay_Rus_Paid:
            case PLATFORM.GooglePlay_Rus_Lite:
                {
                    _fbAppId = "YOUR_FACEBOOK_APP_ID_RUS";
                    _twKey = "YOUR_TWITTER_KEY_RUS";
                    _twSecret = "YOUR_TWITTER_SECRET_RUS";
                    break;
                }
            case PLATFORM.GooglePlay_Paid:
                {
                    _fbAppId = "YOUR_FACEBOOK_APP_ID_PAID";
                    _twKey = "YOUR_TWITTER_KEY_PAID";
                    _twSecret = "YOUR_TWITTER_SECRET_PAID";
                    break;
                }
            case PLATFORM.GooglePlay_Lite:
                {
                    _fbAppId = "YOUR_FACEBOOK_APP_ID_LITE";
                    _twKey = "YOUR_TWITTER_KEY_LITE";
                    _twSecret = "YOUR_TWITTER_SECRET_LITE";
                    break;
                }
            // Takes its app id from the lite group but its key and secret from the free group;
            // Amazon_lite below copies this same mix.
            case PLATFORM.Android_International_Free:
                {
                    _fbAppId = "YOUR_FACEBOOK_APP_ID_LITE";
                    _twKey = "YOUR_TWITTER_KEY_FREE";
                    _twSecret = "YOUR_TWITTER_SECRET_FREE";
                    break;
                }
            // Shares all three values with GooglePlay_Paid and Amazon_full, while Samsung_Rus
            // shares the GooglePlay_Rus values.
            case PLATFORM.Samsung_World:
                {
                    _fbAppId = "YOUR_FACEBOOK_APP_ID_PAID";
                    _twKey = "YOUR_TWITTER_KEY_PAID";
                    _twSecret = "YOUR_TWITTER_SECRET_PAID";
                    break;
                }
            case PLATFORM.Samsung_Rus:
                {
                    _fbAppId = "YOUR_FACEBOOK_APP_ID_RUS";
                    _twKey = "YOUR_TWITTER_KEY_RUS";
                    _twSecret = "YOUR_TWITTER_SECRET_RUS";
                    break;
                }
            case PLATFORM.Amazon_full:
                {
                    _fbAppId = "YOUR_FACEBOOK_APP_ID_PAID";
                    _twKey = "YOUR_TWITTER_KEY_PAID";
                    _twSecret = "YOUR_TWITTER_SECRET_PAID";
                    break;
                }
            case PLATFORM.Amazon_lite:
                {
                    _fbAppId = "YOUR_FACEBOOK_APP_ID_LITE";
                    _twKey = "YOUR_TWITTER_KEY_FREE";
                    _twSecret = "YOUR_TWITTER_SECRET_FREE";
                    break;
                }
        }
    }
#endregion
#region review link
    /// <summary>
    /// Only the six GooglePlay and Amazon platforms get a value; Samsung_World, Samsung_Rus and
    /// Android_International_Free get an empty link.
    /// </summary>
    private static string _review_link;
    public static string review_link { get { return _review_link; } }
    static void AttachReviewLink()
    {
        string send = string.Empty;
        switch (current)
        {
            case PLATFORM.GooglePlay_Rus_Paid:
                {
                    send = "https://play.google.com/store/apps/details?id=com.renbemex.superplants";
                    break;
                }
            case PLATFORM.GooglePlay_Rus_Lite:
                {
                    send = "https://play.google.com/store/apps/details?id=com.renbemex.superplants.lite";
                    break;
                }
            case PLATFORM.GooglePlay_Paid:
                {
                    send = "https://play.google.com/store/apps/details?id=com.iamvegend.gp";
                    break;
                }
            // Yields the same link as the GooglePlay_Paid case above, unlike the Rus pair, which
            // each get their own.
            case PLATFORM.GooglePlay_Lite:
                {
                    send = "https://play.google.com/store/apps/details?id=com.iamvegend.gp";
                    break;
                }
            case PLATFORM.Amazon_full:
                {
                    send = "http://www.game-site.example/am_review";
                    break;
                }
            case PLATFORM.Amazon_lite:
                {
                    send = "http://www.game-site.example/am_review_lite";
                    break;
                }
        }
        _review_link = send;
    }
#endregion
#region google account id
    private static string _google_accountid;
    public static string google_accountid { get { return _google_accountid; } }
    /// <summary>
    /// No switch here: every platform gets the same account id.
    /// </summary>
    static void AttachGoogleAccountID()
    {
        _google_accountid = "YOUR_GOOGLE_ANALYTICS_ACCOUNT_ID";
    }
#endregion
#region prefix
    /// <summary>
    /// Each listed platform gets its own distinct prefix; unlisted platforms get an empty string.
    /// </summary>
    private static string _prefix;
    public static string prefix { get { return _prefix; } }
    static void AttachPrefix()
    {
        string send = string.Empty;
        switch (current)
        {
            case PLATFORM.GooglePlay_Rus_Paid:
                {
                    send = "apvsdztech";
                    break;
                }
            case PLATFORM.GooglePlay_Rus_Lite:
                {
                    send = "apvsdztechlite";
                    break;
                }
            case PLATFORM.GooglePlay_Paid:
                {
                    send = "com.zw.chili.commando";
                    break;
                }
            case PLATFORM.GooglePlay_Lite:
                {
                    send = "iav";
                    break;
                }
            case PLATFORM.Android_International_Free:
                {
                    send = "iamvegentint";
                    break;
                }
            case PLATFORM.Samsung_World:
                {
                    send = "apvsdzsamsung";
                    break;
                }
            case PLATFORM.Samsung_Rus:
                {
                    send = "apvsdzsamsungru";
                    break;
                }
            case PLATFORM.Amazon_full:
                {
                    send = "apvsdzamazon";
                    break;
                }
            case PLATFORM.Amazon_lite:
                {
                    send = "apvsdzamazonlite";
                    break;
                }
        }
        _prefix = send;
    }
#endregion
#region is game center
    private static bool _isGameCenter;
    public static bool isGameCenter { get { return _isGameCenter; } }
    /// <summary>
    /// Always false for every platform, since no case reads `current`.
    /// </summary>
    static void AttachIsGameCenter()
    {
        _isGameCenter = false;
    }
#endregion
#region is shop coins
    /// <summary>
    /// Unlike the other backing fields this one is public, so code elsewhere can overwrite it after
    /// the constructor sets it to true, and isShopCoins returns whatever it was last set to.
    /// </summary>
    public static bool _isShopCoins;
    public static bool isShopCoins { get { return _isShopCoins; } }
    static void AttachIsShopCoins()
    {
        _isShopCoins = true;
    }
#endregion
#region flurry key 
    /// <summary>
    /// One distinct key per listed platform, chosen by AttachFlurryKey; unlisted platforms get an
    /// empty key.
    /// </summary>
    private static string _flurry_key;
    public static string flurry_key { get { return _flurry_key; } }
    static void AttachFlurryKey()
    {
        string send = string.Empty;
        switch (current)
        {
            case PLATFORM.GooglePlay_Rus_Paid:
                {
                    send = "YOUR_FLURRY_KEY_GOOGLEPLAY_RUS_PAID";
                    break;
                }
            case PLATFORM.GooglePlay_Rus_Lite:
                {
                    send = "YOUR_FLURRY_KEY_GOOGLEPLAY_RUS_LITE";
                    break;
                }
            case PLATFORM.GooglePlay_Paid:
                {
                    send = "YOUR_FLURRY_KEY_GOOGLEPLAY_PAID";
                    break;
                }
            case PLATFORM.GooglePlay_Lite:
                {
                    send = "YOUR_FLURRY_KEY_GOOGLEPLAY_LITE";
                    break;
                }
            case PLATFORM.Android_International_Free:
                {
                    send = "YOUR_FLURRY_KEY_ANDROID_INTERNATIONAL_FREE";
                    break;
                }
            case PLATFORM.Samsung_World:
                {
                    send = "YOUR_FLURRY_KEY_SAMSUNG_WORLD";
                    break;
                }
            case PLATFORM.Samsung_Rus:
                {
                    send = "YOUR_FLURRY_KEY_SAMSUNG_RUS";
                    break;
                }
            case PLATFORM.Amazon_full:
                {
                    send = "YOUR_FLURRY_KEY_AMAZON_FULL";
                    break;
                }
            case PLATFORM.Amazon_lite:
                {
                    send = "YOUR_FLURRY_KEY_AMAZON_LITE";
                    break;
                }
        }
        _flurry_key = send;
    }
#endregion
#region review limit
    private static int _review_level_number;
    public static int review_level_number { get { return _review_level_number; } }
    static void AttachReviewLevelNumber()
    {
        // Starts at 9 for every platform and is replaced by -1 only for the three platforms tested
        // below, so any new platform gets 9 unless it is added to that test.
        _review_level_number = 9;
        if (current == PLATFORM.Samsung_World || current == PLATFORM.Samsung_Rus || current == PLATFORM.Android_International_Free)
        {
            _review_level_number = -1;
        }
    }
#endregion
#region alone mode
    private static bool _isStandAlone;
    public static bool isStandAlone { get { return _isStandAlone; } }
    /// <summary>
    /// True only for PLATFORM.Web and PLATFORM.MAC; every other platform, including all those
    /// listed elsewhere, gets false.
    /// </summary>
    static void AttachIsStandAlone()
    {
        bool send = false;
        switch (current)
        {
            case PLATFORM.Web:
                {
                    send = true;
                    break;
                }
            case PLATFORM.MAC:
                {
                    send = true;
                    break;
                }
        }
        _isStandAlone = send;
    }
#endregion
#region buy link
    private static string _buyLink;
    public static string buyLink { get { return _buyLink; } }
    static void AttachBuyLink()
    {
        // Both listed cases assign the same empty string as the default, so every platform ends
        // with an empty buyLink.
        string send = string.Empty;
        switch (current)
        {
            case PLATFORM.GooglePlay_Rus_Paid:
                {
                    send = string.Empty;
                    break;
                }
            case PLATFORM.GooglePlay_Rus_Lite:
                {
                    send = string.Empty;
                    break;
                }
        }
        _buyLink = send;
    }
#endregion
#region InMobi Analytics App ID
    private static string _inMobiAnalyticsAppId;
    public static string inMobiAnalyticsAppId
    {
        get
        {
            return _inMobiAnalyticsAppId;
        }
    }
    /// <summary>
    /// The switch has only a default branch, so every platform gets an empty id.
    /// </summary>
    static void AttachInMobiAnalytics()
    {
        string send = string.Empty;
        switch (current)
        {
            default:
                    send = string.Empty;
                break;
        }
        _inMobiAnalyticsAppId = send;
    }
#endregion
#region is lite
    private static bool _isLite;
    public static bool isLite { get { return _isLite; } }
    /// <summary>
    /// True for GooglePlay_Rus_Lite, GooglePlay_Lite, Android_International_Free, Samsung_World,
    /// Samsung_Rus and Amazon_lite; these are the same six platforms AttachAd marks true.
    /// </summary>
    static void AttachIsLite()
    {
        bool send = false;
        switch (current)
        {
            case PLATFORM.GooglePlay_Rus_Lite:
                {
                    send = true;
                    break;
                }
            case PLATFORM.GooglePlay_Lite:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Android_International_Free:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Samsung_World:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Samsung_Rus:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Amazon_lite:
                {
                    send = true;
                    break;
                }
        }
        _isLite = send;
    }
#endregion
#region can cheat
    private static bool _canCheat;
    public static bool canCheat { get { return _canCheat; } }
    /// <summary>
    /// Only a default branch, so canCheat is false for every platform.
    /// </summary>
    static void AttachCanCheat()
    {
        bool send = false;
        switch (current)
        {
            default:
                {
                    send = false;
                    break;
                }
        }
        _canCheat = send;
    }
#endregion
#region can upgrade
    private static bool _canUpgrade;
    public static bool canUpgrade { get { return _canUpgrade; } }
    /// <summary>
    /// Covers the same six platforms as AttachIsLite plus RUS_Lite, iOS_Lite and iOS_Lite_Freemium,
    /// which no other switch here lists, so for those three canUpgrade is true while isLite is
    /// false.
    /// </summary>
    static void AttachCanUpgrade()
    {
        bool send = false;
        switch (current)
        {
            case PLATFORM.RUS_Lite:
                {
                    send = true;
                    break;
                }
            case PLATFORM.iOS_Lite:
                {
                    send = true;
                    break;
                }
            case PLATFORM.iOS_Lite_Freemium:
                {
                    send = true;
                    break;
                }
            case PLATFORM.GooglePlay_Rus_Lite:
                {
                    send = true;
                    break;
                }
            case PLATFORM.GooglePlay_Lite:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Android_International_Free:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Samsung_World:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Samsung_Rus:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Amazon_lite:
                {
                    send = true;
                    break;
                }
        }
        _canUpgrade = send;
    }
#endregion
#region promotion id
    private static string _promotionId;
    public static string promotionId { get { return _promotionId; } }
    /// <summary>
    /// Seven listed platforms get an id; GooglePlay_Paid and GooglePlay_Lite are listed but
    /// assigned empty, the same as any unlisted platform.
    /// </summary>
    static void AttachPromotionId()
    {
        string send = string.Empty;
        switch (current)
        {
            case PLATFORM.GooglePlay_Rus_Paid:
                {
                    send = "YOUR_PROMOTION_ID_GOOGLEPLAY_RUS_PAID";
                    break;
                }
            case PLATFORM.GooglePlay_Rus_Lite:
                {
                    send = "YOUR_PROMOTION_ID_GOOGLEPLAY_RUS_LITE";
                    break;
                }
            case PLATFORM.GooglePlay_Paid:
                {
                    send = string.Empty;
                    break;
                }
            case PLATFORM.GooglePlay_Lite:
                {
                    send = string.Empty;
                    break;
                }
            case PLATFORM.Android_International_Free:
                {
                    send = "YOUR_PROMOTION_ID_ANDROID_INTERNATIONAL_FREE";
                    break;
                }
            case PLATFORM.Samsung_World:
                {
                    send = "YOUR_PROMOTION_ID_SAMSUNG_WORLD";
                    break;
                }
            case PLATFORM.Samsung_Rus:
                {
                    send = "YOUR_PROMOTION_ID_SAMSUNG_RUS";
                    break;
                }
            case PLATFORM.Amazon_full:
                {
                    send = "YOUR_PROMOTION_ID_AMAZON_FULL";
                    break;
                }
            case PLATFORM.Amazon_lite:
                {
                    send = "YOUR_PROMOTION_ID_AMAZON_LITE";
                    break;
                }
        }
        _promotionId = send;
    }
#endregion
#region is ad
    private static bool _isAd;
    public static bool isAd { get { return _isAd; } }
    /// <summary>
    /// True for the six platforms AttachIsLite marks true; GooglePlay_Rus_Paid, GooglePlay_Paid and
    /// Amazon_full are set false, and any unlisted platform also stays false.
    /// </summary>
    static void AttachAd()
    {
        bool send = false;
        switch (current)
        {
            case PLATFORM.GooglePlay_Rus_Paid:
                {
                    send = false;
                    break;
                }
            case PLATFORM.GooglePlay_Rus_Lite:
                {
                    send = true;
                    break;
                }
            case PLATFORM.GooglePlay_Paid:
                {
                    send = false;
                    break;
                }
            case PLATFORM.GooglePlay_Lite:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Android_International_Free:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Samsung_World:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Samsung_Rus:
                {
                    send = true;
                    break;
                }
            case PLATFORM.Amazon_full:
                {
                    send = false;
                    break;
                }
            case PLATFORM.Amazon_lite:
                {
                    send = true;
                    break;
                }
        }
        _isAd = send;
    }
#endregion
    #endregion
}
