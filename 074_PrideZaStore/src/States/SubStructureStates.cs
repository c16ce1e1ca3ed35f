/*
 * Keeps per-substructure reducer states keyed by int and copies them for a new store state.
 * ShallowCopy returns the same object when no entry is both edited and a connection-project
 * change, and otherwise calls Clone. Clone builds a new dictionary in which only such entries get
 * new SubStructureReducerState copies, while all others are shared with the source.
 */
using GALVENO.Services.NonConformity;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PrideZa.Store.States
{
    public class SubStructureStates 
    {
        public Dictionary<int, SubStructureReducerState> States { get; set; }

        public SubStructureStates()
        {
            States = new Dictionary<int, SubStructureReducerState>();
        }

        public SubStructureStates ShallowCopy()
        {
            if (States.Values.Any(x => x.IsEdited && x.IsConProjectChange))
            {
                return Clone();
            }
            else
            {
                return this;
            }
        }

        public SubStructureStates Clone()
        {
            SubStructureStates copy = new SubStructureStates();
            // States has a public setter, so it can be null, and that yields an empty copy.
            if (States != null)
            {
                foreach (KeyValuePair<int, SubStructureReducerState> kvp in States)
                {
                    if (kvp.Value.IsEdited && kvp.Value.IsConProjectChange)
                    {
                        var newSubStructureState = new SubStructureReducerState(kvp.Value);
                        copy.States.Add(kvp.Key, newSubStructureState);
                    }
                    else
                    {
                        copy.States.Add(kvp.Key, kvp.Value);
                    }            
                }
            }
            return copy;
        }
    }

    [DebuggerDisplay("{" + nameof(IsConProjectChange) + "}")]
    public class SubStructureReducerState : ConnectionState
    {
        #region Properties
        

        public SubStructureResult Result { get; set; }

        public bool IsCalculated { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Copies the base ConnectionState through base(sR), then Result and IsCalculated.
        /// </summary>
        public SubStructureReducerState(SubStructureReducerState sR) :  base(sR)
        {
            Result = sR.Result;        
            IsCalculated = sR.IsCalculated;
        }

        public SubStructureReducerState() : base()
        {
            // A new substructure starts as not calculated, with IsCalculated false.
            Result = SubStructureResult.NotCalcuated;

        }
        #endregion
    }
}
