/// <summary>
/// Enumerates nine touch positions, numbered zero to eight by declaration order.
/// </summary>
public enum TouchPosition {
	Top,
	Aim,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	Zoom,
	Shoot
}
