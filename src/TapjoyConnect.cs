using UnityEngine;

// Display ad sizes (320x50, 640x100, and 768x90)
public enum TapjoyDisplayAdSize
{
	/// <summary>
	/// Each Description repeats its member's size as width x height, e.g. 320x50.
	/// </summary>
	[System.ComponentModel.Description("320x50")]
	SIZE_320X50,
	[System.ComponentModel.Description("640x100")]
	SIZE_640X100,
	[System.ComponentModel.Description("768x90")]
	SIZE_768X90
}

// Tapjoy view types
public enum TapjoyViewType
{
	OFFERWALL,
	FULL_SCREEN_AD,
	DAILY_REWARD_AD,
	VIDEO_AD
}
