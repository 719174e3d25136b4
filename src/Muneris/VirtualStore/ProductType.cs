/*
 * Three product kinds: Consumable 0, NonConsumable 1 and Subscription 2.
 */
using Muneris;

namespace Muneris.VirtualStore
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
		Subscription
	}
}
