/*
 * Declares the version numbers and a three-way class-kind enum for extreme-combination storage,
 * plus part of the storage class that reports its current version and its type GUID.
 */
using System;
using Perst;
using SyneLin.RCSect;
using SyneLin.OpenModel;
using CM = SyneLin.OpenModel.CheckingModel;
using SyneLin.OpenModel.Loading;
using GALVENO.DataModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GALVENO.StructModel;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.SourceSdk;
using GALVENO.ApplicationServices;
using Section = SyneLin.RCSect.RcSection;
using Material = SyneLin.RCSect.Material;
using SyneLin.BriviDex;
using GALVENO.StructModel.ResultClasses;
using GALVENO.StructModel.Factories;
using GALVENO.StructModel.Printers;
using GALVENO.StructModel.BarCheck;

namespace GALVENO.StructModel.Loading
{
    [BriviDexIgnoreClass]
    public enum ExtremeCombiStorageVersion
    {
        ver0,
        ver1,
        ver2,
        ver3,
        ver4,
        ver5,
        /// <summary>
        /// ver0 to ver5 take the values 0 to 5, so Current, at 6, sorts after every numbered
        /// version.
        /// </summary>
        Current = 6
    }

    internal enum TypeOfClass
    {
        LoadCase,
        Combination,
        ResultClass
    }

    [BriviDexIgnoreClass]
    internal partial class ExtremeCombiStorage : ContainerSerializableStorageBase
    {
        /// <summary>
        /// Starts at Current, and this part gives the property no setter.
        /// </summary>
        private ExtremeCombiStorageVersion mStorageVersion = ExtremeCombiStorageVersion.Current;
        public ExtremeCombiStorageVersion StorageVersion
        {
            get { return mStorageVersion; }
        }

        /// <summary>
        /// Returns the class's ITEM_TYPE_ID constant.
        /// </summary>
        public override Guid TypeGuid
        {
            get { return ITEM_TYPE_ID; }
        }
    }
}
