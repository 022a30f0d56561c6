	/// <summary>
	/// Passed to the plugin as its int value (UNKNOWN 0, MALE 1, FEMALE 2), so reordering changes
	/// what is sent.
	/// </summary>
	public enum AdGender {
		UNKNOWN,
		MALE,
		FEMALE
	};

	/// <summary>
	/// Passed as its int value, so months are zero-based: JANUARY is 0 and DECEMBER is 11, not the
	/// calendar numbers 1–12.
	/// </summary>
	public enum AdMonth
	{
		JANUARY,
		FEBRUARY,
		MARCH,
		APRIL,
		MAY,
		JUNE,
		JULY,
		AUGUST,
		SEPTEMBER,
		OCTOBER,
		NOVEMBER,
		DECEMBER
	};

	public enum AdMockupStyle {
		 DARK,
		 LIGHT
	};

	/// <summary>
	/// Used to set the position of the ad size.
	/// </summary>
	public enum AdVerticalPosition
	{
		/// <summary>
		/// Positions the ad in the vertical center of the UnityView object.
		/// </summary>
		CENTER_VERTICAL = 0,

		/// <summary>
		/// Positions the ad vertically at the top of the UnityView object.
		/// </summary>
		TOP = 1,

		/// <summary>
		/// Positions the ad vertically at the bottom of the UnityView object.
		/// </summary>
		BOTTOM = 2
	};


	/// <summary>
	/// Used to set the horizontal position of the ad size.
	/// </summary>
	public enum AdHorizontalPosition
	{
		/// <summary>
		/// Positions the ad horizontally in the center of the UnityView object.
		/// </summary>
		CENTER_HORIZONTAL = 0,

		/// <summary>
		/// Positions the ad horizontally at the left of the UnityView object.
		/// </summary>
		LEFT = 1,

		/// <summary>
		/// Positions the ad horizontally at the right of the UnityView.
		/// </summary>
		RIGHT = 2
	};

	/// <summary>
	/// Represents the orientation of the banner
	/// </summary>
	public enum AdOrientation
	{
		/// <summary>
		/// Horizontal orientation
		/// </summary>
		HORIZONTAL = 0,

		/// <summary>
		/// Vertical orientation
		/// </summary>
		VERTICAL = 1

	};

	/// <summary>
	/// The explicit values 0–4 fix each size's number, and these must not be renumbered.
	/// </summary>
	public enum AdSize
	{
		/// <summary>
		/// 320x50 Standard Smartphone Banner (Sizes are in Density Independent Pixels (DIPs))
		/// </summary>
		BANNER = 0,

		/// <summary>
		/// 300x250 IAB Medium Rectangle (Sizes are in Density Independent Pixels (DIPs))
		/// </summary>
		IAB_MRECT = 1,

		/// <summary>
		/// 468x60 IAB Full-Size Banner (Sizes are in Density Independent Pixels (DIPs))
		/// </summary>
		IAB_BANNER = 2,

		/// <summary>
		/// 728x90 IAB Leaderboard (Sizes are in Density Independent Pixels (DIPs))
		/// </summary>
		IAB_LEADERBOARD = 3,

		/// <summary>
		/// Screen width x 32|50|90 Smart Banner (Sizes are in Density Independent Pixels (DIPs))
		/// </summary>
		SMART_BANNER = 4

	};
