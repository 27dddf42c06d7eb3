/// <summary>
/// Common animation-related enums.
/// </summary>

namespace AnimationOrTween
{
	/// <summary>
	/// Values mirror the signs in Direction: -1 pairs with Reverse, 1 with Forward and 0 with
	/// neither.
	/// </summary>
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
