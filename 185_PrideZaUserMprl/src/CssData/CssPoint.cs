/*
 * Lists ten points: Centroid plus a three-by-three top/middle/bottom, left/center/right grid.
 */
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.UserMprl.CssData;

public enum CssPoint
{
	Centroid,
	TopLeft,
	TopCenter,
	TopRight,
	MiddleLeft,
	MiddleCenter,
	MiddleRight,
	BottomLeft,
	BottomCenter,
	BottomRight,
}
