/*
 * Wraps the Google Play billing plugin in static calls. Init subscribes to the plugin's billing,
 * inventory, purchase and consume events and starts billing setup. Once billing is supported, it
 * queries the inventory and marks owned products in _wasBought. BuyItem then starts one purchase
 * at a time, and the handlers report its outcome through one stored callback. Each
 * pending-callback field doubles as a busy flag and is cleared after it fires. _items must be
 * filled before Init, since its length sizes _wasBought.
 */
using System;
using UnityEngine;

public class AM_Purchase
{
    public delegate void DeferredResultDelegate(bool result);
    /// <summary>
    /// Receives the success flag and the product's index in _items; the failure handlers pass -1 as
    /// the index.
    /// </summary>
    public delegate void DeferredResultDelegate2(bool result, int value);

    private static bool _wasInit = false;
    protected static string[] _items;
    protected static string _publicKey;
    protected static string[] _itemNames;
    protected static int[] _itemPrices;
    protected static int[] _diffDown;
    protected static int[] _diffUp;
    protected static string _buy;
    protected static string _cancel;
    /// <summary>
    /// Holds the id from the last BuyItem, because the purchase-failed event carries only an error
    /// string.
    /// </summary>
    private static string _itemId = String.Empty;
    private static bool _initCallbackWasAdded = false;
    /// <summary>
    /// Non-null only while Init awaits a result; during that time Init returns INITIALIZING and
    /// BuyItem returns WASNT_INIT.
    /// </summary>
    private static DeferredResultDelegate _initResultCallback = null;
    private static DeferredResultDelegate2 _purchaseResultCallback = null;
    /// <summary>
    /// Index-aligned with _items and set only by the inventory query, not by purchases made later.
    /// </summary>
    private static bool[] _wasBought;

    public static AM_INIT_ERROR Init(DeferredResultDelegate callback)
    {
        if (_wasInit)
        {
            Debug.Log("AM_Purchase: Has been initializated.");
            return AM_INIT_ERROR.WAS_INIT;
        }
        if (_initResultCallback != null)
        {
            Debug.Log("AM_Purchase: Cannot call Init until previous call has returned success or failure.");
            return AM_INIT_ERROR.INITIALIZING;
        }


        _initResultCallback += callback;

        // Sized from _items, so the subclass must assign _items before calling Init.
        _wasBought = new bool[_items.Length];

        GoogleIABManager.billingSupportedEvent += () => // Метод запускается при инициализации покупок
        {
            Debug.Log("AM_Purchase: billingSupportedEvent");
            // Set before the inventory query runs, so both inventory handlers pass true to the
            // Init callback, even when the query fails.
            _wasInit = true;
            GoogleIABManager.queryInventorySucceededEvent += (googlePurchase, googleSkuInfo) => // Метод запускается при получении списка покупок
            {
                for (int i = 0; i < googlePurchase.Count; i++) // Для каждого элемента, который уже был куплен в игре, ставим true
                {
                    // Owned products missing from _items give -1 and are skipped; with duplicate
                    // ids, only the first matching index is marked.
                    int index = Array.FindIndex(_items, element => element == googlePurchase[i].productId);
                    if(index >= 0)
                        _wasBought[index] = true;
                }
                for (int i = 0; i < googleSkuInfo.Count; i++)  // Здесь можно обрабатывать информацию о ценах и их локализации
                {
                }
                if (_initResultCallback != null) // Срабатывает, когда список покупки получен успешно
                {
                    _initResultCallback(_wasInit);
                }
                // Clearing the callback ends the pending state, which lets BuyItem proceed.
                _initResultCallback = null;

            };
            GoogleIABManager.queryInventoryFailedEvent += error => // Метод запускается при ошибки в получении списка покупок
            {
                Debug.Log("AM_Purchase: queryInventoryFailedEvent: " + error);
                if (_initResultCallback != null) // Срабатывает, когда получение списка покупок завершилось с ошибкой
                {
                    _initResultCallback(_wasInit);
                }
                _initResultCallback = null;
            };
            GoogleIAB.queryInventory(_items); // Начать импорт списка покупок
        };
        GoogleIABManager.billingNotSupportedEvent += error => // Метод запускается, когда инициализации покупок завершилась с ошибкой
        {
            Debug.Log("AM_Purchase: billingNotSupportedEvent > " + error);
            _wasInit = false;
            if (_initResultCallback != null) // Срабатывает, когда инициализация покупок завершилась с ошибкой
            {
                _initResultCallback(_wasInit);
            }
            _initResultCallback = null;
        };

        // These handlers are shared by every BuyItem call and all of them resolve
        // _purchaseResultCallback.
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
        
        GoogleIAB.setAutoVerifySignatures(true);
        GoogleIAB.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY_DEFAULT");
        return AM_INIT_ERROR.OK;
    }

    public static AM_BUY_ERROR BuyItem(int item, DeferredResultDelegate2 callback)
    {
        // Only one purchase may be in flight; whichever purchase or consume handler finishes it
        // clears the callback.
        if (_purchaseResultCallback != null)
        {
            Debug.LogError("AM_Purchase: Cannot call BuyItem until previous call has returned success or failure.");
            return AM_BUY_ERROR.NOT_PREVIOUS_COMPLETE;
        }
        if (callback == null)
        {
            Debug.LogError("AM_Purchase: No callback supplied to BuyItem.");
            return AM_BUY_ERROR.NO_CALLBACK;
        }
        if (_initResultCallback != null)
        {
            Debug.LogError("AM_Purchase: Wasn't initializated.");
            return AM_BUY_ERROR.WASNT_INIT;
        }

        _purchaseResultCallback += callback;
        // item is used directly as an index into _items, so it must lie within the array's bounds.
        string itemId = _items[item];
        GoogleIAB.purchaseProduct(itemId); // Запрос покупки предмета из списка
        _itemId = itemId;
        return AM_BUY_ERROR.OK;

    }

    private static void purchaseSucceededEvent(GooglePurchase purchase)
    {
        ShopLogic.SetAnyPurchase();
        Debug.Log("purchaseSucceededEvent: " + purchase.productId);

        int index = Array.FindIndex(_items, element => element == purchase.productId);
        // Entries 0 to 6 are consumed first, and the consume handlers report the result; an
        // unknown id gives -1, which also takes this branch.
        if (index < 7) // Все предметы, тратящиеся при использовании
        {
            GoogleIAB.consumeProduct(purchase.productId); // Использовать предмет => выполнить consumePurchaseSucceededEvent()
        }
        else // Все неиспользуемые предметы, просто считающиеся купленными
        {
            if (_purchaseResultCallback != null)
            {
                // Reports true only when the purchase state is Purchased, together with the
                // matched index.
                _purchaseResultCallback(purchase.purchaseState == GooglePurchase.GooglePurchaseState.Purchased, index);
            }
            _purchaseResultCallback = null;
        }
        
    }

    private static void purchaseFailedEvent(string error)
    {
        Debug.Log("purchaseFailedEvent: " + error);
        // Recovers the product from the stored _itemId; indices below 7 are passed to
        // consumeProduct, so a consume handler finishes the call.
        int index = Array.FindIndex(_items, element => element == _itemId);
        if (index < 7) // Все предметы, тратящиеся при использовании
        {
            GoogleIAB.consumeProduct(_itemId); // Использовать предмет => выполнить consumePurchaseFailedEvent()
        }
        else // Все неиспользуемые предметы, просто считающиеся купленными
        {
            if (_purchaseResultCallback != null)
            {
                _purchaseResultCallback(false, -1);
            }
            _purchaseResultCallback = null;
        }
    }

    private static void consumePurchaseSucceededEvent(GooglePurchase purchase)
    {
        Debug.Log("consumePurchaseSucceededEvent: " + purchase.productId);

        // The index comes from the consumed product's id and is sent to the caller with the
        // success flag.
        int index = Array.FindIndex(_items, element => element == purchase.productId);
        if (_purchaseResultCallback != null)
        {
            _purchaseResultCallback(purchase.purchaseState == GooglePurchase.GooglePurchaseState.Purchased, index);
        }
        _purchaseResultCallback = null;
    }

    private static void consumePurchaseFailedEvent(string error)
    {
        Debug.Log("consumePurchaseFailedEvent: " + error);
        if (_purchaseResultCallback != null)
        {
            _purchaseResultCallback(false, -1);
        }
        _purchaseResultCallback = null;
    }

    public static bool WasBought(APvDZ_ITEM item)
    {
        // The enum value is cast straight to an index in _items order; _wasBought stays null until
        // Init has run.
        return _wasBought[(int) item];
    }
}
