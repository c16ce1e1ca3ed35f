/*
 * Two view models built on WsLibItemBase, one for a single library record and one for multiple
 * records. Each has two constructors: one loads by item id and the other starts from a byte array.
 * Both constructors wrap the given data access object in an adapter, DalWsLibSingle or
 * DalWsLibMultiple, for the base class. They also keep the unwrapped object in myDalLib for
 * derived classes.
 */
using SyneLin.Common;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.WsLib.Dal;
using System;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.WsLib
{
    /// <summary>
    ///  Single record
    /// </summary>
    public class WsLibItemVM : WsLibItemBase
    {
        /// <summary>
        /// This is the data access object as passed in, not the DalWsLibSingle adapter that the
        /// base class receives.
        /// </summary>
        protected IDalLibModel myDalLib { get; }

        public WsLibItemVM(IDalLibModel dal, IPropertyGridCreator pgCreator, Guid itemId, IDictionary<int, IUnitData> units, IPGNumberStepsService numberStepsService)
            : base(new DalWsLibSingle(dal), pgCreator, itemId, units, numberStepsService)
        {
            myDalLib = dal;
        }

        public WsLibItemVM(IDalLibModel dal, IPropertyGridCreator pgCreator, Byte[] initData, IDictionary<int, IUnitData> units, IPGNumberStepsService numberStepsService)
            :base(new DalWsLibSingle(dal), pgCreator, initData, units, numberStepsService)
        {
            myDalLib = dal;
        }
    }

    /// <summary>
    /// Multi records
    /// </summary>
    public class WsLibMultiItemVM : WsLibItemBase
    {
        /// <summary>
        /// This is the multi-record data access object as passed in, not the DalWsLibMultiple
        /// adapter that the base class receives.
        /// </summary>
        protected IDalWsLibMulti myDalLib { get; }

        public WsLibMultiItemVM(IDalWsLibMulti dal, IPropertyGridCreator pgCreator, Guid itemId, IDictionary<int, IUnitData> units, IPGNumberStepsService numberStepsService)
            : base(new DalWsLibMultiple(dal), pgCreator, itemId, units, numberStepsService)
        {
            myDalLib = dal;
        }

        public WsLibMultiItemVM(IDalWsLibMulti dal, IPropertyGridCreator pgCreator, byte[] initData, IDictionary<int, IUnitData> units, IPGNumberStepsService numberStepsService)
            : base(new DalWsLibMultiple(dal), pgCreator, initData, units, numberStepsService)
        {
            myDalLib = dal;
        }
    }
}
