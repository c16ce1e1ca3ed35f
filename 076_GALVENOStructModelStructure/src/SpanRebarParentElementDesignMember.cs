/*
 * Links a rebar parent element on a design member to one span, which is resolved lazily through
 * the parent element. It finds the tapered member whose spans include this span, and gives the
 * span's length as the design member length scaled by the span's start and end positions.
 */
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using System;

namespace GALVENO.StructModel.Structure
{
	public class SpanRebarParentElementDesignMember : RebarParentElementDesignMember, ISpanRebarParentElementDesignMember
	{
		private ISpan span;

		private ItemInContainerId spanIdentifier;

		[Obsolete]
		public ISpanElement SpanElement
		{
			get;
			set;
		}

		public ISpan Span
		{
			get
			{
				return LazyLoadedStorageItem<ISpan>.GetValue(base.Parent, spanIdentifier, ref span);
			}
			set
			{
				LazyLoadedStorageItem<ISpan>.SetValue(base.Parent, ref spanIdentifier, ref span, value);
			}
		}

		public SpanRebarParentElementDesignMember(ElementBase parent)
			: base(parent)
		{
		}

		public SpanRebarParentElementDesignMember(ElementBase parent, IDesignMember _child, ISpan span)
			: base(parent, _child)
		{
			Span = span;
		}

		public IMember1D GetMember1D()
		{
			foreach (IModelItem member in GetDesignMember().Members)
			{
				IMember1D member2 = member as IMember1D;
				// Each member of the design member is expected to be an IMember1D. The first
				// tapered member whose span list contains Span is returned, or null if none does.
				if (member2.IsTapered && member2.MemberTapered.Spans.Contains(Span))
				{
					return member2;
				}
			}
			return null;
		}

		public override double GetLength()
		{
			double dMGetLength = GeomOperation.DMGetLength(GetDesignMember());
			double val = Span.StartPosition;
			double val2 = Span.EndPosition;
			// For example, a design member of length 10 with a span from 0.2 to 0.5 gives 10*0.5 -
			// 10*0.2 = 3.
			return dMGetLength * val2 - dMGetLength * val;
		}
	}
}
