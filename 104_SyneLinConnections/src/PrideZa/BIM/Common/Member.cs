/*
 * Describes a member by its parent, a required local coordinate system, begin and end points, and
 * cross-section bounds given as a rectangle.
 */
namespace PrideZa.BIM.Common
{
	using System;
	using GALVENO.Geometry3D;
	using System.Windows;

	public class Member : Item
	{
		public Member(object parent, IMatrix44 lcs, IPoint3D begin, IPoint3D end, Rect cssBounds)
			: base(parent)
		{
			this.LCS = lcs ?? throw new ArgumentNullException(nameof(lcs));
			this.Begin = begin;
			this.End = end;
			this.CrossSectionBounds = cssBounds;
		}

		/// <summary>
		/// Subclasses can supply only the coordinate system here. Begin, End and the bounds keep
		/// their default values until the subclass sets them through the protected setters.
		/// </summary>
		protected Member(object parent, IMatrix44 lcs)
			: base(parent)
		{
			this.LCS = lcs ?? throw new ArgumentNullException(nameof(lcs));
		}

		public Rect CrossSectionBounds { get; protected set; }

		public IPoint3D End { get; protected set; }

		public IMatrix44 LCS { get; protected set; }

		public IPoint3D Begin { get; protected set; }
	}
}
