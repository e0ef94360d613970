/// <summary>
/// Touch coordinate systems (screen or local space, each in pixels, normalized units, centimetres
/// or inches) and nine anchor positions.
/// </summary>
public enum TouchCoordSys
{
	SCREEN_PX,
	SCREEN_NORMALIZED,
	SCREEN_CM,
	SCREEN_INCH,
	LOCAL_PX,
	LOCAL_NORMALIZED,
	LOCAL_CM,
	LOCAL_INCH
}
public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
}
