/*
 * Part of the printer view-point storage class that reports ITEM_TYPE_ID as its type GUID.
 */
using System;
using GALVENO.DataModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Loading
{
    [BriviDexIgnoreClass]
    internal partial class PrinterViewPointStorage : ContainerSerializableStorageBase
    {
        public override Guid TypeGuid
        {
            get {return ITEM_TYPE_ID; }
        }
    }
}
