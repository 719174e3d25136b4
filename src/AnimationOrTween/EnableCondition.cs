/*
 * Two choices, and an unset field defaults to DoNothing at 0.
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay
	}
}
