/*
 * Groups the settings for stepwise load growth: an activation flag, an initial factor and an
 * increment, a refinement count, a stopping condition with a node number and a value, and an
 * embedded Loading named IntialLoad.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("7D11ECFD-A992-4DB0-91A7-716514484CEA")]
    public struct IncrementallyIncreasingLoading
    {
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool Activate;

        public double InitialLoadFactor;

        public double LoadFactorIncrement;

        public Int32 LastLoadIncrementRefinement;

        public StoppingConditionType StoppingCondition;

        public Int32 NodeNo;

        public double Value;

        public Loading IntialLoad;
    }
}
