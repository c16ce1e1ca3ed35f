/*
 * A pattern part that adds a list of single-rebar selections to the position range held by its
 * base class. Every constructor, including the copy constructors, starts with a new empty list, so
 * selections are never copied from a source.
 */
using System;
using System.Collections.Generic;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Reinforcement Single rebar group pattern
	/// </summary>
	public class RebarSingleGroupPattern : RebarPatternBase, IRebarSingleGroupPattern
    {

        private IList<IRebarSingleSelection> rebars;

		/// <summary>
		/// Ctor
		/// </summary>
		public RebarSingleGroupPattern()
        {
            rebars = new List<IRebarSingleSelection>();
        }

        public RebarSingleGroupPattern(RebarSingleGroupPattern source)
            :base(source)
        {
            rebars = new List<IRebarSingleSelection>();
        }

        public RebarSingleGroupPattern(RebarPatternBase source)
            :base(source)
        {
            rebars = new List<IRebarSingleSelection>();
        }

        public RebarSingleGroupPattern(bool _relative, double _startPosition, double _endPosition)
			:base(_relative, _startPosition, _endPosition)
		{
            rebars = new List<IRebarSingleSelection>();
        }

		/// <summary>
		/// Reference rebar IDs and their parameters
		/// </summary>
		public IList<IRebarSingleSelection> Rebars
        {
            // Only the list reference is exposed; callers add or remove selections on it directly.
            get { return rebars; }
        }
	}
}
