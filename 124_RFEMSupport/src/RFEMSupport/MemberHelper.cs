/*
 * Computes, for a 1D member, each element's length and its start and end as fractions of the
 * member's total length, following the order of the member's element list. The constructor does
 * all the work, and Length, ElementLength and ElementPosition only read the cached results. A null
 * member leaves both dictionaries empty and the length at 0.
 */
namespace RFEMSupport
{
    using GALVENO.Geometry3D;
    using GALVENO.StructModel.Structure;
    using System.Collections.Generic;

    /// <summary>
    /// Helper class to get lengths and relative positions of the elements of a member.
    /// </summary>
    class MemberHelper
    {
        private IMember1D member;
        private IDictionary<IElement1D, (double, double)> elemsPos;
        private IDictionary<IElement1D, double> elemsLength;
        private double length;

        private void Initialize()
        {
            this.elemsPos = new Dictionary<IElement1D, (double, double)>();
            this.elemsLength = new Dictionary<IElement1D, double>();
            this.length = 0.0;

            var member = this.member;

            if (member != null) 
            {
                for (int i = 0; i < member.Elements1D.Count; i++)
                {
                    var element = member.Elements1D[i];

                    var elementLength = GeomOperation.GetLength(element.LineSegment);
                    this.length += elementLength;
                    // Adding the same element object twice would throw, since Dictionary.Add
                    // rejects duplicate keys.
                    elemsLength.Add(element, elementLength);
                }

                // Fractions build up from 0: for element lengths 2 and 3 (total 5), the first
                // element gets (0, 0.4) and the second gets (0.4, 1.0).
                var pos = 0.0;

                for (var i = 0; i < member.Elements1D.Count; i++)
                {
                    var element = member.Elements1D[i];
                    var relPos = (pos, pos + elemsLength[element]);
                    elemsPos.Add(element, (relPos.Item1 / this.length, relPos.Item2 / this.length));
                    pos = relPos.Item2;
                }
            }
        }

        public MemberHelper(IMember1D member)
        {
            this.member = member;
            Initialize();
        }

        public double Length {
            get {
                return this.length;
            }
        }

        public double ElementLength(IElement1D el)
        {
            // Throws KeyNotFoundException for an element that does not belong to the member.
            return this.elemsLength[el];
        }

        public void ElementPosition(IElement1D el, ref double relBegin,  ref double relEnd)
        {
            var tuple = this.elemsPos[el];

            relBegin = tuple.Item1;
            relEnd = tuple.Item2;    
        }
    }
}
