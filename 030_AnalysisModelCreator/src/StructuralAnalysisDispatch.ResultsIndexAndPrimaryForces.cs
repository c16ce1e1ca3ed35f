/*
 * Holds the types used to look up 1D element result records and to total forces. A lookup class
 * finds a record by element id with a search that resumes where the last hit was. InternalForce is
 * a six-value force vector with negation, scaling and addition. The primary-force dictionary sums
 * entries added under an existing key, and the outer map groups those dictionaries under int keys.
 */
using System.Diagnostics;
using System;
using System.Collections.Generic;


namespace AnalysisModelCreator;

public partial class StructuralAnalysisDispatch
{
    #region 1D to 2D element

    private struct FemElem1DIndex
    {
        private long id;

        public long Id
        {
            get => id;
            set => id = value;
        }

        private long sections;

        public long Sections
        {
            get => sections;
            set => sections = value;
        }

        private long seek;

        public long Seek
        {
            get => seek;
            set => seek = value;
        }
    }

    private class FemElem1DIndexFile
    {
        public long ElementsCount { get; set; }
        public FemElem1DIndex[] Indexes { get; set; }
        public long LoadCasesCount { get; set; }

        private int lastIndex;

        /// <summary>
        /// The search starts at the last match and wraps around. With 10 entries and lastIndex 7,
        /// it checks 7..9 and then 0..6. It returns null when no id matches, and it throws if
        /// Indexes is null.
        /// </summary>
        public FemElem1DIndex? GetIndexedItem(int id)
        {
            FemElem1DIndex[] indexes = Indexes;
            int length = indexes.Length;
            int st = 0;
            if (lastIndex >= 0 && lastIndex < length)
            {
                st = lastIndex;
            }

            for (int i = st; i < length; i++)
            {
                FemElem1DIndex fi = indexes[i];
                if (fi.Id == id)
                {
                    lastIndex = i;
                    return fi;
                }
            }

            // This is the wrap-around pass over the entries before the start position that the
            // first loop skipped.
            for (int i = 0; i < st; i++)
            {
                FemElem1DIndex fi = indexes[i];
                if (fi.Id == id)
                {
                    lastIndex = i;
                    return fi;
                }
            }

            return null;
        }
    }

    [DebuggerDisplay("[{V[0]}; {V[1]}; {V[2]}; {V[3]}; {V[4]}; {V[5]}]")]
    public struct InternalForce
    {
        /// <summary>
        /// The order is n, vy, vz, mx, my, mz. A default InternalForce has V null, so any operator
        /// on it throws.
        /// </summary>
        public float[] V;

        public InternalForce(float n, float vy, float vz, float mx, float my, float mz)
        {
            this.V = new[]
                { n, vy, vz, mx, my, mz };
        }

        /// <summary>
        /// Each operator builds a new array, so its operands are not changed.
        /// </summary>
        public static InternalForce operator -(InternalForce f1)
        {
            return new InternalForce(-f1.V[0], -f1.V[1], -f1.V[2], -f1.V[3], -f1.V[4], -f1.V[5]);
        }

        public static InternalForce operator *(InternalForce f1, float d)
        {
            return new InternalForce(f1.V[0] * d, f1.V[1] * d, f1.V[2] * d, f1.V[3] * d, f1.V[4] * d, f1.V[5] * d);
        }

        public static InternalForce operator +(InternalForce f1, InternalForce f2)
        {
            return new InternalForce(f1.V[0] + f2.V[0], f1.V[1] + f2.V[1], f1.V[2] + f2.V[2], f1.V[3] + f2.V[3],
                f1.V[4] + f2.V[4], f1.V[5] + f2.V[5]);
        }
    }

    public sealed class StrainLoadPrimaryForces
    {
        public InternalForce Fab { get; set; }

        public InternalForce Fba { get; set; }

        public StrainLoadPrimaryForces(InternalForce Fab, InternalForce Fba)
        {
            this.Fab = Fab;
            this.Fba = Fba;
        }
    }

    public sealed class StrainLoadPrimaryForcesDictionary : Dictionary<int, StrainLoadPrimaryForces>
    {
        /// <summary>
        /// The capacity is raised to at least 8, so 0 or a negative number still gives a valid
        /// initial size.
        /// </summary>
        public StrainLoadPrimaryForcesDictionary(int capacity) : base(Math.Max(8, capacity))
        {
        }

        /// <summary>
        /// A duplicate key does not throw. Its forces are added into the stored object, and the
        /// passed value is not stored. Assigning through the indexer skips this summing.
        /// </summary>
        public void Add(int key, StrainLoadPrimaryForces value)
        {
            if (TryGetValue(key, out var _tval))
            {
                _tval.Fab += value.Fab;
                _tval.Fba += value.Fba;
            }
            else
            {
                base.Add(key, value);
            }
        }
    }

    public sealed class StrainLoadPrimaryForcesLcMap : Dictionary<int, StrainLoadPrimaryForcesDictionary>
    {
        public StrainLoadPrimaryForcesLcMap()
        {
        }
    }

    #endregion
}
