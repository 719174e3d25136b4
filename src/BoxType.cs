/// <summary>
/// Box kinds where Empty is an alias of None, both 0; Number through Bomb run from 1 to 5.
/// </summary>
public enum BoxType
{
	None,
	Empty = None,
	Number,
	Wall,
	Spring,
	Tunnel,
	Bomb
}
