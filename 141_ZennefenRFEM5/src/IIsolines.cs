using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// IIsolines interface
	/// </summary>
	[Guid("EF796563-C12F-4E39-A997-05E31CE29363")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IIsolines
	{
        /// <summary>
        /// Gets layer count
        /// </summary>
        /// <returns>Layer count</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetLayerCount();

        /// <summary>
        /// Gets layers.
        /// </summary>
        /// <returns>See also <see cref = "IsolineLayer" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        IsolineLayer[] GetLayers();

        /// <summary>
        /// Gets arc count
        /// </summary>
        /// <returns>Arc count</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetArcCount();

        /// <summary>
        /// Gets arcs.
        /// </summary>
        /// <returns>See also <see cref = "IsolineArc" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        IsolineArc[] GetArcs();

        /// <summary>
        /// Gets circle count
        /// </summary>
        /// <returns>Circle count</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCircleCount();

        /// <summary>
        /// Gets circles.
        /// </summary>
        /// <returns>See also <see cref = "IsolineCircle" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        IsolineCircle[] GetCircles();

        /// <summary>
        /// Gets line count
        /// </summary>
        /// <returns>Line count</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetLineCount();

        /// <summary>
        /// Gets lines.
        /// </summary>
        /// <returns>See also <see cref = "IsolineLine" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        IsolineLine[] GetLines();

        /// <summary>
        /// Gets point count
        /// </summary>
        /// <returns>Point count</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetPointCount();

        /// <summary>
        /// Gets points.
        /// </summary>
        /// <returns>See also <see cref = "IsolinePoint" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        IsolinePoint[] GetPoints();

        /// <summary>
        /// Gets style count
        /// </summary>
        /// <returns>Style count</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetStyleCount();

        /// <summary>
        /// Gets styles.
        /// </summary>
        /// <returns>See also <see cref = "IsolineStyle" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        IsolineStyle[] GetStyles();

        /// <summary>
        /// Gets text count
        /// </summary>
        /// <returns>Text count</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetTextCount();

        /// <summary>
        /// Gets texts.
        /// </summary>
        /// <returns>See also <see cref = "IsolineText" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        IsolineText[] GetTexts();
	}
}
