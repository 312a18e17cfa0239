using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Tween direction.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The values -1, 0 and 1 stand for direction, so a sign check is enough to tell reverse
		/// from forward.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Tween enable/play condition.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Tween disable condition.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Uses the same sign rule as Direction, so it can be compared directly against a play
		/// direction.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Tween's triggering method.
	/// </summary>

	public enum Trigger
	{
		OnClick = 0,
        OnHover = 1,
        OnPress = 2,
        OnHoverTrue = 3,
        OnHoverFalse = 4,
        OnPressTrue = 5,
        OnPressFalse = 6,
        OnActivate = 7,
        OnActivateTrue = 8,
        OnActivateFalse = 9,
        OnDoubleClick = 10,
        OnSelect = 11,
        OnSelectTrue = 12,
		OnSelectFalse = 13,
	}
}
