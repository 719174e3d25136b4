/*
 * DisableAfterReverse is -1, DoNotDisable 0 and DisableAfterForward 1, the same numbers as
 * Direction.
 */
namespace AnimationOrTween
{
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable,
		DisableAfterForward
	}
}
