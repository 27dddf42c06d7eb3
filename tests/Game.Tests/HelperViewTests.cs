/*
 * Checks that each helper switches its paired views together: opening the ops window shows the ops
 * views and the coin purchase button, and closing it brings back the normal views and the plain
 * purchase button.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HelperViewTests
{
	[Fact]
	public void UnlimitedFuelHelperShowsExactlyOneView()
	{
		// Clearing the scene first means the name lookups at the end see only objects made by this
		// test.
		Scene.Clear();
		UnlimitedFuelHelper helper = new GameObject("UnlimitedFuel").AddComponent<UnlimitedFuelHelper>();

		helper.OpenOpsWindow();
		// The flags are in this order: ops label, normal label, ops message, normal message, Buy,
		// BuyCoins.
		Assert.Equal(new[] { true, false, true, false, false, true },
			new[] { helper.labelOps.activeSelf, helper.labelNormal.activeSelf, helper.MessageOps.activeSelf,
				helper.MessageNormal.activeSelf, helper.Buy.activeSelf, helper.BuyCoins.activeSelf });

		helper.CloseOpsWindow();
		Assert.Equal(new[] { false, true, false, true, true, false },
			new[] { helper.labelOps.activeSelf, helper.labelNormal.activeSelf, helper.MessageOps.activeSelf,
				helper.MessageNormal.activeSelf, helper.Buy.activeSelf, helper.BuyCoins.activeSelf });
		// Once the window is closed, looking up the ops label by name must find nothing.
		Assert.Null(GameObject.Find("labelOps"));
	}

	[Fact]
	public void UnlockLevelHelperShowsExactlyOneView()
	{
		Scene.Clear();
		UnlockLevelHelper helper = new GameObject("UnlockLevel").AddComponent<UnlockLevelHelper>();

		helper.OpenOpsWindow();
		Assert.Equal(new[] { true, false, false, true },
			new[] { helper.MessageOps.activeSelf, helper.MessageNormal.activeSelf, helper.Buy.activeSelf, helper.BuyCoins.activeSelf });

		helper.CloseOpsWindow();
		Assert.Equal(new[] { false, true, true, false },
			new[] { helper.MessageOps.activeSelf, helper.MessageNormal.activeSelf, helper.Buy.activeSelf, helper.BuyCoins.activeSelf });
		// The normal message field must be the very object that a lookup by its name returns.
		Assert.Same(helper.MessageNormal, GameObject.Find("MessageNormal"));
	}
}
