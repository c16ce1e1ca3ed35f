/*
 * Converts a generic MprlElementData record, a list of named values, into a typed IMprlElement,
 * choosing the converter from the table container type. Concrete and steel tables go through a
 * material dispatch keyed on the "IMprlMaterial.MaterialType" string. Fastener tables become a Pin
 * when a "Pin.HasPinCap" entry exists, and a BoltAssembly otherwise. Each converter looks up its
 * entries by exact name, returns null if any required entry is absent, and then unboxes the stored
 * values into the target properties.
 */
using GALVENO;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Fasteners;

using System;
using System.Linq;

namespace SyneLin.MprlModel.Tables
{
    public partial class MprlElementDataConverter
    {
        /// <summary>
        /// Returns null for any container type other than the three listed, and whenever the chosen
        /// converter rejects the data, so callers must handle a null result.
        /// </summary>
        public static IMprlElement Convert(MprlElementData source, TableContainerType containerType)
        {
            switch (containerType)
            {
                case TableContainerType.ConcreteTable:
                case TableContainerType.SteelTable:
                    return ConvertMprlElement_Material(source);
                case TableContainerType.FastenerTable:
                    // Only the presence of the HasPinCap entry decides between pin and bolt. Its
                    // value is not read here, so a record holding HasPinCap = false still becomes
                    // a Pin.
                    if (source.Data.FirstOrDefault(x => x.Name == "Pin.HasPinCap") != null)
                    {
                        return ConvertMprlElement_Pin(source);
                    }
                    return ConvertMprlElement_Fastener(source);
                default:
                    break;
            }
            return null;
        }

        private static IMprlElement ConvertMprlElement_Fastener(MprlElementData source)
        {
            // The country entry is checked before any bolt data, and a record without it yields
            // null.
            var sourceCountry = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.CountryCode");
            if (sourceCountry is null)
            {
                return null;
            }

            // Enum.Parse throws ArgumentException when the string names no CountryCode member.
            // When Value is not a string, the "as" cast yields null and Enum.Parse throws
            // ArgumentNullException.
            CountryCode country = (CountryCode)Enum.Parse(typeof(CountryCode), (sourceCountry.Value as string));
            BoltAssembly toReturn = new BoltAssembly();

            // Each lookup takes the first entry with that exact, case-sensitive name, so later
            // duplicates are ignored.
            var sourceBoltGradeId = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.BoltGrade.MprlElementID");
            var sourceBoltGradeTableId = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.BoltGrade.MprlTableID");
            var sourceDiameter = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.Diameter");
            var sourceBoreHole = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.Borehole");
            var sourceHeadDiameter = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.HeadDiameter");
            var sourceDiagonalHeadDiameter = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.DiagonalHeadDiameter");
            var sourceGrossArea = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.GrossArea");
            var sourceTensileStressArea = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.TensileStressArea");
            var sourceNutThickness = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.NutThickness");
            var sourceWasherThickness = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.WasherThickness");
            var sourceWasherAtHead = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.WasherAtHead");
            var sourceWasherAtNut = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.WasherAtNut");
            var sourceHeadHeight = source.Data.FirstOrDefault(x => x.Name == "BoltAssembly.HeadHeight");

            // The check is all or nothing: if any of these thirteen entries is absent, no
            // partially filled BoltAssembly is returned.
            if ((sourceBoltGradeId is null) ||
                (sourceBoltGradeTableId is null) ||
                (sourceDiameter is null) ||
                (sourceBoreHole is null) ||
                (sourceHeadDiameter is null) ||
                (sourceDiagonalHeadDiameter is null) ||
                (sourceGrossArea is null) ||
                (sourceTensileStressArea is null) ||
                (sourceNutThickness is null) ||
                (sourceWasherThickness is null) ||
                (sourceWasherAtHead is null) ||
                (sourceWasherAtNut is null) ||
                (sourceHeadHeight is null))
            {
                return null;
            }

            // These are unboxing casts, so each Value must be a boxed value of exactly the target
            // type. For example, a boxed int 12 or a float stored for Diameter throws
            // InvalidCastException instead of being converted to double.
            toReturn.BoltGradeID = (Guid)sourceBoltGradeId.Value;
            toReturn.BoltGradeTableID = (Guid)sourceBoltGradeTableId.Value;
            toReturn.BoreHole = (double)sourceBoreHole.Value;
            toReturn.CountryCode = country;
            toReturn.DiagonalHeadDiameter = (double)sourceDiagonalHeadDiameter.Value;
            toReturn.Diameter = (double)sourceDiameter.Value;
            toReturn.GrossCssArea = (double)sourceGrossArea.Value;
            toReturn.HeadDiameter = (double)sourceHeadDiameter.Value;
            toReturn.HeadHeight = (double)sourceHeadHeight.Value;
            toReturn.NutThickness = (double)sourceNutThickness.Value;
            toReturn.TensileStressArea = (double)sourceTensileStressArea.Value;
            toReturn.WasherAtHeat = (bool)sourceWasherAtHead.Value;
            toReturn.WasherAtNut = (bool)sourceWasherAtNut.Value;
            toReturn.WasherThickness = (double)sourceWasherThickness.Value;
            toReturn.Name = source.Name;
            // An empty id is replaced with a new Guid so the element never carries Guid.Empty. The
            // replacement is generated on every call, so converting the same record twice gives
            // two different ids.
            toReturn.UniqueElementId = source.UniqueElementId == Guid.Empty ? Guid.NewGuid() : source.UniqueElementId;
            toReturn.DatabaseTableUniqueId = source.DatabaseTableUniqueId;
            return toReturn;
        }

        /// <summary>
        /// Unlike the bolt path, no country entry is read here, and all six pin entries are
        /// required.
        /// </summary>
        private static IMprlElement ConvertMprlElement_Pin(MprlElementData source)
        {
            Pin pin = new Pin();

            var sourceDiameter = source.Data.FirstOrDefault(x => x.Name == "Pin.Diameter");
            var sourceHoleDiameter = source.Data.FirstOrDefault(x => x.Name == "Pin.HoleDiameter");
            var sourceHasPinCap = source.Data.FirstOrDefault(x => x.Name == "Pin.HasPinCap");
            var sourcePinCapDiameter = source.Data.FirstOrDefault(x => x.Name == "Pin.PinCapDiameter");
            var sourcePinCapThickness = source.Data.FirstOrDefault(x => x.Name == "Pin.PinCapThickness");
            var sourcePinOverlap = source.Data.FirstOrDefault(x => x.Name == "Pin.PinOverlap");

            // The cap diameter and thickness are required even when HasPinCap holds false, so a
            // capless pin record must still carry both entries.
            if ((sourceDiameter is null) ||
                (sourceHoleDiameter is null) ||
                (sourceHasPinCap is null) ||
                (sourcePinCapDiameter is null) ||
                (sourcePinCapThickness is null) ||
                (sourcePinOverlap is null))
            {
                return null;
            }

            pin.Diameter = (double)sourceDiameter.Value;
            pin.HoleDiameter = (double)sourceHoleDiameter.Value;
            // The same unboxing rule applies here: HasPinCap must be a boxed bool and the sizes
            // must be boxed doubles.
            pin.HasPinCap = (bool)sourceHasPinCap.Value;
            pin.PinCapDiameter = (double)sourcePinCapDiameter.Value;
            pin.PinCapThickness = (double)sourcePinCapThickness.Value;
            pin.PinOverlap = (double)sourcePinOverlap.Value;
            pin.Name = source.Name;

            pin.UniqueElementId = source.UniqueElementId == Guid.Empty ? Guid.NewGuid() : source.UniqueElementId;
            pin.DatabaseTableUniqueId = source.DatabaseTableUniqueId;

            return pin;
        }

        /// <summary>
        /// Reached for both concrete and steel tables. The target type comes only from the stored
        /// material type, not from the container type.
        /// </summary>
        private static IMprlElement ConvertMprlElement_Material(MprlElementData source)
        {
            var sourceType = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.MaterialType");
            if (sourceType is null)
            {
                return null;
            }

            // The string must match a MaterialType member name, or Enum.Parse throws. A missing
            // entry is handled above by returning null instead.
            var type = (MaterialType)Enum.Parse(typeof(MaterialType), (sourceType.Value as string));
            switch (type)
            {
                case MaterialType.Steel:
                    return ConvertMaterialSteel(source);
                case MaterialType.Weld:
                    return ConvertMaterialWeld(source);
                case MaterialType.Concrete:
                    return ConvertMaterialConcrete(source);
                case MaterialType.Reinforcement:
                    return ConvertMaterialReinforcement(source);
                case MaterialType.PreStress:
                    return ConvertMaterialPrestress(source);
                case MaterialType.Bolt:
                    return ConvertMaterialBoltGrade(source);
                // Any MaterialType member not listed above falls through to the final null.
                default:
                    break;
            }

            return null;
        }
    }
}
