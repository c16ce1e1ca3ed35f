/*
 * Turns one structural material or bolt element into an MprlElementData record that holds identity
 * fields and a list of named, typed property descriptors. CreateMprlElementData is the only public
 * entry point. It switches on the element's runtime interface and passes the element to one
 * private builder per material family and design code. Every builder first calls
 * AddElementProperties for identity. All except the bolt-assembly builder then call
 * AddBasicMaterialData for the shared elastic, thermal and mass values, and finally append their
 * own descriptors in a fixed order. Relaxation tables are flattened into indexed descriptor names
 * with a count written ahead of each list, and the only shared state is a static logger used when
 * no builder matches.
 */
using System;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.SteelStrands;
using PrideZa.Diagnostics;
using ECEN = SyneLin.MprlModel.Material.ECEN;
using AS = SyneLin.MprlModel.Material.AS;
using RUS = SyneLin.MprlModel.Material.RUS;
using CHN = SyneLin.MprlModel.Material.CHN;
using IS = SyneLin.MprlModel.Material.IS;
using HKG = SyneLin.MprlModel.Material.HKG;
using AISC = SyneLin.MprlModel.Material.AISC;
using CISC = SyneLin.MprlModel.Material.CISC;


namespace SyneLin.MprlModel.DataContract
{
    /// <summary>
    /// Static class with no instance state apart from the logger field; each call builds and
    /// returns a new MprlElementData, and the order in which descriptors are added is fixed per
    /// builder.
    /// </summary>
    public static class MprlDataContractFactory
    {
        /// <summary>
        /// Created once, when the class is first used, under the category name shown. Its only use
        /// in this class is the warning emitted when CreateMprlElementData finds no matching case.
        /// </summary>
        private static readonly IIdeaLogger _ideaLogger = IdeaDiagnostics.GetLogger("mprldatacontractfactory");
        
        /// <summary>
        /// Returns a filled MprlElementData for a supported element, or null when the element's
        /// runtime type matches none of the cases. isFromUserTable is passed on to the material,
        /// strand and bolt builders and stored on the result as IsFromUserTable. The welding
        /// builders take no such argument. Callers must handle a null result, which is also logged
        /// as a warning naming the element.
        /// </summary>
        public static MprlElementData CreateMprlElementData(IMprlElement source, bool isFromUserTable)
        {
            // Assigned in every branch, including default, so the check after the switch sees
            // either a builder's record or null.
            MprlElementData result;
            // Cases are tested from top to bottom and the first matching interface wins. An
            // element that implements several of these interfaces is therefore converted only by
            // the earliest case that matches it. Type patterns never match null, so a null source
            // goes to the default branch.
            switch (source)
            {
                // Steel grades come first, one case per design-code family. Each steel builder
                // adds the shared material block and then its own strength values and factors.
                case IMprlMaterialSteelECEN _:
                    result = CreateMedMaterialSteelEN(source, isFromUserTable);
                    break;
                case IMprlMaterialSteelSIA _:
                    result = CreateMedMaterialSteelSIA(source, isFromUserTable);
                    break;
                case IMprlMaterialSteelASTM _:
                    result = CreateMedMaterialSteelASTM(source, isFromUserTable);
                    break;
                case IMprlMaterialSteelCAN _:
                    result = CreateMedMaterialSteelCAN(source, isFromUserTable);
                    break;
                case IMprlMaterialSteelRUS _:
                    result = CreateMedMaterialSteelRUS(source, isFromUserTable);
                    break;
                case AS.IMprlMaterialSteelAUS _:
                    result = CreateMedMaterialSteelAUS(source, isFromUserTable);
                    break;
                case IMprlMaterialSteelCHN _:
                    result = CreateMedMaterialSteelCHN(source, isFromUserTable);
                    break;
                case IS.IMprlMaterialSteelIND _:
                    result = CreateMedMaterialSteelIND(source, isFromUserTable);
                    break;
                case IMprlMaterialSteelHKG _:
                    result = CreateMedMaterialSteelHKG(source, isFromUserTable);
                    break;
                // Concrete grades. The ECEN, SIA and GFRP builders write large sets of strain
                // limits, tensile fractiles and enum settings. The ACI, CAN, RUS, AUS, CHN, IND
                // and HKG builders each write between one and four values beyond the shared block.
                case IMprlMatConcreteECEN _:
                    result = CreateMedMaterialConcreteECEN(source, isFromUserTable);
                    break;
                case IMprlMaterialConcreteSIA _:
                    result = CreateMedMaterialConcreteSIA(source, isFromUserTable);
                    break;
                case IMprlMatConcreteACI _:
                    result = CreateMedMaterialConcreteACI(source, isFromUserTable);
                    break;
                case IMprlMaterialConcreteCAN _:
                    result = CreateMedMaterialConcreteCAN(source, isFromUserTable);
                    break;
                case IMprlMaterialConcreteRUS _:
                    result = CreateMedMaterialConcreteRUS(source, isFromUserTable);
                    break;
                case IMprlMaterialConcreteCHN _:
                    result = CreateMedMaterialConcreteCHN(source, isFromUserTable);
                    break;
                case IMprlMatConcreteGFRP _:
                    result = CreateMedMaterialConcreteGFRP(source, isFromUserTable);
                    break;
                case AS.IMprlMaterialConcreteAUS _:
                    result = CreateMedMaterialConcreteAUS(source, isFromUserTable);
                    break;
                case IS.IMprlMaterialConcreteIND _:
                    result = CreateMedMaterialConcreteIND(source, isFromUserTable);
                    break;
                case IMprlMaterialConcreteHKG _:
                    result = CreateMedMaterialConcreteHKG(source, isFromUserTable);
                    break;
                // Reinforcement grades for four families. Only the ECEN and SIA builders also
                // write class, type, fabrication, diagram and bar-surface settings as enum names.
                case IMprlMaterialReinforcementECEN _:
                    result = CreateMedMaterialReinforcementECEN(source, isFromUserTable);
                    break;
                case IMprlMaterialReinforcementSIA _:
                    result = CreateMedMaterialReinforcementSIA(source, isFromUserTable);
                    break;
                case IMprlMaterialReinforcementGFRP _:
                    result = CreateMedMaterialReinforcementGFRP(source, isFromUserTable);
                    break;
                case IMprlMaterialReinforcementACI _:
                    result = CreateMedMaterialReinforcementACI(source, isFromUserTable);
                    break;
                // Prestressing strands. The ECEN and ACI builders also flatten optional relaxation
                // data into indexed descriptors, while the SIA builder writes only scalar and enum
                // values.
                case IMprlSteelStrandsECEN _:
                    result = CreateMedMaterialPrestressECEN(source, isFromUserTable);
                    break;
                case IMprlSteelStrandsSIA _:
                    result = CreateMedMaterialPrestressSIA(source, isFromUserTable);
                    break;
                case IMprlSteelStrandsACI _:
                    result = CreateMedMaterialPrestressACI(source, isFromUserTable);
                    break;
                // The HKG bolt grade is tested before the general bolt grade. An element that
                // implements both interfaces therefore goes to the HKG builder, which writes the
                // common Fub, Fyb and Elongation values plus Ps, Pbb and Pt. If these two cases
                // were swapped, such an element would lose its HKG values.
                case IMprlMaterialBoltGradeHKG _:
                    result = CreateMedMaterialBoltGradeHKG(source, isFromUserTable);
                    break;
                case IMprlMaterialBoltGrade _:
                    result = CreateMedMaterialBoltGrade(source, isFromUserTable);
                    break;
                // Bolt assemblies are matched on IBoltAssembly2, but their builder also reads
                // IBoltAssembly and IMprlFastener members from the same object.
                case IBoltAssembly2 _:
                    result = CreateMedBoltAssembly(source, isFromUserTable);
                    break;
                // Welding materials go to the Convert builders, which take no isFromUserTable
                // argument and pass false to AddElementProperties. Their records therefore always
                // carry IsFromUserTable as false, whatever the caller passed.
                case ECEN.IMprlWeldingMaterialECEN _:
                    result = ConvertWeldMatECEN(source);
                    break;
                case AISC.IMprlWeldingMaterialAISC _:
                    result = ConvertWeldMatAISC(source);
                    break;
                case CISC.IMprlWeldingMaterialCISC _:
                    result = ConvertWeldMatCISC(source);
                    break;
                case AS.IMprlWeldingMaterialAS _:
                    result = ConvertWeldMatAUS(source);
                    break;
                case RUS.IMprlWeldingMaterialRUS _:
                    result = ConvertWeldMatRUS(source);
                    break;
                case CHN.IMprlWeldingMaterialCHN _:
                    result = ConvertWeldMatCHN(source);
                    break;
                case HKG.IMprlWeldingMaterialHKG _:
                    result = ConvertWeldMatHKG(source);
                    break;
                case IS.IMprlWeldingMaterialIS _:
                    result = ConvertWeldMatIS(source);
                    break;
                // Any other element type reaches this branch, including elements that implement
                // none of the listed interfaces.
                default:
                    result = null;
                    break;
            }

            // The method still returns normally for an unsupported type; the warning names the
            // element so logs show which one had no matching case.
            if (result == null)
            {
                _ideaLogger.LogWarning(
                    $"CreateMprlElementData is returning null, because element with name '{source.Name}' does not implement conversion.");
            }

            // Either the record produced by the selected builder or null.
            return result;
        }
        
        /// <summary>
        /// Builds the EN welding record: identity with IsFromUserTable false, the shared material
        /// block, the material type fixed to WeldingMaterial, Fu, and three beta settings. BetaW
        /// and BetaWMod are both written alongside the UseBetaWMod flag, so the record keeps both
        /// values and the choice between them.
        /// </summary>
        private static MprlElementData ConvertWeldMatECEN(IMprlElement source)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, false);
            AddBasicMaterialData(md, source);
            // On the path through CreateMprlElementData this as-cast follows a type pattern that
            // already matched the same interface, so element is set. Every builder in this class
            // uses the same pattern.
            var element = source as ECEN.IMprlWeldingMaterialECEN;
            // The material type is written from the fixed WeldingMaterial enum member converted to
            // its name, not from a property of the element.
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = MaterialType.WeldingMaterial.ToString(), Type = typeof(string).ToString() });
            // Numeric and boolean values are stored as they are read, and their type is recorded
            // as a string such as System.Double from typeof(double).ToString(). A reader uses that
            // string to turn Value back into the right type.
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterial.Fu", Value = element.Fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterialECEN.UseBetaWMod", Value = element.UseBetaWMod, Type = typeof(bool).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterialECEN.BetaW", Value = element.BetaW, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterialECEN.BetaWMod", Value = element.BetaWMod, Type = typeof(double).ToString() });

            return md;
        }
        /// <summary>
        /// The AISC welding record writes only Fu beyond the shared block and the fixed material
        /// type. The CISC, AUS and IS builders below write the same descriptor names in the same
        /// order, so records from these four differ only in the values and in the country code
        /// written by AddBasicMaterialData.
        /// </summary>
        private static MprlElementData ConvertWeldMatAISC(IMprlElement source)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, false);
            AddBasicMaterialData(md, source);
            var element = source as AISC.IMprlWeldingMaterialAISC;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = MaterialType.WeldingMaterial.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterial.Fu", Value = element.Fu, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// Same descriptor layout as the AISC builder, read through the CISC namespace alias.
        /// </summary>
        private static MprlElementData ConvertWeldMatCISC(IMprlElement source)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, false);
            AddBasicMaterialData(md, source);
            var element = source as CISC.IMprlWeldingMaterialCISC;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = MaterialType.WeldingMaterial.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterial.Fu", Value = element.Fu, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// Same layout as the AISC builder. The interface is reached through the AS alias, and its
        /// name ends in AS although the method name ends in AUS.
        /// </summary>
        private static MprlElementData ConvertWeldMatAUS(IMprlElement source)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, false);
            AddBasicMaterialData(md, source);
            var element = source as AS.IMprlWeldingMaterialAS;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = MaterialType.WeldingMaterial.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterial.Fu", Value = element.Fu, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// The RUS welding record adds FlatPosition as a boolean after Fu. WeldingType is stored as
        /// read from the element and tagged with the string type name.
        /// </summary>
        private static MprlElementData ConvertWeldMatRUS(IMprlElement source)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, false);
            AddBasicMaterialData(md, source);
            var element = source as RUS.IMprlWeldingMaterialRUS;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = MaterialType.WeldingMaterial.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterial.Fu", Value = element.Fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterialRUS.FlatPosition", Value = element.FlatPosition, Type = typeof(bool).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterialRUS.WeldingType", Value = element.WeldingType, Type = typeof(string).ToString() });
            return md;
        }
        /// <summary>
        /// Writes the material type, then two CHN-specific descriptors.
        /// </summary>
        private static MprlElementData ConvertWeldMatCHN(IMprlElement source)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, false);
            AddBasicMaterialData(md, source);
            var element = source as CHN.IMprlWeldingMaterialCHN;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = MaterialType.WeldingMaterial.ToString(), Type = typeof(string).ToString() });
            // The value read from Fu is stored under the name IMprlWeldingMaterialCHN.Ffw, so this
            // record has no IMprlWeldingMaterial.Fu descriptor. Consumers must look up the
            // CHN-specific name.
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterialCHN.Ffw", Value = element.Fu, Type = typeof(double).ToString() });
            // Loading is stored as read from the element and tagged with the string type name.
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterialCHN.Loading", Value = element.Loading, Type = typeof(string).ToString() });
            return md;
        }
        /// <summary>
        /// The HKG welding record adds EcenElectrode as a boolean after the common Fu entry.
        /// </summary>
        private static MprlElementData ConvertWeldMatHKG(IMprlElement source)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, false);
            AddBasicMaterialData(md, source);
            var element = source as HKG.IMprlWeldingMaterialHKG;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = MaterialType.WeldingMaterial.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterial.Fu", Value = element.Fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterialHKG.EcenElectrode", Value = element.EcenElectrode, Type = typeof(bool).ToString() });
            return md;
        }
        /// <summary>
        /// Same descriptor layout as the AISC builder, read through the IS namespace alias.
        /// </summary>
        private static MprlElementData ConvertWeldMatIS(IMprlElement source)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, false);
            AddBasicMaterialData(md, source);
            var element = source as IS.IMprlWeldingMaterialIS;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = MaterialType.WeldingMaterial.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlWeldingMaterial.Fu", Value = element.Fu, Type = typeof(double).ToString() });
            return md;
        }


        /// <summary>
        /// EN steel record: ultimate and yield strengths in both the fu/fy and fu40/fy40 forms,
        /// then MaterialStrengthList. Unlike the welding builders, it passes the caller's
        /// isFromUserTable flag on to AddElementProperties.
        /// </summary>
        private static MprlElementData CreateMedMaterialSteelEN(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialSteelECEN;
            // Descriptor names use the prefix IMprlMaterialSteelECEN even though the method name
            // says EN. The string name is the only key written for each value, so changing a name
            // changes what any lookup by that name finds.
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelECEN.fu", Value = element.fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelECEN.fu40", Value = element.fu40, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelECEN.fy", Value = element.fy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelECEN.fy40", Value = element.fy40, Type = typeof(double).ToString() });
            // MaterialStrengthList is always written here, even when it is empty; the HKG steel
            // builder is the only one that tests it first.
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelECEN.MaterialStrengthList", Value = element.MaterialStrengthList, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// SIA steel writes the same four strengths as EN steel, under the SIA prefix, but no
        /// MaterialStrengthList.
        /// </summary>
        private static MprlElementData CreateMedMaterialSteelSIA(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialSteelSIA;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelSIA.fu", Value = element.fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelSIA.fu40", Value = element.fu40, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelSIA.fy", Value = element.fy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelSIA.fy40", Value = element.fy40, Type = typeof(double).ToString() });

            return md;
        }
        /// <summary>
        /// ASTM steel writes only fu and fy after the shared block.
        /// </summary>
        private static MprlElementData CreateMedMaterialSteelASTM(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialSteelASTM;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelASTM.fu", Value = element.fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelASTM.fy", Value = element.fy, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// CAN steel writes only fu and fy, with the same layout as the ASTM builder.
        /// </summary>
        private static MprlElementData CreateMedMaterialSteelCAN(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialSteelCAN;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelCAN.fu", Value = element.fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelCAN.fy", Value = element.fy, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// RUS steel writes Run and Ryn instead of fu and fy, then three gamma factors and
        /// MaterialStrengthList.
        /// </summary>
        private static MprlElementData CreateMedMaterialSteelRUS(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialSteelRUS;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelRUS.Run", Value = element.Run, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelRUS.Ryn", Value = element.Ryn, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelRUS.GammaM", Value = element.GammaM, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelRUS.GammaOVfu", Value = element.GammaOVfu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelRUS.GammaOVfy", Value = element.GammaOVfy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelRUS.MaterialStrengthList", Value = element.MaterialStrengthList, Type = typeof(double).ToString() });

            return md;
        }
        /// <summary>
        /// AUS steel writes fu and fy, the PhiOMFu and PhiOMFy factors, then MaterialStrengthList.
        /// </summary>
        private static MprlElementData CreateMedMaterialSteelAUS(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as AS.IMprlMaterialSteelAUS;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelAUS.fu", Value = element.fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelAUS.fy", Value = element.fy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelAUS.PhiOMFu", Value = element.PhiOMFu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelAUS.PhiOMFy", Value = element.PhiOMFy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelAUS.MaterialStrengthList", Value = element.MaterialStrengthList, Type = typeof(double).ToString() });

            return md;
        }
        /// <summary>
        /// CHN steel writes f ahead of fu and fy, then the same two PhiOM factors as the AUS
        /// builder and MaterialStrengthList.
        /// </summary>
        private static MprlElementData CreateMedMaterialSteelCHN(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialSteelCHN;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelCHN.f", Value = element.f, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelCHN.fu", Value = element.fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelCHN.fy", Value = element.fy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelCHN.PhiOMFu", Value = element.PhiOMFu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelCHN.PhiOMFy", Value = element.PhiOMFy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelCHN.MaterialStrengthList", Value = element.MaterialStrengthList, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// IND steel pairs fu and fy with the GammaOVfu and GammaOVfy factors, which the RUS and
        /// HKG builders also write, and then adds MaterialStrengthList.
        /// </summary>
        private static MprlElementData CreateMedMaterialSteelIND(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IS.IMprlMaterialSteelIND;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelIND.fu", Value = element.fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelIND.fy", Value = element.fy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelIND.GammaOVfu", Value = element.GammaOVfu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelIND.GammaOVfy", Value = element.GammaOVfy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelIND.MaterialStrengthList", Value = element.MaterialStrengthList, Type = typeof(double).ToString() });

            return md;
        }
        /// <summary>
        /// HKG steel names its strengths Us and Ys and adds the two GammaOV factors.
        /// MaterialStrengthList is written only under a condition.
        /// </summary>
        private static MprlElementData CreateMedMaterialSteelHKG(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialSteelHKG;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelHKG.Us", Value = element.Us, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelHKG.Ys", Value = element.Ys, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelHKG.GammaOVfu", Value = element.GammaOVfu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelHKG.GammaOVfy", Value = element.GammaOVfy, Type = typeof(double).ToString() });
            // MaterialStrengthList is written only when it has non-whitespace content, and
            // IsNullOrWhiteSpace shows it is a string. For null, empty or whitespace-only input
            // the descriptor is left out entirely, so readers of HKG steel records must treat it
            // as optional. A value of "  " leaves it out, while "355" writes it.
            if (!string.IsNullOrWhiteSpace(element.MaterialStrengthList))
            {
                md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialSteelHKG.MaterialStrengthList", Value = element.MaterialStrengthList, Type = typeof(double).ToString() });
            }
            return md;
        }

        /// <summary>
        /// EN concrete writes 20 descriptors after the shared block. There are 14 doubles
        /// (strengths, modulus, six strain limits, three tensile values, NFactor and stone
        /// diameter), three enum settings stored as names, and three boolean flags.
        /// </summary>
        private static MprlElementData CreateMedMaterialConcreteECEN(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMatConcreteECEN;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Fck", Value = element.Fck, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Ecm", Value = element.Ecm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Epsc1", Value = element.Epsc1, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Epsc2", Value = element.Epsc2, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Epsc3", Value = element.Epsc3, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Epscu1", Value = element.Epscu1, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Epscu2", Value = element.Epscu2, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Epscu3", Value = element.Epscu3, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Fctm", Value = element.Fctm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Fctk_0_05", Value = element.Fctk_0_05, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Fctk_0_95", Value = element.Fctk_0_95, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.NFactor", Value = element.NFactor, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.Fcm", Value = element.Fcm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.StoneDiameter", Value = element.StoneDiameter, Type = typeof(double).ToString() });
            // Enum settings are stored as their member names via ToString and tagged
            // System.String. Renaming an enum member therefore changes the stored text.
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.CementClass", Value = element.CementClass.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.AggregateType", Value = element.AggregateType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.DiagramType", Value = element.DiagramType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.PlainConcreteDiagram", Value = element.PlainConcreteDiagram, Type = typeof(bool).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.SilicaFume", Value = element.SilicaFume, Type = typeof(bool).ToString() });
            // The flag is written alongside the values; all of the values above are written
            // whatever its state.
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteECEN.CalculateDependentValues", Value = element.CalculateDependentValues, Type = typeof(bool).ToString() });


            return md;
        }
        /// <summary>
        /// SIA concrete follows the EN layout with 16 descriptors. It uses the design strains
        /// Epsc1d and Epsc2d instead of the six EN strain limits, adds Nfc and Tck, and has no
        /// SilicaFume flag.
        /// </summary>
        private static MprlElementData CreateMedMaterialConcreteSIA(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialConcreteSIA;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.Fck", Value = element.Fck, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.Ecm", Value = element.Ecm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.Epsc1d", Value = element.Epsc1d, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.Epsc2d", Value = element.Epsc2d, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.Fctm", Value = element.Fctm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.Fctk_0_05", Value = element.Fctk_0_05, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.Fctk_0_95", Value = element.Fctk_0_95, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.Nfc", Value = element.Nfc, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.Fcm", Value = element.Fcm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.Tck", Value = element.Tck, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.StoneDiameter", Value = element.StoneDiameter, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.CementClass", Value = element.CementClass.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.AggregateType", Value = element.AggregateType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.DiagramType", Value = element.DiagramType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.PlainConcreteDiagram", Value = element.PlainConcreteDiagram, Type = typeof(bool).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteSIA.CalculateDependentValues", Value = element.CalculateDependentValues, Type = typeof(bool).ToString() });


            return md;
        }
        /// <summary>
        /// ACI concrete writes only Fc and the strain Eps_0 after the shared block.
        /// </summary>
        private static MprlElementData CreateMedMaterialConcreteACI(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMatConcreteACI;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteACI.Fc", Value = element.Fc, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteACI.Eps_0", Value = element.Eps_0, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// CAN concrete writes only Fc.
        /// </summary>
        private static MprlElementData CreateMedMaterialConcreteCAN(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialConcreteCAN;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteCAN.Fc", Value = element.Fc, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// RUS concrete writes only Fck.
        /// </summary>
        private static MprlElementData CreateMedMaterialConcreteRUS(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialConcreteRUS;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteRUS.Fck", Value = element.Fck, Type = typeof(double).ToString() });

            return md;
        }
        /// <summary>
        /// AUS concrete writes only Fc, read through the AS namespace alias.
        /// </summary>
        private static MprlElementData CreateMedMaterialConcreteAUS(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as AS.IMprlMaterialConcreteAUS;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteAUS.Fc", Value = element.Fc, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// CHN concrete writes Fc and Ft.
        /// </summary>
        private static MprlElementData CreateMedMaterialConcreteCHN(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialConcreteCHN;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteCHN.Fc", Value = element.Fc, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteCHN.Ft", Value = element.Ft, Type = typeof(double).ToString() });

            return md;
        }
        /// <summary>
        /// IND concrete writes Fck and Ecm and only the Epsc2 and Epscu2 strains, which are two of
        /// the six strain names used by EN concrete.
        /// </summary>
        private static MprlElementData CreateMedMaterialConcreteIND(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IS.IMprlMaterialConcreteIND;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteIND.Fck", Value = element.Fck, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteIND.Ecm", Value = element.Ecm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteIND.Epsc2", Value = element.Epsc2, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteIND.Epscu2", Value = element.Epscu2, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// HKG concrete writes Fcu and Epscu2.
        /// </summary>
        private static MprlElementData CreateMedMaterialConcreteHKG(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialConcreteHKG;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteHKG.Fcu", Value = element.Fcu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialConcreteHKG.Epscu2", Value = element.Epscu2, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// GFRP concrete writes the same 20 descriptor names as EN concrete, in the same order,
        /// under the IMprlMatConcreteGFRP prefix.
        /// </summary>
        private static MprlElementData CreateMedMaterialConcreteGFRP(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMatConcreteGFRP;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Fck", Value = element.Fck, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Ecm", Value = element.Ecm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Epsc1", Value = element.Epsc1, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Epsc2", Value = element.Epsc2, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Epsc3", Value = element.Epsc3, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Epscu1", Value = element.Epscu1, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Epscu2", Value = element.Epscu2, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Epscu3", Value = element.Epscu3, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Fctm", Value = element.Fctm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Fctk_0_05", Value = element.Fctk_0_05, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Fctk_0_95", Value = element.Fctk_0_95, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.NFactor", Value = element.NFactor, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.Fcm", Value = element.Fcm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.StoneDiameter", Value = element.StoneDiameter, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.CementClass", Value = element.CementClass.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.AggregateType", Value = element.AggregateType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.DiagramType", Value = element.DiagramType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.PlainConcreteDiagram", Value = element.PlainConcreteDiagram.ToString(), Type = typeof(bool).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.SilicaFume", Value = element.SilicaFume, Type = typeof(bool).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMatConcreteGFRP.CalculateDependentValues", Value = element.CalculateDependentValues, Type = typeof(bool).ToString() });
            return md;
        }
        /// <summary>
        /// EN reinforcement writes four doubles (Fyk, the Ftk/Fyk coefficient, Epsuk and Ftk) and
        /// then five enum settings as names.
        /// </summary>
        private static MprlElementData CreateMedMaterialReinforcementECEN(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialReinforcementECEN;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementECEN.Fyk", Value = element.Fyk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementECEN.CoeffFtkByFyk", Value = element.CoeffFtkByFyk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementECEN.Epsuk", Value = element.Epsuk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementECEN.Ftk", Value = element.Ftk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementECEN.Class", Value = element.Class.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementECEN.Type", Value = element.Type.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementECEN.Fabrication", Value = element.Fabrication.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementECEN.DiagramType", Value = element.DiagramType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementECEN.BarSurface", Value = element.BarSurface.ToString(), Type = typeof(string).ToString() });
            return md;
        }
        /// <summary>
        /// SIA reinforcement uses Fsk and CoeffFtkByFsk in place of Fyk and CoeffFtkByFyk. It adds
        /// the strain Epsud and keeps the same five enum settings as the EN builder.
        /// </summary>
        private static MprlElementData CreateMedMaterialReinforcementSIA(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialReinforcementSIA;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementSIA.Fsk", Value = element.Fsk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementSIA.CoeffFtkByFsk", Value = element.CoeffFtkByFsk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementSIA.Epsuk", Value = element.Epsuk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementSIA.Epsud", Value = element.Epsud, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementSIA.Ftk", Value = element.Ftk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementSIA.Class", Value = element.Class.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementSIA.Type", Value = element.Type.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementSIA.Fabrication", Value = element.Fabrication.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementSIA.DiagramType", Value = element.DiagramType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementSIA.BarSurface", Value = element.BarSurface.ToString(), Type = typeof(string).ToString() });

            return md;
        }
        /// <summary>
        /// GFRP reinforcement writes three doubles and no enum settings.
        /// </summary>
        private static MprlElementData CreateMedMaterialReinforcementGFRP(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialReinforcementGFRP;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementGFRP.Ffk0", Value = element.Ffk0, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementGFRP.Ffk", Value = element.Ffk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementGFRP.EpsufULS", Value = element.EpsufULS, Type = typeof(double).ToString() });

            return md;
        }
        /// <summary>
        /// ACI reinforcement writes Fy, Fu and Epssu.
        /// </summary>
        private static MprlElementData CreateMedMaterialReinforcementACI(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialReinforcementACI;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementACI.Fy", Value = element.Fy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementACI.Fu", Value = element.Fu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialReinforcementACI.Epssu", Value = element.Epssu, Type = typeof(double).ToString() });

            return md;
        }

        /// <summary>
        /// EN strand record: 17 fixed descriptors followed by two optional groups. When
        /// RelaxationTable is set, both its per-ratio tables and its common delta table are
        /// flattened; UseCommonDeltatTable is stored as a flag and does not choose which one is
        /// written. When RelaxationUser is set, its class and Ro1000 are added. Either group may be
        /// absent, so the descriptor count varies from one strand to another.
        /// </summary>
        private static MprlElementData CreateMedMaterialPrestressECEN(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlSteelStrandsECEN;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Diameter", Value = element.Diameter, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Area", Value = element.Area, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.CalculateDependentValues", Value = element.CalculateDependentValues, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Fm", Value = element.Fm, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Fp01", Value = element.Fp01, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Agt", Value = element.Agt, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Fr", Value = element.Fr, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Fpk", Value = element.Fpk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Fp01k", Value = element.Fp01k, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Epsuk", Value = element.Epsuk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Type", Value = element.Type.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.SurfaceCharacteristic", Value = element.SurfaceCharacteristic.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.RelaxationClass", Value = element.RelaxationClass.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.Production", Value = element.Production.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.DiagramType", Value = element.DiagramType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.RelaxationTableType", Value = element.RelaxationTableType.ToString(), Type = typeof(string).ToString() });
            // NumberOfWires is the only integer in the fixed block and is tagged System.Int32.
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.NumberOfWires", Value = element.NumberOfWires, Type = typeof(int).ToString() });
            // A null table skips the whole UserTableRelax group, including its counts. A missing
            // RatioCount therefore means no table, while RatioCount = 0 means an empty one.
            if (element.RelaxationTable != null)
            {
                md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.UserTableRelax.OneDeltaTable", Value = element.RelaxationTable.UseCommonDeltatTable, Type = typeof(bool).ToString() });
                // Counts come before the indexed entries they describe. A reader needs RatioCount
                // to know which indices, 0 to RatioCount-1, to look up.
                md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.UserTableRelax.RatioCount", Value = element.RelaxationTable.RatioTable.Count, Type = typeof(int).ToString() });
                // For a table with two ratios, the first holding three deltas, this writes
                // 0.Ratio, 0.Final, 0.DeltaCount = 3, then 0.Delta.0.T and 0.Delta.0.Ratio through
                // 0.Delta.2.T and 0.Delta.2.Ratio. It then writes 1.Ratio, 1.Final, 1.DeltaCount
                // and that ratio's deltas, all after the IMprlSteelStrandsECEN.UserTableRelax
                // prefix.
                for (int i = 0; i < element.RelaxationTable.RatioTable.Count; i++)
                {
                    // Indices come from int.ToString, so they start at zero and have no padding.
                    // Compared as plain text, index 10 sorts before index 2, so readers must parse
                    // the number rather than rely on the text order of names.
                    string prefix = i.ToString();
                    var ratio = element.RelaxationTable.RatioTable[i];
                    md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsECEN.UserTableRelax.{prefix}.Ratio", Value = ratio.Ratio, Type = typeof(double).ToString() });
                    md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsECEN.UserTableRelax.{prefix}.Final", Value = ratio.FinalRelaxation, Type = typeof(double).ToString() });
                    // Each ratio records its own DeltaCount, so ratios may have delta tables of
                    // different lengths.
                    md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsECEN.UserTableRelax.{prefix}.DeltaCount", Value = ratio.DeltaTable.Count, Type = typeof(int).ToString() });
                    // An empty DeltaTable writes only DeltaCount = 0 for this ratio and no Delta
                    // entries.
                    for (int j = 0; j < ratio.DeltaTable.Count; j++)
                    {
                        string prefixInner = j.ToString();
                        var delta = ratio.DeltaTable[j];
                        md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsECEN.UserTableRelax.{prefix}.Delta.{prefixInner}.T", Value = delta.DeltaT, Type = typeof(double).ToString() });
                        md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsECEN.UserTableRelax.{prefix}.Delta.{prefixInner}.Ratio", Value = delta.RelativeRelaxation, Type = typeof(double).ToString() });
                    }
                }

                // The common delta table is written after all ratios. Its count name has no index
                // and its entries use a DeltaTable path segment, which keeps them apart from
                // per-ratio names such as 0.DeltaCount and 0.Delta.0.T.
                md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.UserTableRelax.DeltaCount", Value = element.RelaxationTable.CommonDeltaTable.Count, Type = typeof(int).ToString() });
                for (int i = 0; i < element.RelaxationTable.CommonDeltaTable.Count; i++)
                {
                    string prefix = i.ToString();
                    var delta = element.RelaxationTable.CommonDeltaTable[i];
                    // With two common deltas this writes DeltaTable.0.T, DeltaTable.0.Ratio,
                    // DeltaTable.1.T and DeltaTable.1.Ratio after the prefix, preceded by
                    // DeltaCount = 2.
                    md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsECEN.UserTableRelax.DeltaTable.{prefix}.T", Value = delta.DeltaT, Type = typeof(double).ToString() });
                    md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsECEN.UserTableRelax.DeltaTable.{prefix}.Ratio", Value = delta.RelativeRelaxation, Type = typeof(double).ToString() });
                }
            }
            // Tested separately from RelaxationTable, so a strand may get both groups, one of
            // them, or neither.
            if (element.RelaxationUser != null)
            {
                // The relaxation class is stored by name as a string, and Ro1000 is stored as a
                // double.
                md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.UserRelaxation.Class", Value = element.RelaxationUser.RelaxationClass.ToString(), Type = typeof(string).ToString() });
                md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsECEN.UserRelaxation.Ro1000", Value = element.RelaxationUser.Ro1000, Type = typeof(double).ToString() });
            }

            return md;
        }
        /// <summary>
        /// SIA strand writes ten scalar and enum values and no relaxation groups. NumberOfWires
        /// comes third here, whereas the EN and ACI builders write it last in their fixed block.
        /// </summary>
        private static MprlElementData CreateMedMaterialPrestressSIA(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlSteelStrandsSIA;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsSIA.Diameter", Value = element.Diameter, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsSIA.Area", Value = element.Area, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsSIA.NumberOfWires", Value = element.NumberOfWires, Type = typeof(int).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsSIA.Type", Value = element.Type.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsSIA.Fpk", Value = element.Fpk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsSIA.Fp01k", Value = element.Fp01k, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsSIA.Epsuk", Value = element.Epsuk, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsSIA.SurfaceCharacteristic", Value = element.SurfaceCharacteristic.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsSIA.RelaxationTableType", Value = element.RelaxationTableType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsSIA.DiagramType", Value = element.DiagramType.ToString(), Type = typeof(string).ToString() });

            return md;
        }
        /// <summary>
        /// ACI strand follows the EN strand pattern with Fpy, Fpu and Epspu as its strength and
        /// strain values. Its optional relaxation groups use the same naming scheme under the
        /// IMprlSteelStrandsACI prefix.
        /// </summary>
        private static MprlElementData CreateMedMaterialPrestressACI(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlSteelStrandsACI;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.Diameter", Value = element.Diameter, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.Area", Value = element.Area, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.Fpy", Value = element.Fpy, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.Fpu", Value = element.Fpu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.Epspu", Value = element.Epspu, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.Type", Value = element.Type.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.SurfaceCharacteristic", Value = element.SurfaceCharacteristic.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.Production", Value = element.Production.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.DiagramType", Value = element.DiagramType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.RelaxationTableType", Value = element.RelaxationTableType.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.NumberOfWires", Value = element.NumberOfWires, Type = typeof(int).ToString() });
            // Same null handling as the EN builder: with no table, no UserTableRelax descriptors
            // are written, including the counts.
            if (element.RelaxationTable != null)
            {
                md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.UserTableRelax.OneDeltaTable", Value = element.RelaxationTable.UseCommonDeltatTable, Type = typeof(bool).ToString() });
                md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.UserTableRelax.RatioCount", Value = element.RelaxationTable.RatioTable.Count, Type = typeof(int).ToString() });
                // Per-ratio entries are written first, each with its own DeltaCount and nested
                // Delta entries, exactly as in the EN builder.
                for (int i = 0; i < element.RelaxationTable.RatioTable.Count; i++)
                {
                    string prefix = i.ToString();
                    var ratio = element.RelaxationTable.RatioTable[i];
                    md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsACI.UserTableRelax.{prefix}.Ratio", Value = ratio.Ratio, Type = typeof(double).ToString() });
                    md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsACI.UserTableRelax.{prefix}.Final", Value = ratio.FinalRelaxation, Type = typeof(double).ToString() });
                    md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsACI.UserTableRelax.{prefix}.DeltaCount", Value = ratio.DeltaTable.Count, Type = typeof(int).ToString() });
                    for (int j = 0; j < ratio.DeltaTable.Count; j++)
                    {
                        string prefixInner = j.ToString();
                        var delta = ratio.DeltaTable[j];
                        md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsACI.UserTableRelax.{prefix}.Delta.{prefixInner}.T", Value = delta.DeltaT, Type = typeof(double).ToString() });
                        md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsACI.UserTableRelax.{prefix}.Delta.{prefixInner}.Ratio", Value = delta.RelativeRelaxation, Type = typeof(double).ToString() });
                    }
                }

                // The common delta table follows all ratios and is kept apart by its DeltaTable
                // path segment.
                md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.UserTableRelax.DeltaCount", Value = element.RelaxationTable.CommonDeltaTable.Count, Type = typeof(int).ToString() });
                for (int i = 0; i < element.RelaxationTable.CommonDeltaTable.Count; i++)
                {
                    string prefix = i.ToString();
                    var delta = element.RelaxationTable.CommonDeltaTable[i];
                    md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsACI.UserTableRelax.DeltaTable.{prefix}.T", Value = delta.DeltaT, Type = typeof(double).ToString() });
                    md.Data.Add(new PropertyDescriptor { Name = $"IMprlSteelStrandsACI.UserTableRelax.DeltaTable.{prefix}.Ratio", Value = delta.RelativeRelaxation, Type = typeof(double).ToString() });
                }
            }
            // Written independently of RelaxationTable.
            if (element.RelaxationUser != null)
            {
                md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.UserRelaxation.Class", Value = element.RelaxationUser.RelaxationClass.ToString(), Type = typeof(string).ToString() });
                md.Data.Add(new PropertyDescriptor { Name = "IMprlSteelStrandsACI.UserRelaxation.Ro1000", Value = element.RelaxationUser.Ro1000, Type = typeof(double).ToString() });
            }
            return md;
        }

        /// <summary>
        /// Bolt-grade record: the shared block, the type fixed to BoltGrade, then Fub, Fyb and
        /// Elongation.
        /// </summary>
        private static MprlElementData CreateMedMaterialBoltGrade(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialBoltGrade;
            // The material type is written from the fixed BoltGrade enum member, in the same way
            // the welding builders fix WeldingMaterial.
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = MaterialType.BoltGrade.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialBoltGrade.Fub", Value = element.Fub, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialBoltGrade.Fyb", Value = element.Fyb, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialBoltGrade.Elongation", Value = element.Elongation, Type = typeof(double).ToString() });

            return md;
        }
        /// <summary>
        /// Writes the three common values under the IMprlMaterialBoltGrade prefix, not an HKG one.
        /// Code reading Fub, Fyb or Elongation therefore finds them under the same names for both
        /// bolt-grade kinds, and Ps, Pbb and Pt follow under the HKG prefix.
        /// </summary>
        private static MprlElementData CreateMedMaterialBoltGradeHKG(IMprlElement source, bool isFromUserTable)
        {
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            AddBasicMaterialData(md, source);
            var element = source as IMprlMaterialBoltGradeHKG;
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = MaterialType.BoltGrade.ToString(), Type = typeof(string).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialBoltGrade.Fub", Value = element.Fub, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialBoltGrade.Fyb", Value = element.Fyb, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialBoltGrade.Elongation", Value = element.Elongation, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialBoltGradeHKG.Ps", Value = element.Ps, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialBoltGradeHKG.Pbb", Value = element.Pbb, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterialBoltGradeHKG.Pt", Value = element.Pt, Type = typeof(double).ToString() });
            return md;
        }
        /// <summary>
        /// A bolt assembly does not go through AddBasicMaterialData. Its country code is read
        /// through IMprlFastener and written under the IMprlMaterial.CountryCode name that material
        /// records use. The bolt grade is stored as two Guid references, not copied in, so reading
        /// the grade values needs the separate bolt-grade record.
        /// </summary>
        private static MprlElementData CreateMedBoltAssembly(IMprlElement source, bool isFromUserTable)
        {
            // The source is read through two interfaces here: IBoltAssembly2 for the dimensions
            // and IBoltAssembly for the grade ids and washer flags. An IMprlFastener cast on the
            // next descriptor supplies the country code.
            var element = source as IBoltAssembly2;
            var item = source as IBoltAssembly;
            var md = new MprlElementData();
            AddElementProperties(md, source, isFromUserTable);
            // properties from category IMprlMaterial
            md.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.CountryCode", Value = (item as IMprlFastener).CountryCode.ToString(), Type = typeof(string).ToString() });

            // The grade id and the id of its table are both stored and tagged System.Guid.
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.BoltGrade.MprlElementID", Value = item.BoltGradeID, Type = typeof(Guid).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.BoltGrade.MprlTableID", Value = item.BoltGradeTableID, Type = typeof(Guid).ToString() });

            // Dimensions are stored as doubles in the order diameter, bore hole, head sizes,
            // areas, then nut and washer thicknesses.
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.Diameter", Value = element.Diameter, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.Borehole", Value = element.BoreHole, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.HeadDiameter", Value = element.HeadDiameter, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.DiagonalHeadDiameter", Value = element.DiagonalHeadDiameter, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.HeadHeight", Value = element.HeadHeight, Type = typeof(double).ToString() });
            // The descriptor name GrossArea differs from the property GrossCssArea it is read
            // from, so readers must use the descriptor name.
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.GrossArea", Value = element.GrossCssArea, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.TensileStressArea", Value = element.TensileStressArea, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.NutThickness", Value = element.NutThickness, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.WasherThickness", Value = element.WasherThickness, Type = typeof(double).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.WasherAtHead", Value = item.WasherAtHeat, Type = typeof(bool).ToString() });
            md.Data.Add(new PropertyDescriptor { Name = "BoltAssembly.WasherAtNut", Value = item.WasherAtNut, Type = typeof(bool).ToString() });
            return md;
        }


        /// <summary>
        /// Copies the element's unique id, its database table id and its name, and stores the
        /// caller's user-table flag. Every builder calls it before anything else, so every non-null
        /// result has these fields set.
        /// </summary>
        private static void AddElementProperties(MprlElementData mat, IMprlElement source, bool isFromUserTable)
        {
            mat.UniqueElementId = source.UniqueElementId;
            mat.DatabaseTableUniqueId = source.DatabaseTableUniqueId;
            mat.IsFromUserTable = isFromUserTable;
            mat.Name = source.Name;
        }
        /// <summary>
        /// Appends nine descriptors read through IMprlMaterial: country code and material type as
        /// strings, and E, G, Poisson, specific heat, thermal conductivity, thermal expansion and
        /// unit mass as doubles. Material builders call it right after AddElementProperties, so
        /// these nine entries always come before the builder-specific ones.
        /// </summary>
        private static void AddBasicMaterialData(MprlElementData mat, IMprlElement source)
        {
            var sourceMat = source as IMprlMaterial;
            mat.Name = source.Name;
            // CountryCode is converted with ToString and tagged System.String, so the record holds
            // its text form rather than the raw value.
            mat.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.CountryCode", Value = sourceMat.CountryCode.ToString(), Type = typeof(string).ToString() });
            mat.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.E", Value = sourceMat.E, Type = typeof(double).ToString() });
            mat.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.G", Value = sourceMat.G, Type = typeof(double).ToString() });
            mat.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.Poisson", Value = sourceMat.Poisson, Type = typeof(double).ToString() });
            mat.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.SpecificHeat", Value = sourceMat.SpecificHeat, Type = typeof(double).ToString() });
            mat.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.ThermalConductivity", Value = sourceMat.ThermalConductivity, Type = typeof(double).ToString() });
            mat.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.ThermalExpansion", Value = sourceMat.ThermalExpansion, Type = typeof(double).ToString() });
            mat.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.UnitMass", Value = sourceMat.UnitMass, Type = typeof(double).ToString() });
            // Read from the element and converted to its name with ToString.
            mat.Data.Add(new PropertyDescriptor { Name = "IMprlMaterial.MaterialType", Value = sourceMat.MaterialType.ToString(), Type = typeof(string).ToString() });
        }
    }
}
