/*
 * Tests the purchase layer over GoogleIAB and the Amazon component, stepping the engine to let
 * asynchronous answers arrive. Init returns OK, then INITIALIZING until two steps pass, then
 * WAS_INIT. Purchases answer through a callback recorded in answers as "True index" or "False -1".
 */
using System.Collections.Generic;
using com.amazon.device.iap.cpt;
using UnityEngine;
using Xunit;

// The store layer over the Google billing stand-in, and the Amazon purchase.
public class StoreTests : GameTest
{
	List<string> answers = new List<string>();

	/// <summary>
	/// Records a callback as text, e.g. "True 3" or "False -1".
	/// </summary>
	void Answer(bool ok, int index)
	{
		answers.Add(ok + " " + index);
	}

	/// <summary>
	/// Builds a product id from the platform prefix, as logged and as owned.
	/// </summary>
	static string Id(string name)
	{
		return APvDZ_Platform.prefix + "." + name;
	}

	/// <summary>
	/// The two steps let billing answer, so later calls see a finished init.
	/// </summary>
	static void InitBilling()
	{
		Assert.Equal(AM_INIT_ERROR.OK, APvDZ_Purchase.Init());
		EngineHost.Step();
		EngineHost.Step();
	}

	[Fact]
	public void UnpaidPurchaseAnswersFalse()
	{
		InitBilling();
		APvDZ_Purchase.BuyItem(APvDZ_ITEM.POUCH, Answer);
		for (int i = 0; i < 4; i++) {
			EngineHost.Step();
		}
		Assert.Equal(new[] { "False -1" }, answers);
	}

	[Fact]
	public void InitIsInitializingUntilTheBillingAnswersThenWasInit()
	{
		Assert.Equal(AM_INIT_ERROR.OK, APvDZ_Purchase.Init());
		Assert.Equal(AM_INIT_ERROR.INITIALIZING, APvDZ_Purchase.Init());
		EngineHost.Step();
		EngineHost.Step();
		Assert.Equal(AM_INIT_ERROR.WAS_INIT, APvDZ_Purchase.Init());
		Assert.Contains("APvDZ_Purchase Init result:True", EngineHost.log);
	}

	[Fact]
	public void BuyItemRefusesNoCallbackPendingInitAndPendingPurchase()
	{
		// Checks run in order: a null callback is refused even before init, then a pending init,
		// then a purchase in flight; APvDZ_Purchase.BuyItem reports its refusal at once as "False
		// -1".
		Assert.Equal(AM_BUY_ERROR.NO_CALLBACK, AM_Purchase.BuyItem(0, null));
		APvDZ_Purchase.Init();
		Assert.Equal(AM_BUY_ERROR.WASNT_INIT, AM_Purchase.BuyItem(0, Answer));
		EngineHost.Step();
		EngineHost.Step();
		Assert.Equal(AM_BUY_ERROR.OK, AM_Purchase.BuyItem(0, Answer));
		Assert.Equal(AM_BUY_ERROR.NOT_PREVIOUS_COMPLETE, AM_Purchase.BuyItem(1, Answer));
		APvDZ_Purchase.BuyItem(APvDZ_ITEM.POT, Answer);
		Assert.Equal(new[] { "False -1" }, answers);
		EngineHost.Step();
		EngineHost.Step();
		Assert.Equal(2, answers.Count);
		Assert.Equal(AM_BUY_ERROR.OK, AM_Purchase.BuyItem(1, Answer));
	}

	[Theory]
	[InlineData(APvDZ_ITEM.DONATE_5, "donate5", true)]
	[InlineData(APvDZ_ITEM.UPGRADE, "unlock", false)]
	public void PaidPurchaseConsumesItems0To6AndKeepsTheRest(APvDZ_ITEM item, string name, bool consumed)
	{
		// UPGRADE answers on the first step and is kept, so buying again answers "False -1";
		// DONATE_5 answers on the second, after being consumed, and can be bought again.
		InitBilling();
		GoogleIAB.SetPaying(true);
		APvDZ_Purchase.BuyItem(item, Answer);
		EngineHost.Step();
		Assert.Equal(consumed ? new string[0] : new[] { "True " + (int)item }, answers);
		EngineHost.Step();
		Assert.Equal(new[] { "True " + (int)item }, answers);
		Assert.Equal(consumed, EngineHost.log.Contains("GoogleIAB: consumed " + Id(name)));
		APvDZ_Purchase.BuyItem(item, Answer);
		EngineHost.Step();
		EngineHost.Step();
		Assert.Equal(consumed ? "True " + (int)item : "False -1", answers[1]);
	}

	[Fact]
	public void WasBoughtAndWasUpgradeComeFromTheInventory()
	{
		// Ownership is known only after init's two steps; "t5" owned makes POT bought.
		GoogleIAB.Own(Id("unlock"));
		GoogleIAB.Own(Id("t5"));
		APvDZ_Purchase.Init();
		Assert.False(APvDZ_Purchase.WasUpgrade());
		EngineHost.Step();
		EngineHost.Step();
		Assert.True(APvDZ_Purchase.WasUpgrade());
		Assert.True(AM_Purchase.WasBought(APvDZ_ITEM.POT));
		Assert.False(AM_Purchase.WasBought(APvDZ_ITEM.HANDFUL));
		Assert.False(AM_Purchase.WasBought(APvDZ_ITEM.SECRET_1));
	}

	[Fact]
	public void AmazonPurchaseFailsUnpaidOnTheNextFrame()
	{
		new GameObject("amazon").AddComponent<Amazon>();
		Amazon.Purchase("sku", () => answers.Add("ok"), () => answers.Add("failed"));
		Assert.Empty(answers);
		EngineHost.Step();
		Assert.Equal(new[] { "failed" }, answers);
	}

	[Fact]
	public void AmazonPurchaseFailsAtOnceBeforeAwakeAndSucceedsOncePaid()
	{
		// Before any component, Purchase fails at once and logs nothing; a second component
		// destroys its GameObject, which Unity's == reports as null.
		Amazon.Purchase("sku", () => answers.Add("ok"), () => answers.Add("failed"));
		Assert.Equal(new[] { "failed" }, answers);
		Assert.DoesNotContain("AmazonIap: Purchase sku", EngineHost.log);
		new GameObject("amazon").AddComponent<Amazon>();
		GameObject second = new GameObject("amazon 2");
		second.AddComponent<Amazon>();
		Assert.True(second == null);
		AmazonIapV2Impl.SetPaying(true);
		Amazon.Purchase("sku", () => answers.Add("ok"), () => answers.Add("failed"));
		EngineHost.Step();
		EngineHost.Step();
		Assert.Equal(new[] { "failed", "ok" }, answers);
	}
}
