/// <summary>
/// Screen corner and middle anchors for placing a radar, or None.
/// </summary>
public enum AlignmentRadar
{
	None,
	LeftTop,
	RightTop,
	LeftBot,
	RightBot,
	MiddleTop,
	MiddleBot
}
