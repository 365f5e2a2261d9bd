/*
 * Initializes WPresage and requests one interstitial ad; a static flag stops this from running
 * again for later instances.
 */
using UnityEngine;

public class OguryInitor : MonoBehaviour
{
    static bool wasShown = false;
    void Start()
    {
        if (wasShown) return;

        WPresage.Initialize();
        var handler = new WHandlerImpl();
        WPresage.AdToServe("interstitial", handler);

        wasShown = true;
    }
}
