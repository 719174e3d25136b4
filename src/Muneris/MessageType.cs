/*
 * Six message kinds, numbered from Credits at 0 through NotificationInstant at 5 in order.
 */
namespace Muneris
{
	public enum MessageType
	{
		Credits,
		Text,
		Untyped,
		PrivateInstant,
		RoomInstant,
		NotificationInstant
	}
}
