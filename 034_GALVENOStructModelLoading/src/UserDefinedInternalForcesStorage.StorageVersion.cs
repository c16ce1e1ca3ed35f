/*
 * Declares the user-defined internal forces storage version enum, and part of the storage class
 * reporting ITEM_TYPE_ID as its type GUID.
 */
using System;
using GALVENO.DataModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Loading
{
    [BriviDexIgnoreClass]
    public enum UserDefinedInternalForcesStorageVersion
    {
        ver0,
        /// <summary>
        /// Current is 1, one step after ver0.
        /// </summary>
        Current = 1
    }

    [BriviDexIgnoreClass]
    internal partial class UserDefinedInternalForcesStorage : ModelItemSerializableStorageBase
    {
        public override Guid TypeGuid
        {
            get { return ITEM_TYPE_ID; }
        }
    }
}
