/*
 * Game-specific layer over AM_Purchase. Init fills the shared product id list and starts billing
 * with a callback that only logs. BuyItem takes the game's item enum and turns any refusal into an
 * immediate (false, -1) callback. WasUpgrade asks the base class whether one item is owned.
 */
using UnityEngine;

public class APvDZ_Purchase : AM_Purchase
{
    public static void BuyItem(APvDZ_ITEM item, DeferredResultDelegate2 callback)
    {
        // The enum's numeric value becomes the index into _items.
        AM_BUY_ERROR error = BuyItem((int) item, callback);
        if (error != AM_BUY_ERROR.OK)
        {
            if (callback != null)
            {
                // Called synchronously here, so callers get a result even when no purchase starts.
                callback(false, -1);
            }
        }
        return;
    }

    public static AM_INIT_ERROR Init()
    {
        _publicKey =
            "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

        // Order matters: t1 through donate5 (indices 0–6) are consumed after purchase, while
        // unlock and bonus are kept; the .bonus id appears at 8, 9 and 10, so id lookups return 8.
        _items = new[]
        {
            APvDZ_Platform.prefix + ".t1", APvDZ_Platform.prefix + ".t2", APvDZ_Platform.prefix + ".t5",
            APvDZ_Platform.prefix + ".t10", APvDZ_Platform.prefix + ".t20", APvDZ_Platform.prefix + ".donate3",
            APvDZ_Platform.prefix + ".donate5", APvDZ_Platform.prefix + ".unlock", APvDZ_Platform.prefix + ".bonus",
            APvDZ_Platform.prefix + ".bonus", APvDZ_Platform.prefix + ".bonus"
        };
        return Init(res => { Debug.Log("APvDZ_Purchase Init result:" + res); });
    }

    public static void InitPricesAndNames(string[] itemNames, int[] itemPrices, int[] diffDown, int[] diffUp, string buy, string cancel)
    {
        _itemNames = itemNames;
        _itemPrices = itemPrices;
        _diffDown = diffDown;
        _diffUp = diffUp;
        _buy = buy;
        _cancel = cancel;
    }

    public static bool WasUpgrade()
    {
        return WasBought(APvDZ_ITEM.UPGRADE);
    }
}
