/*
 * Mutable data holder for one bolt assembly. Every settable value is a public auto-property with
 * no checks, so what a caller sets is stored and read back unchanged. Until set, numbers are 0 and
 * flags false. Through its two interfaces, the same object can be passed where an IBoltAssembly2
 * or an IAnchorStiffness is expected. The eight stiffness values at the end are the members
 * IAnchorStiffness requires.
 */
using GALVENO.MPRL.MprlModel_v2.Stiffnesses;
using SyneLin.OpenModel.Connection;
using System;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Fasteners;

namespace GALVENO.MPRL.MprlModel_v2.Fastener
{
    public sealed class BoltAssemblyMprlSimple : IBoltAssembly2, IAnchorStiffness
    {

        /// <summary>
        /// Bolt and grade are each held as two Guids, the item's own and its table's; nut and
        /// washer below use the same pairing.
        /// </summary>
        public System.Guid SelectedBoltID { get; set; }
        public System.Guid SelectedBoltTableID { get; set; }
        public System.Guid BoltGradeID { get; set; }
        public System.Guid BoltGradeTableID { get; set; }

        public System.Guid SelectedNutID { get; set; }
        public System.Guid SelectedNutTableID { get; set; }

        /// <summary>
        /// The two flags are independent, so a washer at neither, either or both ends can be
        /// recorded.
        /// </summary>
        public bool WasherAtHeat { get; set; }
        public bool WasherAtNut { get; set; }
        public System.Guid SelectedWasherID { get; set; }
        public System.Guid SelectedWasherTableID { get; set; }



        /// <summary>
        /// Lengths are plain doubles with no unit or range check, so zero or negative values are
        /// kept as given.
        /// </summary>
        public double Diameter { get; set; }
        public double BoreHole { get; set; }
        public double NutThickness { get; set; }
        public double WasherThickness { get; set; }
        public bool Preloaded { get; set; }


        public string Name { get; set; }
        public long Id { get; set; }
        public System.Guid UniqueElementId { get; set; }
        public long DataBaseTableId { get; set; }
        public object StructralModelInstance { get; }
        public System.Guid DatabaseTableUniqueId { get; set; }
        public bool IsUserDefinedElement { get; set; }
        public double HeadDiameter { get; set; }
        public double DiagonalHeadDiameter { get; set; }
        public double HeadHeight { get; set; }
        public double GrossCssArea { get; set; }
        public double TensileStressArea { get; set; }


        public FastenerType TypeOfFastener { get; }

        public CountryCode CountryCode { get; }

        /// <summary>
        /// These eight values implement IAnchorStiffness; each is a separate field, so setting one
        /// changes no other.
        /// </summary>
        public double KT { get; set; }
        public double FLT { get; set; }
        public double KTN { get; set; }
        public double ULT { get; set; }
        public double KS { get; set; }
        public double FLS { get; set; }
        public double KSN { get; set; }
        public double ULS { get; set; }


        public void RaisePropertyChanged(string name)
        {
        }
    }
}
