namespace GALVENO.StructModel.Structure
{
    using System;
    using System.Collections.Generic;
    using GALVENO.Geometry3D;
    using GALVENO.DataModel;

	/// <summary>
	/// Tapered member is a member made of spans along member's length.
	/// </summary>
	/// <remarks>
	/// Tapered member is a member made of spans along member's length.
	/// </remarks>
	/// <inherits>ElementBase,IMemberTapered</inherits>
    public class MemberTapered : ElementBase, IMemberTapered 
	{
		/// <summary>
		/// Member's spans. 
		/// </summary>
		/// <value>
		/// Member's spans.
		/// </value>
		/// <remarks>
		/// Member's spans.
		/// </remarks>
		public IList<ISpan> Spans
		{
			// Each read wraps the stored identifiers and items in a new lazy-loading list. Changes
			// through the returned list depend on that wrapper, not on replacing _spans.
			get => new LazyLoadedStorageList<ISpan>(this, _spanIdentifiers, _spans);
			set
            {
				_spans = value;
				// The identifier list is rebuilt from the assigned spans so that the two stored
				// lists stay consistent.
				_spanIdentifiers = LazyLoadedStorageList<ISpan>.ToIdentifierList(value);
			}
		}

		IList<ISpan> _spans = new List<ISpan>();
		List<ItemInContainerId> _spanIdentifiers = new List<ItemInContainerId>();


		public override void OnLoad()
		{
			base.OnLoad();

			// Stored data may lack identifiers, so they are rebuilt from the loaded spans.
			if (_spanIdentifiers == null)
				_spanIdentifiers = LazyLoadedStorageList<ISpan>.ToIdentifierList(_spans);
		}


		/// <summary>
		/// Returns span at given position (taking into account neighbour states)
		/// </summary>
		/// <param name="relativePosition">Position</param>
		/// <param name="firstSpan">True for position preferencing previous span, false prefencing next span</param>
		/// <returns>Span</returns>
		public ISpan GetSpanAt(double relativePosition, bool firstSpan)
		{
			if (Spans.Count == 0)
				return null;

			// Spans are scanned in list order and the first match wins. This assumes the spans are
			// consecutive along the member.
			foreach (var span in Spans)
			{
				// At a shared boundary, for example 0.5 between spans [0,0.5] and [0.5,1],
				// firstSpan true returns the earlier span and false returns the later one. With
				// firstSpan false a position equal to the last span's end, such as 1.0, finds no
				// span and returns null.
				if ((firstSpan && span.StartPosition <= relativePosition && span.EndPosition >= relativePosition)
					|| (!firstSpan && span.StartPosition <= relativePosition && span.EndPosition > relativePosition))
				{
					return span;
				}
			}

			return null;
		}

    }
}
