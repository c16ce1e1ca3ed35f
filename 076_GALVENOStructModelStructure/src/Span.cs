/*
 * Describes a span by its start and end positions and by start and end cross-sections, which are
 * resolved lazily from storage through kept identifiers. GetLength in
 * SpanRebarParentElementDesignMember multiplies these positions by the design member's length, so
 * they act as fractions of it. Both positions default to 0, the interpolation coefficients to 0 at
 * the start and 1 at the end, and the optional ParentId to null.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Diagnostics;

namespace GALVENO.StructModel.Structure
{
	[DebuggerDisplay("{StartPosition} - {EndPosition}")]
	public class Span : ElementBase, ISpan, IModelItem
	{
		private ICrossSection _endCss;

		private ItemInContainerId _endCssIdentifier;

		private ICrossSection _startCss;

		private ItemInContainerId _startCssIdentifier;

		private double endPosition = 0.0;

		private double endCrossSectionInterpolationCoeff = 1.0;

		private int? parentId = null;

		private double startCrossSectionInterpolationCoeff = 0.0;

		private double startPosition = 0.0;

		public ICrossSection EndCrossSection
		{
			get
			{
				// The section is resolved from _endCssIdentifier and cached in _endCss; the setter
				// passes both fields to the helper by reference.
				return LazyLoadedStorageItem<ICrossSection>.GetValue(this, _endCssIdentifier, ref _endCss);
			}
			set
			{
				LazyLoadedStorageItem<ICrossSection>.SetValue(this, ref _endCssIdentifier, ref _endCss, value);
			}
		}

		public double EndCrossSectionInterpolationCoeff
		{
			get
			{
				return endCrossSectionInterpolationCoeff;
			}
			set
			{
				endCrossSectionInterpolationCoeff = value;
			}
		}

		public double EndPosition
		{
			get
			{
				return endPosition;
			}
			set
			{
				endPosition = value;
			}
		}

		public int? ParentId
		{
			get
			{
				return parentId;
			}
			set
			{
				parentId = value;
			}
		}

		public ICrossSection StartCrossSection
		{
			get
			{
				return LazyLoadedStorageItem<ICrossSection>.GetValue(this, _startCssIdentifier, ref _startCss);
			}
			set
			{
				LazyLoadedStorageItem<ICrossSection>.SetValue(this, ref _startCssIdentifier, ref _startCss, value);
			}
		}

		public double StartCrossSectionInterpolationCoeff
		{
			get
			{
				return startCrossSectionInterpolationCoeff;
			}
			set
			{
				startCrossSectionInterpolationCoeff = value;
			}
		}

		public double StartPosition
		{
			get
			{
				return startPosition;
			}
			set
			{
				startPosition = value;
			}
		}
	}
}
