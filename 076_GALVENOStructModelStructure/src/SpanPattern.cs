/*
 * Holds an optional list of rebar patterns for existing parts of a span; the parameterless
 * constructor leaves it null, and the other constructor stores the given list as is.
 */
using System.Collections.Generic;

namespace GALVENO.StructModel.Structure
{
	public class SpanPattern : ISpanPattern
	{
		private IList<IRebarPatternBase> existingPartsPattern;

		public IList<IRebarPatternBase> ExistingPartsPattern
		{
			get
			{
				return existingPartsPattern;
			}
			set
			{
				existingPartsPattern = value;
			}
		}

		public SpanPattern()
		{
			existingPartsPattern = null;
		}

		public SpanPattern(IList<IRebarPatternBase> existingPartsPattern)
		{
			this.existingPartsPattern = existingPartsPattern;
		}
	}
}
