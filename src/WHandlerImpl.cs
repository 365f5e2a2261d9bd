/*
 * WPresage ad handler whose not-found, found, and closed callbacks do nothing.
 */
using UnityEngine;

public class WHandlerImpl : WPresage.IADHandler
{
    public void OnAdNotFound()
    {
    }

    public void OnAdFound()
    {
    }

    public void OnAdClosed()
    {
    }
}
