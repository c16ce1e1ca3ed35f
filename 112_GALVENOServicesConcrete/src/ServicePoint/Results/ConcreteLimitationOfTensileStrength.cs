/*
 * A serializable, COM-visible result check point whose UpdateResults override returns the same
 * instance unchanged, so any Stress, Strain or Result it already holds stays as it was.
 */
using System;
using System.Runtime.InteropServices;
using GALVENO.Results.Checks;
using System.Diagnostics;
using GALVENO.Services.Concrete;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    [Guid("DA9521FA-E3E1-44F7-BC64-B8247605FB9F")]
    [ComVisible(true)]
    [DebuggerDisplay("CheckValue={CheckValue}, Stress={Stress}, Result={Result}")]
    public class ConcreteLimitationOfTensileStrength : ResultCheckPoint
    {
        public ConcreteLimitationOfTensileStrength()
            : base() { }
        public override IResultCheckPoint UpdateResults(LimitatedValues limitatedValues)
        {
            // No values are read from limitatedValues here.
            return this;
        }
    }
}
