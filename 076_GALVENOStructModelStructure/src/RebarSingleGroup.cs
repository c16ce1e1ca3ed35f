/*
 * Ties a single-rebar group to one reinforced section and, once assigned, to a list of spans. Each
 * span holds an ordered list of pattern parts covering consecutive position ranges.
 * AddRebarPattern splits the part whose Id matches the given pattern at the midpoint of that
 * pattern's range. UpdateRebarPattern replaces a part and moves its neighbours' shared boundaries,
 * and RemoverRebarPattern deletes a part and stretches a neighbour over the gap. Each of these
 * finds its span by looking for a part with the pattern's Id. Clone gives the copy spans of its
 * own with cloned parts.
 */
using System;
using GALVENO.DataModel;
using Perst;
using SyneLin.OpenModel.Connection;
using GALVENO.StructModel.Structure;
using System.Xml.Serialization;
using System.Linq;
using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Single rebar group
    /// </summary>
    public class RebarSingleGroup : RebarBaseGroup, IRebarSingleGroup
    {
        /// <summary>
        /// Set once by the constructor, which also passes the section's Parent to the base
        /// constructor; the property exposes it read-only.
        /// </summary>
        private IDesignMemberReinforcedSectionBase reinforcedSection = null;

        /// <summary>
        /// Stays null until assigned; AddRebarPattern, UpdateRebarPattern and RemoverRebarPattern
        /// then change nothing.
        /// </summary>
        private IList<ISpanPattern> spanPatterns = null; // multiple patterns in one member

        /// <summary>
        /// Starts as SingleGroupOrigin.Empty() and is replaced only through Origin.
        /// </summary>
        private SingleGroupOrigin origin;

        /// <summary>
        /// Ctor
        /// </summary>
        public RebarSingleGroup(IDesignMemberReinforcedSectionBase reinforcedSection) : base(reinforcedSection.Parent)
        {
            this.reinforcedSection = reinforcedSection;
            spanPatterns = null;

            origin = SingleGroupOrigin.Empty();
        }

        /// <summary>
        /// Rebar properties in Reinforced Section
        /// </summary>
        public IDesignMemberReinforcedSectionBase ReinforcedSection
        {
            get
            {
                return reinforcedSection;
            }
        }

        [Obsolete]
        public IList<IRebarSingleGroupPattern> ExistingPartsPattern { get; set; }

        /// <summary>
        /// Rebar positions in Reinforced Section (one pattern - complete beam)
        /// </summary>
        public IList<ISpanPattern> SpanPatterns
        {
            get
            {
                return spanPatterns;
            }
            set
            {
                // Assigns the list as given, without copying it or calling Modify.
                spanPatterns = value;
            }
        }

        /// <summary>
        /// Add a new pattern (rebar group placement)
        /// </summary>
        /// <param name="pattern">Tapered single group pattern</param>
        public void AddRebarPattern(IRebarSingleGroupPattern pattern)
        {
            #region recalculate existing pattern 
            if (spanPatterns == null) return;
            // Finds the first span whose part list contains a part with the same Id as the
            // pattern; both sides are cast to RebarPatternBase for the comparison.
            int index = spanPatterns.FirstIndexOf((span) => span.ExistingPartsPattern != null && span.ExistingPartsPattern.Any((item) => (item as RebarPatternBase).Id == (pattern as RebarPatternBase).Id));
            // When no span holds a matching part, the first span is used.
            if (index < 0 || index >= spanPatterns.Count) index = 0;  //pattern = load on multiple members
            IList<IRebarPatternBase> existingPartsPattern = spanPatterns[index].ExistingPartsPattern;
            if(existingPartsPattern == null) existingPartsPattern = new List<IRebarPatternBase>();
            // Add new part pattern
            RebarSingleGroupPattern addedPattern = new RebarSingleGroupPattern(pattern.Relative, 0, pattern.EndPosition);
            double lenght = Math.Abs(pattern.EndPosition - pattern.StartPosition);
            double halfPartLenght = lenght / 2;
            // Example: a pattern from 2 to 6 gives length 4 and half 2, so the new part runs from
            // 4 to 6.
            addedPattern.StartPosition = pattern.StartPosition + halfPartLenght;

            int addIndex = existingPartsPattern.FirstIndexOf((item) => (item as RebarPatternBase).Id == (pattern as RebarPatternBase).Id);
            // The matching part is cut back to end where the new part starts (4 in the example).
            // The new part goes directly after it, so the list stays ordered by position.
            existingPartsPattern[addIndex].EndPosition = addedPattern.StartPosition;
            // Insert added pattern
            existingPartsPattern.Insert(addIndex + 1, addedPattern);
            #endregion
        }
        /// <summary>
        /// Update existed Rebar pattern
        /// </summary>
        /// <param name="pattern">Tapered single group pattern</param>
        /// <returns>Is update succesfull</returns>
        public bool UpdateRebarPattern(IRebarSingleGroupPattern pattern)
        {
            if (spanPatterns == null) return false;
            int index = spanPatterns.FirstIndexOf((span) => span.ExistingPartsPattern != null && span.ExistingPartsPattern.Any((item) => (item as RebarPatternBase).Id == (pattern as RebarPatternBase).Id));
            // Unlike AddRebarPattern, a pattern not found in any span makes the update fail.
            if (index < 0 || index >= spanPatterns.Count) return false;  //pattern = load on multiple members

            if (spanPatterns == null) return false;
             IList<IRebarPatternBase> existingPartsPattern = spanPatterns[index].ExistingPartsPattern;

           if(existingPartsPattern == null) return false;


            int updateIndex = existingPartsPattern.FirstIndexOf((item) => (item as RebarPatternBase).Id == (pattern as RebarPatternBase).Id);

            if(updateIndex < 0) return false;

            // The first part's start, and the last part's end checked below, are the outer limits
            // of the span and cannot be changed by an update.
            if (updateIndex == 0 && existingPartsPattern[updateIndex].StartPosition != pattern.StartPosition) return false;

            // The new range must stay within the current first start and last end.
            if (pattern.StartPosition < existingPartsPattern[0].StartPosition || pattern.EndPosition > existingPartsPattern[existingPartsPattern.Count - 1].EndPosition)
            {
                return false;
            }

            if (updateIndex == existingPartsPattern.Count - 1 && existingPartsPattern[updateIndex].EndPosition != pattern.EndPosition) return false;

            if (updateIndex - 1 >= 0)
            {
                // A reversed range, with start after end, is rejected.
                if (pattern.StartPosition > pattern.EndPosition) 
                {
                    return false ;
                }
                // Example: for parts 0–4, 4–7 and 7–10, updating the middle part to 5–8 leaves
                // 0–5, 5–8 and 8–10.
                existingPartsPattern[updateIndex - 1].EndPosition = pattern.StartPosition;
            }

            if (updateIndex + 1 < existingPartsPattern.Count)
            {
                existingPartsPattern[updateIndex + 1].StartPosition = pattern.EndPosition;
            }

            // The passed pattern instance replaces the stored part, so later edits to that
            // instance act on the list directly.
            existingPartsPattern[updateIndex] = pattern;
            return true;
        }

        /// <summary>
        /// Remove Rebar pattern
        /// </summary>
        /// <param name="pattern">Tapered single group pattern</param>
        /// <returns>Is remove succesfull</returns>
        public bool RemoverRebarPattern(IRebarSingleGroupPattern pattern)
        {
            if (spanPatterns == null) return false;
            int index = spanPatterns.FirstIndexOf((span) => span.ExistingPartsPattern != null && span.ExistingPartsPattern.Any((item) => (item as RebarPatternBase).Id == (pattern as RebarPatternBase).Id));
            if (index < 0 || index >= spanPatterns.Count) return false;  //pattern = load on multiple members

            if (spanPatterns == null) return false;
            IList<IRebarPatternBase> existingPartsPattern = spanPatterns[index].ExistingPartsPattern;

            // A span with a single part keeps it, because removal needs at least two parts.
            if (existingPartsPattern == null || existingPartsPattern.Count < 2) return false;

            int updateIndex = existingPartsPattern.FirstIndexOf((item) => (item as RebarPatternBase).Id == (pattern as RebarPatternBase).Id);

            if (updateIndex < 0) return false;

            // for two remove pattern fill hole and return
            if(existingPartsPattern.Count == 2)
            {
                // With two parts, the survivor takes over the whole range. For example, removing
                // index 0 from 0–4 and 4–10 leaves 0–10.
                if (updateIndex == 0) existingPartsPattern[1].StartPosition = existingPartsPattern[0].StartPosition;
                else existingPartsPattern[0].EndPosition = existingPartsPattern[1].EndPosition;
                existingPartsPattern.RemoveAt(updateIndex);
                return true;
            }

            // Correction between remved pattern and existed patterns
            if (updateIndex == 0)
            {
                // Removing the first of three or more parts sets the new first part's start to 0,
                // not to the removed part's start.
                existingPartsPattern[updateIndex + 1].StartPosition = 0;
            }
            if (updateIndex == existingPartsPattern.Count - 1)
            {
                // Removing the last part extends the part before it to the removed part's end.
                existingPartsPattern[updateIndex - 1].EndPosition = existingPartsPattern[updateIndex].EndPosition;
            }
            if (updateIndex - 1 >= 0 && updateIndex +1 < existingPartsPattern.Count)
            {
                // For an interior part, the previous part is stretched to where the next one
                // begins. For example, removing the middle of 0–3, 3–6 and 6–10 leaves 0–6 and
                // 6–10.
                existingPartsPattern[updateIndex - 1].EndPosition = existingPartsPattern[updateIndex + 1].StartPosition;
            }

            // Now Remove
            existingPartsPattern.RemoveAt(updateIndex);
            return true;
        }

        /// <summary>
        /// Override func
        /// </summary>
        /// <returns>Clone of this object</returns>
        public override object Clone()
        {
            var rebarGroup = base.Clone() as RebarSingleGroup ;

            if(spanPatterns != null)
            {
                // The copy gets spans of its own, so setting their parts leaves this group's spans as they are.
                rebarGroup.SpanPatterns = spanPatterns.Select(span => (ISpanPattern)new SpanPattern()).ToList();
                // The indices match because the new span list was built one-to-one from this
                // group's list.
                for (int i = 0; i < spanPatterns.Count; i++)
                {
                    var existingPattern = this.spanPatterns[i].ExistingPartsPattern;
                    if(existingPattern != null)
                    {
                        // Each part is cloned, so the two groups share no part objects. A span
                        // with a null part list is left as constructed.
                        IEnumerable<RebarPatternBase> rebarPatterns = existingPattern.Select(p => (p as RebarPatternBase).Clone() as RebarPatternBase);
                        rebarGroup.SpanPatterns[i].ExistingPartsPattern = new List<IRebarPatternBase>(rebarPatterns);
                    }
                }
            }            

            return rebarGroup;
        }

        /// <summary>
        /// Rebar origine info
        /// </summary>
        public SingleGroupOrigin Origin { get => origin; set => origin = value; }
    }
}
