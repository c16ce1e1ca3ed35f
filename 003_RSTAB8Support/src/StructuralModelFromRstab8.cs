/*
 * Converts a source structural model into an IStructuralModel and keeps the state shared by that
 * conversion: containers for nodes, points on lines, polylines, members, cross-sections, load
 * cases and combinations, plus id maps and counters. Initialize, called by both constructors,
 * creates the dictionaries and resets flags, language and the segment counter.
 * InitializeStructuralModelMaps then binds the containers to a given model and must run before the
 * node and line helpers, which look ids up in those containers. Nodes and points on lines are
 * created or updated in place by id, polylines are built or refreshed from node id lists, and the
 * points on lines listed in mapNodeReferencies are then re-bound to their polyline. Id list
 * strings are expanded by GetArrayNumbers and ParseID and compressed by UnParseID, while the load
 * helpers turn direction codes into load directions and pass Y and Z components through
 * globalCoordSysCoeff.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using GALVENO.StructModel;
using GALVENO.Geometry3D;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Runtime.InteropServices;
using System.Globalization;
using StructuralModelTools;
using System.ComponentModel;
using SyneLin.WsLibCssService.Gcss;
using CI.Mathematics;
using RSTAB8;
using DesignSituationType = RSTAB8.DesignSituationType;
using DirectionType = RSTAB8.DirectionType;


namespace RSTAB8Support
{
    public partial class StructuralModelFromRstab8
    {
        /// <summary>
        /// The containers below are taken from the structural model's container storage by
        /// InitializeStructuralModelMaps; until it runs they are null, and the node and line
        /// helpers read them directly.
        /// </summary>
        private IContainer<ILoadCase> contLoadCase;
        private IContainer<ICombiInput> contLoadCombi;
        /// <summary>
        /// Segment endpoints are looked up in contNode first and in contNodeOnLine second, so an id
        /// present in both resolves to the plain node.
        /// </summary>
        private IContainer<IPoint3D> contNode;
        private IContainer<IPointOnLine> contNodeOnLine;
        private IContainer<IPolyLine3D> contPolyLine;
        private IContainer<IMember1D> contMember;
        private IContainer<IMember2D> contMember2D;
        /// <summary>
        /// Cleared on every InitializeStructuralModelMaps call, so entries never carry over from
        /// one target model to the next.
        /// </summary>
        private IDictionary<int, IMaterial> mapMaterials;
        private IContainer<ICrossSection> contCss;
        private IDictionary<int, double> mapCssRotation;
        /// <summary>
        /// Keyed by int, mapping one int to another; created by Initialize and not read anywhere in
        /// this file.
        /// </summary>
        private IDictionary<int, int> mapRibData;
        /// <summary>
        /// Raised by AddNode and AddNodeOnLine to the largest id they handle, with both kinds of
        /// point compared against this one maximum; nothing here lowers it.
        /// </summary>
        private global::System.Int32 MaxIdPoint;
        /// <summary>
        /// Id for the next created segment; Initialize sets it to 1 and AddLinesLine and
        /// AddLinesArc take the current value and advance it by one per segment.
        /// </summary>
        private global::System.Int32 lastSegmentId;
        /// <summary>
        /// Applied to every node position in AddNode and TransformPoint and to local Y and Z load
        /// values; Initialize replaces it with a fresh instance.
        /// </summary>
        private GlobalCoordSysCoeff globalCoordSysCoeff;
        /// <summary>
        /// Selects the load case, group and combination name prefixes; Initialize sets "ENU" and
        /// SetCurrentLang overwrites it.
        /// </summary>
        private String currentLang;
        private IList<NodeCsType> nodesCsTypeOriginal;
        private IDictionary<int, IList<int>> memberSetMap;
        /// <summary>
        /// Polyline id mapped to the points on lines that belong to it; after a line or arc is
        /// built or refreshed, each listed point whose PolyLine is not that exact object is
        /// re-pointed to it and modified.
        /// </summary>
        private IDictionary<int, IList<IPointOnLine>> mapNodeReferencies;
        private HashSet<int> setOfImportedCss;
        /// <summary>
        /// Collect original length of member.
        /// </summary>
        private IDictionary<Int32,Double> mapMemberLength;
        /// <summary>
        /// When not null, GetModelObjectId maps cross-section and material ids through its tables;
        /// otherwise ids pass through unchanged.
        /// </summary>
        private ConversionTable myConversionTableData;
        /// <summary>
        /// Set only by the constructor that takes a flag; Initialize resets it to false.
        /// </summary>
        private Boolean tdOnly;
        private ImportSelectionItems selectionItems;

        private versionRFEM version;

        /// <summary>
        /// When either of these two flags is true, RemoveUnneded keeps every member instead of
        /// pruning by id; Initialize resets both to false.
        /// </summary>
        public bool PrideZaBIMsMember = false; 
        public bool PrideZaBIMConnection = false; 

        /// <summary>
        /// Created by Initialize, so a second Initialize call replaces the list and discards
        /// earlier entries.
        /// </summary>
        public List<string> ErrorLogList;
        /// <summary>
        /// Created together with importNonConformity by InitializeNonConformity; both stay null
        /// until that method runs.
        /// </summary>
        public GALVENO.Services.NonConformity.NonConformityImportItems nonConfItems;
        public IList<GALVENO.Services.NonConformity.INonConformityIssue> importNonConformity;

        private static int shiftNonlinId = 1073741824;

       /// <summary>
       /// Two-valued selector held in the version field.
       /// </summary>
       private enum versionRFEM
        {
            v4 = 0,
            v5 = 1
        }

        /// <summary>
        /// GetParamValue
        /// </summary>
        private double GetParamValue(string paramName, IDictionary<string, double> mapParams)
        {
            // Returns the stored value for the name, or 1e-06 when the name is absent, so a
            // missing parameter yields a tiny positive number instead of zero or a
            // KeyNotFoundException.
            if (mapParams.ContainsKey(paramName))
            {
                return mapParams[paramName];
            }

            return 1e-06;
        }

        /// <summary>
        /// GetGeneratedCssId
        /// </summary>
        private int GetGeneratedCssId(int memberId, int position)
        {
            // Packs position and member id into one int: position 2 with member 7 gives 2 *
            // 1048576 + 7 = 2097159. For member ids from 0 to 1048575 and non-negative positions,
            // different pairs give different ids.
            return position * 1048576 + memberId;
        }

        private int GetGeneratedRibCssId(int realCssId, int order)
        {
            // Same scheme with an extra 524288 offset: order 1 with realCssId 3 gives 524288 +
            // 1048576 + 3 = 1572867. With realCssId below 524288 the result mod 1048576 lies in
            // 524288..1048575, while GetGeneratedCssId with a member id below 524288 lies in
            // 0..524287, so the two schemes cannot produce the same id.
            return 524288 + order * 1048576 + realCssId;
        }

        /// <summary>
        /// GetCombiType
        /// </summary>
        private TypeOfCombi_EC GetCombiType(DesignSituationType designSituation, ref int typeOfCombination, ref bool setToULS)
        {
            // Both ref outputs are overwritten here before the switch, so the values a caller
            // passes in are never read.
            TypeOfCombi_EC combiType = TypeOfCombi_EC.EC0_STR_EQU;
            typeOfCombination = 0;
            setToULS = false;
            // setToULS ends true only for the three cases directly below and for unlisted
            // situations; typeOfCombination is 1 in every listed case except EQU_600b (2) and
            // GEO_1_2 and STR_1_2 (3). For example DesignSituationType_GEO_1_2_2001 returns
            // EC0_STR_EQU with typeOfCombination 3 and setToULS false.
            switch (designSituation)
            {
                case DesignSituationType.DesignSituationType_Permanent_1_2_2001:
                case DesignSituationType.DesignSituationType_Transient_1_2_2001:
                case DesignSituationType.DesignSituationType_EQU_1_2_2001:
                    combiType = TypeOfCombi_EC.EC0_STR_EQU;
                    typeOfCombination = 1;
                    setToULS = true;
                    break;
                // SLS gets the same combination type and typeOfCombination as the three cases
                // above; only setToULS differs.
                case DesignSituationType.DesignSituationType_SLS:
                    combiType = TypeOfCombi_EC.EC0_STR_EQU;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Accidental_1_2_2001:
                    combiType = TypeOfCombi_EC.EC0_Accidental;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Seismic_1_2_2001:
                    combiType = TypeOfCombi_EC.EC0_Seismic;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Transient_1_2_Ch6_6_2001:
                    combiType = TypeOfCombi_EC.EC0_ULS_Transient;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Permanent_1_2_Ch6_6_2001:
                    combiType = TypeOfCombi_EC.EC0_ULS_Permanent_Ch6_10a_10b;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Transient_600a_2001:
                    combiType = TypeOfCombi_EC.EC0_ULS_Transient_Ch6_10a_10b;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Permanent_600a_2001:
                    combiType = TypeOfCombi_EC.EC0_Accidental;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Transient_600b_2001:
                    combiType = TypeOfCombi_EC.EC0_ULS_Transient_Ch6_10a_10b;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Permanent_600b_2001:
                    combiType = TypeOfCombi_EC.EC0_Accidental;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Transient_6_10b_EN_1990_2002__2_:
                    combiType = TypeOfCombi_EC.EC0_ULS_Transient_Ch6_10a_10b;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Permanent_6_10a_EN_1990_2002__1_:
                    combiType = TypeOfCombi_EC.EC0_Seismic;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Permanent_Dutch_NB_2004_11_NA_2007:
                    combiType = TypeOfCombi_EC.EC0_STR_EQU;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_EQU_1_2_Ch6_6_2001:
                    combiType = TypeOfCombi_EC.EC0_Accidental;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_EQU_600a_2001:
                    combiType = TypeOfCombi_EC.EC0_ULS_Transient_Ch6_10a_10b;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                // The only case that yields typeOfCombination 2.
                case DesignSituationType.DesignSituationType_EQU_600b_2001:
                    combiType = TypeOfCombi_EC.EC0_STR_EQU;
                    typeOfCombination = 2;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_GEO_1_2_2001:
                    combiType = TypeOfCombi_EC.EC0_STR_EQU;
                    typeOfCombination = 3;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_STR_1_2_2001:
                    combiType = TypeOfCombi_EC.EC0_STR_EQU;
                    typeOfCombination = 3;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_STR_Seismic_1_2_2001:
                    combiType = TypeOfCombi_EC.EC0_Accidental;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Accidental_1_2_Ch6_6_2001:
                    combiType = TypeOfCombi_EC.EC0_Accidental;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Accidental_600a_2001:
                    combiType = TypeOfCombi_EC.EC0_ULS_Transient_Ch6_10a_10b;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Accidental_600b_2001:
                    combiType = TypeOfCombi_EC.EC0_Accidental;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Accidental_EN_1990_2002:
                    combiType = TypeOfCombi_EC.EC0_ULS_Transient_Ch6_10a_10b;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Accidental_Dutch_NB_2004_22_NA_2007:
                    combiType = TypeOfCombi_EC.EC0_Seismic;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Seismic_EN_1990_2002:
                    combiType = TypeOfCombi_EC.EC0_STR_EQU;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Seismic_600a_2001:
                    combiType = TypeOfCombi_EC.EC0_Accidental;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Seismic_600b_2001:
                    combiType = TypeOfCombi_EC.EC0_ULS_Transient_Ch6_10a_10b;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_GEO_1_2_Ch6_6_2001:
                    combiType = TypeOfCombi_EC.EC0_STR_EQU;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_GEO_600a_2001:
                    combiType = TypeOfCombi_EC.EC0_Accidental;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_GEO_600b_2001:
                    combiType = TypeOfCombi_EC.EC0_ULS_Transient_Ch6_10a_10b;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Transient_6_10a_2001:
                    combiType = TypeOfCombi_EC.EC0_ULS_Transient;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Permanent_Dutch_NB_2004_21_NA_2007:
                    combiType = TypeOfCombi_EC.EC0_SLS_Frequent;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Accidental_6_2001:
                    combiType = TypeOfCombi_EC.EC0_SLS_QuasiPermanent;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                case DesignSituationType.DesignSituationType_Accidental_for_column_removed:
                    combiType = TypeOfCombi_EC.EC0_Fire;
                    typeOfCombination = 1;
                    setToULS = false;
                    break;
                // An unlisted situation keeps the initial EC0_STR_EQU and typeOfCombination 0 but
                // sets setToULS true.
                default:
                    setToULS = true;
                    break;
            }

            return combiType;
        }

        /// <summary>
        /// RemoveUnneded
        /// </summary>
        protected void RemoveUnneded(IList<int> mapActualMemberIDs, IStructuralModel structuralModel)
        {
            // Unless either flag is set, every member whose id is not in mapActualMemberIDs is
            // removed from the member container before the element pass below.
            if (!PrideZaBIMsMember && !PrideZaBIMConnection)
            {
                // Iterates a list copy, so removing from the container inside the loop does not
                // alter the collection being enumerated.
                foreach (var element in this.contMember.GetElements().Values.ToList())
                {
                    if (mapActualMemberIDs.Contains(element.Id) == false)
                    {
                        this.contMember.Remove(element.Id);
                    }
                }
            }
            int removedLastElement = 0;
            // Every 1D element in the model that no remaining member lists in its Elements1D is
            // removed; because this runs after member pruning, elements of members just removed
            // are dropped too. The search is nested, so its cost grows with elements times members
            // times elements per member.
            var most = structuralModel.ContainerStorage.GetContainer<IElement1D>();
            foreach (var element in most.GetElements().Values.ToList())
            {
                bool isInMember = false;
                // Stops at the first member that contains the element, using Equals for the
                // comparison.
                foreach (var member in this.contMember.GetElements().Values)
                {
                    foreach (var memberElement in member.Elements1D)
                    {
                        if (element.Equals(memberElement))
                        {
                            isInMember = true;
                            break;
                        }
                    }
                    if (isInMember)
                    {
                        break;
                    }
                }
                if (isInMember == false)
                {
                    most.Remove(element);
                    removedLastElement += 1;
                }

            }
        }

        /// <summary>
        /// Initialize RSTAB2CS model - maps, containers.
        /// </summary>
        /// <param name="structuralModel">CS structural model.</param>
        protected void InitializeStructuralModelMaps(IStructuralModel structuralModel)
        {
            // Clears the per-import maps and re-binds all containers to this model; the maps must
            // already exist, which Initialize ensures.
            this.mapMaterials.Clear();
            this.mapCssRotation.Clear();
            this.contNode = structuralModel.ContainerStorage.GetContainer<IPoint3D>();
            this.contNodeOnLine = structuralModel.ContainerStorage.GetContainer<IPointOnLine>();
            this.contPolyLine = structuralModel.ContainerStorage.GetContainer<IPolyLine3D>();
            this.contMember = structuralModel.ContainerStorage.GetContainer<IMember1D>();
            this.contCss = structuralModel.ContainerStorage.GetContainer<ICrossSection>();
            this.contLoadCase = structuralModel.ContainerStorage.GetContainer<ILoadCase>();
            this.contLoadCombi = structuralModel.ContainerStorage.GetContainer<ICombiInput>();
            this.contMember2D = structuralModel.ContainerStorage.GetContainer<IMember2D>();
            this.mapMemberLength.Clear();
        }

        /// <summary>
        /// GetArrayNumbers
        /// </summary>
        unsafe protected IList<int> GetArrayNumbers(char* strNodeList)
        {
            // Reads a BSTR from the pointer, splits it on commas and expands each item: a plain
            // number is added, and "a-b" adds every id from a to b inclusive, counting down when b
            // is less than a. For example "1,4-6,9-7" gives 1,4,5,6,9,8,7; duplicates are kept and
            // empty items are skipped.
            IList<int> retVal = new List<int>();
            IntPtr ptrMessage = new IntPtr(strNodeList);
            // PtrToStringBSTR reads the length prefix stored before the characters, so the pointer
            // has to reference a BSTR, not a plain null-terminated string.
            String strList = Marshal.PtrToStringBSTR(ptrMessage);
            string[] strValues = strList.Split(new char[] { ','});

            for (int i = 0; i < strValues.Length; i++)
            {
                string strNumber = strValues[i];

                if (strNumber.Length > 0)
                {
                    int fromId;

                    if (strNumber.IndexOf('-') == -1)
                    {
                        // strValues[i] is the same string as strNumber; a non-numeric item makes
                        // Convert.ToInt32 throw rather than being skipped.
                        fromId = System.Convert.ToInt32(strValues[i]);
                        retVal.Add(fromId);
                    }

                    else
                    {
                        // if there is some interval bettween ids
                        string[] strBounds = strNumber.Split(new char[] { '-' });

                        // Only items with exactly two parts expand, so "3-4-5" adds nothing; a
                        // leading '-' as in "-5" leaves an empty first bound, which
                        // Convert.ToInt32 rejects with an exception.
                        if (strBounds.Length == 2)
                        {
                            int fromValue = System.Convert.ToInt32(strBounds[0]);
                            int toValue = System.Convert.ToInt32(strBounds[1]);

                            if (toValue >= fromValue)
                            {
                                for (int j = fromValue; j <= toValue; j++)
                                {
                                    retVal.Add(j);
                                }
                            }

                            else
                            {
                                for (int j = fromValue; j >= toValue; j--)
                                {
                                    retVal.Add(j);
                                }
                            }
                        }
                    }
                }  
            }

            return retVal;
        }
        /// <summary>
        /// GetArrayParams
        /// </summary>
        protected IList<Double> GetArrayParams(String strList, sbyte separator)
        {
            // The sbyte separator is cast to char for Split, and every value that parses is scaled
            // by 0.001, so "1500;250" with ';' gives 1.5 and 0.25. Items that fail to parse are
            // skipped silently, so the result can be shorter than the number of items.
            string[] strValues = strList.Split(new char[] { (char)separator });
            IList<Double> retList = new List<Double>();

            Double tmp = (Double)0;
            // A new en-US culture with user overrides disabled, then forced to '.' decimals and no
            // group separator, so parsing does not depend on the machine's regional settings.
            NumberFormatInfo provider = new CultureInfo("en-US", false).NumberFormat;
            provider.NumberDecimalSeparator = ".";
            provider.NumberGroupSeparator = "";

            // A failed TryParse leaves no entry, so later values shift down by one index in the
            // returned list.
            for (int i = 0; i < strValues.Length; ++i)
            {
                if (Double.TryParse(strValues[i], NumberStyles.Any, provider, out tmp))
                {
                    tmp *= 0.001;
                    retList.Add(tmp);
                }
            }
            return retList;
        }
        /// <summary>
        /// SetAttribute
        /// </summary>
        protected void SetAttribute(ICrossSection ideaCss)
        {
            // Builds a fresh GcssComponentsAttribute from the cross-section's components and
            // replaces any attribute of that type already attached to it.
            CssComponentDataItem cssComponentDataItem;
            Int32 num;


            CssFactory cssFactory = new CssFactory(null, null);
            GcssComponentsAttribute gcssComponentsAttribute = new GcssComponentsAttribute();
            // With zero components the loop below never runs, and an empty attribute still
            // replaces the existing one.
            num= ideaCss.Components.Items.Count;

            if (0 < num)
            {
                // Components get 1-based ids and are chained: with three components the ids are
                // 1,2,3, NextComponentID is 2,3,0 and PrevComponentID is 0,1,2, so 0 marks both
                // ends of the chain.
                Int32 j = 1;
                do
                {
                    IRegion2D geometry = ideaCss.Components.Items[j - 1].Geometry;
                    IMaterial material = ideaCss.Components.Items[j - 1].Material;
                    cssComponentDataItem = new CssComponentDataItem
                    {
                        StageNumber = ideaCss.Components.Items[j - 1].Phase
                    };
                    // The component position is taken from the start point of its outline: X
                    // becomes PosY and Y becomes PosZ.
                    IdaComPoint2D startPoint = geometry.Outline.StartPoint;
                    cssComponentDataItem.PosY = startPoint.X;
                    startPoint = geometry.Outline.StartPoint;
                    cssComponentDataItem.PosZ = startPoint.Y;
                    // The factory receives a clone, not the component's own region object.
                    IRegion2D region2D =(IRegion2D) geometry.Clone();
                    double vertAlign = -cssComponentDataItem.PosZ;
                    // The alignment arguments are the negated start coordinates: a start point of
                    // (0.2, -0.1) passes -0.2 and 0.1.
                    cssComponentDataItem.ComponentAsCss = cssFactory.CreateGeneralShape(material, region2D, -cssComponentDataItem.PosY, vertAlign, 0.0, -1);
                    // The component name and its cross-section name both come from the same
                    // resource format string filled with j.
                    cssComponentDataItem.ComponentAsCss.Name = string.Format(SyneLin.ImportUI.Properties.Resources.Component, j);
                    cssComponentDataItem.Name = string.Format(SyneLin.ImportUI.Properties.Resources.Component, j);
                    cssComponentDataItem.Id = j;
                    if (j != num)
                    {
                        cssComponentDataItem.NextComponentID = j + 1;
                    }
                    else
                    {
                        cssComponentDataItem.NextComponentID = 0;
                    }
                    cssComponentDataItem.PrevComponentID = j - 1;
                    gcssComponentsAttribute.Components.Add(j, cssComponentDataItem);
                    j++;
                } while (j - 1 < num);
            }
            ElementWithAttributes elementWithAttributes;

            // Direct cast, so a cross-section that is not an ElementWithAttributes throws
            // InvalidCastException here, after the attribute has been built.
            elementWithAttributes = (ElementWithAttributes)ideaCss;
            GcssComponentsAttribute gcssComponentsAttribute1 = elementWithAttributes.GetAttribute<GcssComponentsAttribute>();
            if (gcssComponentsAttribute1 != null)
            {
                elementWithAttributes.RemoveAttribute(gcssComponentsAttribute1);
            }
            elementWithAttributes.AddAttribute(gcssComponentsAttribute);
        }

        /// <summary>
        /// AddNode
        /// </summary>
        protected IPoint3D AddNode(IGeomItemFactory3D geomFactory, double x, double y, double z, int idecko)
        {
            // Returns the point with this id, creating it or updating it in place, so repeated
            // imports of the same id reuse one object.
            IPoint3D point = null;

            if (this.contNode.GetElements().ContainsKey(idecko))
            {
                // For an existing id the incoming coordinates are rounded to 6 decimals and
                // transformed by globalCoordSysCoeff, then each axis is compared with the stored
                // value at a tolerance of 1e-6 and overwritten only when it differs.
                IPoint3D pointNew = new Point3D(Math.Round(x,6), Math.Round(y,6), Math.Round(z,6));
                this.globalCoordSysCoeff.UpdateValue(pointNew);
                point = this.contNode.GetElements()[idecko];
                bool isModify = false;

                if (!Extension.IsEqual(point.X,pointNew.X, 0.000001)) {
                    point.X = pointNew.X;
                    isModify = true;
                }
                if (!Extension.IsEqual(point.Y, pointNew.Y, 0.000001)) {
                    point.Y = pointNew.Y;
                    isModify = true;
                }
                // If Z changed, control falls through to Modify; if nothing changed, the point is
                // returned without Modify and without the MaxIdPoint update below.
                if (!Extension.IsEqual(point.Z, pointNew.Z, 0.000001)) {
                    point.Z = pointNew.Z;
                } else if (!isModify)
                    return point;
                
                ((IModelItem)point).Modify();
            }

            else
            {
                // A new point is created from the unrounded coordinates and transformed
                // afterwards; its name is the id as text.
                point = geomFactory.CreatePoint(x, y, z, idecko);
                this.globalCoordSysCoeff.UpdateValue(point);
                ((IModelItem)point).Name = idecko.ToString();
                ((IModelItem)point).Modify();
            }

            if (this.MaxIdPoint < idecko)
            {
                this.MaxIdPoint = idecko;
            }

            return point;
        }
        /// <summary>
        /// AddNodeOnLine
        /// </summary>
        protected IPointOnLine AddNodeOnLine(IGeomItemFactory3D geomFactory, Double position, int idecko)
        {
            // Returns the point on line with this id, creating it or updating it in place;
            // positions along a line are not passed through globalCoordSysCoeff.
            IPointOnLine pointline = null;

            if (this.contNodeOnLine.GetElements().ContainsKey(idecko))
            {
                pointline = this.contNodeOnLine.GetElements()[idecko];
                bool isModify = false;

                // An existing point is forced to a relative position measured from the start;
                // Modify is called only if the position or one of these two flags changed.
                if (Extension.IsEqual(pointline.Position, position, 0.000001)==false)
                {
                    pointline.Position = position;
                    isModify = true;
                }
                if (pointline.IsRelative == false)
                {
                    pointline.IsRelative = true;
                    isModify = true;
                }
                if (pointline.IsFromStart == false)
                {
                    pointline.IsFromStart = true;
                } else if (!isModify)
                    return pointline;
                pointline.Modify();
            }

            else
            {
                // A new point is created with no polyline; it gets one only if it is listed in
                // mapNodeReferencies when the line helpers run.
                pointline = geomFactory.CreatePointOnLine(null, position, idecko);
                ((IModelItem)pointline).Name = idecko.ToString();
                pointline.Modify();
            }

            if (this.MaxIdPoint < idecko)
            {
                this.MaxIdPoint = idecko;
            }

            return pointline;
        }

        /// <summary>
        /// AddLinesLine
        /// </summary>
        protected void AddLinesLine(IPolyLine3D polyLine, IList<int> nodes, IGeomItemFactory3D geomFactory)
        {
            // Adds one straight segment per consecutive pair of ids: n ids give n-1 segments, and
            // 0 or 1 id gives none. For [3,8,5], nodes[j] becomes the start and nodes[j+1] the
            // end, giving segments 3 to 8 and 8 to 5.
            for (int j = 0; j < nodes.Count - 1; ++j)
            {
                int toId = Convert.ToInt32(nodes[j]);
                int fromId = Convert.ToInt32(nodes[j+1]);
                // Post-increment: the segment takes the current counter value and the counter
                // advances for the next one.
                int segmentId = this.lastSegmentId++;
                ILineSegment3D segment = geomFactory.CreateLineSegment(segmentId);
                IPoint3D fromPoint = null;
                IPoint3D toPoint = null;

                // An id found in neither container leaves that endpoint null on the new segment.
                if (this.contNode.GetElements().ContainsKey(toId))
                {
                    fromPoint = this.contNode.GetElements()[toId];
                }

                else if (this.contNodeOnLine.GetElements().ContainsKey(toId))
                {
                    fromPoint = this.contNodeOnLine.GetElements()[toId];
                }

                if (this.contNode.GetElements().ContainsKey(fromId))
                {
                    toPoint = this.contNode.GetElements()[fromId];
                }

                else if (this.contNodeOnLine.GetElements().ContainsKey(fromId))
                {
                    toPoint = this.contNodeOnLine.GetElements()[fromId];
                }

                segment.StartPoint = fromPoint;
                segment.EndPoint = toPoint;
                polyLine.Add(segment);
            }

            int currPolyLineId = polyLine.Id;
            IList<IPointOnLine> nodeReferencies = null;

            // Re-binds the points on lines recorded for this polyline id to this polyline object,
            // touching only those that point elsewhere.
            if (this.mapNodeReferencies.TryGetValue(currPolyLineId, out nodeReferencies))
            {
                foreach (IPointOnLine node in nodeReferencies)
                {
                    if (object.ReferenceEquals(node.PolyLine, polyLine) == false)
                    {
                        node.PolyLine = polyLine;
                        node.Modify();
                    }
                }
            }
        }
        /// <summary>
        /// RefreshLinesLine
        /// </summary>
        protected bool RefreshLinesLine(IPolyLine3D polyLine, IList<int> nodes)
        {
            // Updates an existing polyline in place and returns true; it returns false without
            // changing anything when the segment count is not nodes.Count-1 or any segment is not
            // a straight line.
            if (polyLine.Count != nodes.Count - 1)
            {
                return false;
            }

            foreach (var segment in polyLine.Segments)
            {
                if (segment.SegmentType != SegmentType.SegmentType_Line)
                {
                    return false;
                }
            }

            // Endpoints are resolved exactly as in AddLinesLine, nodes[j] to the start and
            // nodes[j+1] to the end of segment j.
            for (int j = 0; j < nodes.Count - 1; ++j)
            {
                int toId = Convert.ToInt32(nodes[j]);
                int fromId = Convert.ToInt32(nodes[j + 1]);
                ILineSegment3D segment = (ILineSegment3D)polyLine[j];
                IPoint3D fromPoint = null;
                IPoint3D toPoint = null;

                if (this.contNode.GetElements().ContainsKey(toId))
                {
                    fromPoint = this.contNode.GetElements()[toId];
                }

                else if (this.contNodeOnLine.GetElements().ContainsKey(toId))
                {
                    fromPoint = this.contNodeOnLine.GetElements()[toId];
                }

                if (this.contNode.GetElements().ContainsKey(fromId))
                {
                    toPoint = this.contNode.GetElements()[fromId];
                }

                else if (this.contNodeOnLine.GetElements().ContainsKey(fromId))
                {
                    toPoint = this.contNodeOnLine.GetElements()[fromId];
                }

                bool isModify = false;

                if (segment.StartPoint.Equals(fromPoint) == false)
                {
                    segment.StartPoint = fromPoint;
                    isModify = true;
                }

                // If the end point changed, control reaches Modify; if neither end changed, the
                // segment is skipped, so Modify runs only for segments that differ.
                if (segment.EndPoint.Equals(toPoint) == false)
                {
                    segment.EndPoint = toPoint;
                } else if (!isModify)
                   continue;
                ((IModelItem)segment).Modify();
            }

            int currPolyLineId = polyLine.Id;
            IList<IPointOnLine> nodeReferencies = null;

            // Re-binding runs whenever the refresh succeeds, even if no segment changed.
            if (this.mapNodeReferencies.TryGetValue(currPolyLineId, out nodeReferencies))
            {
                foreach (var node in nodeReferencies)
                {
                    if (object.ReferenceEquals(node.PolyLine, polyLine) == false)
                    {
                        node.PolyLine = polyLine;
                        node.Modify();
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// RefreshLinesSpline
        /// </summary>
        protected bool RefreshLinesSpline(IPolyLine3D polyLine, IList<int> nodes)
        {
            // Always returns false, so spline lines are never refreshed in place.
            return false;
        }

        /// <summary>
        /// AddLinesArc
        /// </summary>
        protected void AddLinesArc(IPolyLine3D polyLine, IList<int> nodes, IGeomItemFactory3D geomFactory)
        {
            // Uses exactly the first three ids: nodes[0] is the arc start, nodes[1] the
            // intermediate point and nodes[2] the end; extra ids are ignored and at least three
            // are needed.
            int lastId = Convert.ToInt32(nodes[0]);
            int midId = Convert.ToInt32(nodes[1]);
            int firstId = Convert.ToInt32(nodes[2]);
            int segmentId = this.lastSegmentId++;
            // One arc takes one segment id from the shared counter.
            IArcSegment3D arcSegment = geomFactory.CreateArcSegment(segmentId);


            if (this.contNode.GetElements().ContainsKey(lastId))
            {
                arcSegment.StartPoint = this.contNode.GetElements()[lastId];
            }

            else if (this.contNodeOnLine.GetElements().ContainsKey(lastId))
            {
                arcSegment.StartPoint = this.contNodeOnLine.GetElements()[lastId];
            }

            if (this.contNode.GetElements().ContainsKey(firstId))
            {
                arcSegment.EndPoint = this.contNode.GetElements()[firstId];
            }

            else if (this.contNodeOnLine.GetElements().ContainsKey(firstId))
            {
                arcSegment.EndPoint = this.contNodeOnLine.GetElements()[firstId];
            }

            if (this.contNode.GetElements().ContainsKey(midId))
            {
                arcSegment.IntermedPoint = this.contNode.GetElements()[midId];
            }

            else if (this.contNodeOnLine.GetElements().ContainsKey(midId))
            {
                arcSegment.IntermedPoint = this.contNodeOnLine.GetElements()[midId];
            }

            polyLine.Add(arcSegment);
            int currPolyLineId = polyLine.Id;
            IList<IPointOnLine> nodeReferencies = null;

            if (this.mapNodeReferencies.TryGetValue(currPolyLineId, out nodeReferencies))
            {
                foreach (IPointOnLine node in nodeReferencies)
                {
                    if (object.ReferenceEquals(node.PolyLine, polyLine) == false)
                    {
                        node.PolyLine = polyLine;
                        node.Modify();
                    }
                }
            }
        }

        /// <summary>
        /// RefreshLinesArc
        /// </summary>
        protected bool RefreshLinesArc(IPolyLine3D polyLine, IList<int> nodes)
        {
            // Refreshes in place only a polyline made of exactly one arc segment; anything else
            // returns false untouched.
            if (polyLine.Count != 1)
            {
                return false;
            }

            foreach (var segment in polyLine.Segments)
            {
                if (segment.SegmentType != SegmentType.SegmentType_Arc)
                {
                    return false;
                }
            }

            int fromId = Convert.ToInt32(nodes[0]);
            int midId = Convert.ToInt32(nodes[1]);
            int toId = Convert.ToInt32(nodes[2]);
            IArcSegment3D arcSegment = (IArcSegment3D)polyLine[0];
            IPoint3D fromPoint = null;
            IPoint3D midPoint = null;
            IPoint3D toPoint = null;

            if (this.contNode.GetElements().ContainsKey(fromId))
            {
                fromPoint = this.contNode.GetElements()[fromId];
            }

            else if (this.contNodeOnLine.GetElements().ContainsKey(fromId))
            {
                fromPoint = this.contNodeOnLine.GetElements()[fromId];
            }

            if (this.contNode.GetElements().ContainsKey(toId))
            {
                toPoint = this.contNode.GetElements()[toId];
            }

            else if (this.contNodeOnLine.GetElements().ContainsKey(toId))
            {
                toPoint = this.contNodeOnLine.GetElements()[toId];
            }

            if (this.contNode.GetElements().ContainsKey(midId))
            {
                midPoint = this.contNode.GetElements()[midId];
            }

            else if (this.contNodeOnLine.GetElements().ContainsKey(midId))
            {
                midPoint = this.contNodeOnLine.GetElements()[midId];
            }

            // Unlike the straight-line refresh, changes to all three points are collected and the
            // arc is modified once.
            bool isModify = false;

            if (arcSegment.StartPoint.Equals(fromPoint) == false)
            {
                arcSegment.StartPoint = fromPoint;
                isModify = true;
            }

            if (arcSegment.IntermedPoint.Equals(midPoint) == false)
            {
                arcSegment.IntermedPoint = midPoint;
                isModify = true;
            }

            if (arcSegment.EndPoint.Equals(toPoint) == false)
            {
                arcSegment.EndPoint = toPoint;
                isModify = true;
            }

            if (isModify)
            {
                ((IModelItem)arcSegment).Modify();
            }

            int currPolyLineId = polyLine.Id;
            IList<IPointOnLine> nodeReferencies = null;

            if (this.mapNodeReferencies.TryGetValue(currPolyLineId, out nodeReferencies))
            {
                foreach (var node in nodeReferencies)
                {
                    if (object.ReferenceEquals(node.PolyLine, polyLine) == false)
                    {
                        node.PolyLine = polyLine;
                        node.Modify();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// CreatePolyLine RSTABv8
        /// </summary>
        protected void CreatePolyLine(IStructuralModel structuralModel, IPolyLine3D polyLine, IList<int> linesb)
        {
            // Copies the segments of the listed lines from contPolyLine, in list order, into
            // polyLine; an id missing from contPolyLine fails at the indexer.
            IList<ISegment3D> ideaSegments = new List<ISegment3D>();

            for(int j = 0; j < linesb.Count; ++j)
            {
                int lineId = Convert.ToInt32(linesb[j]);
                IPolyLine3D rstabPolyline = this.contPolyLine.GetElements()[lineId];
                double lineLen = GALVENO.Geometry3D.GeomOperation.GetLength(rstabPolyline);

                // don't export zero length polyline
                if(lineLen < 1e-06)
                {
                    continue;
                }

                foreach (var segment in rstabPolyline.Segments)
                {          
                    ISegment3D ideaSegment = structuralModel.GeomItemFactory.GetCopySegment3D(segment, false);

                    ideaSegments.Add(ideaSegment);
                }
            }

            // All copied segments are filled into the target polyline in one call, which is then
            // closed.
            GeomOperation.FillSegmentsIntoPolyline(ideaSegments, polyLine);
            polyLine.Close();
        }
        /// <summary>
        /// RefreshUpdateResultClass
        /// </summary>
        protected void RefreshUpdateResultClass(IStructuralModel structuralModel)
        {
            // Re-links each result class to the current load cases and combinations: a selection
            // item is pointed at the container object with the same id, or removed if that id no
            // longer exists.
            ILoadCase loadCase = null;
            ICombiInput combiInput = null;

            IList<ISelectionItemForResults> listSelectionRemove;

            foreach (var result in structuralModel.ContainerStorage.GetContainer<IResultClass>().GetElements().Values)
            {
                //check and update selection itemls for results
                listSelectionRemove = new List<ISelectionItemForResults>();
                foreach (var sel in result.Items)
                {
                    // The match is on the exact runtime type name, so items of other types,
                    // including subclasses with different names, are left as they are.
                    var itemType = sel.LoadItem.GetType().Name;
                    IModelItem selectedModel = sel.LoadItem;

                    if (itemType.Equals(typeof(LoadCase).Name))
                    {
                        loadCase = null;
                        if (this.contLoadCase.GetElements().TryGetValue(selectedModel.Id, out loadCase))
                        {
                            // Reassigns only when the stored object is not the very instance in
                            // the container.
                            if (!ReferenceEquals(loadCase, selectedModel))
                                sel.LoadItem = loadCase;
                        }
                        else
                        {
                            listSelectionRemove.Add(sel);
                        }
                    }
                    else if (itemType.Equals(typeof(CombiInputEC).Name))
                    {
                        combiInput = null;
                        if (this.contLoadCombi.GetElements().TryGetValue(selectedModel.Id, out combiInput))
                        {
                            if (!ReferenceEquals(combiInput, selectedModel))
                                sel.LoadItem = combiInput;
                        }
                        else
                        {
                            listSelectionRemove.Add(sel);
                        }
                    }
                }
                // Removal happens after the scan, so result.Items is not changed while it is being
                // enumerated.
                foreach (var sel in listSelectionRemove)
                {
                    result.Items.Remove(sel);
                }
            }
            // The dangerous-combination provider is cleared after every refresh, whether or not
            // any item changed.
            structuralModel.GetDangerousCombiProvider().Clear();
        }

        /// <summary>
        /// GenerateSelfWeight
        /// </summary>
        protected void GenerateSelfWeight(ILoadCase loadCase, double x, double y, double z, IStructuralModel structuralModel)
        {
            // A zero gravity vector adds no loads and does not modify the load case.
            if (x.Equals(0) && y.Equals(0) && z.Equals(0))
            {
                return;
            }

            // For each member, walks its elements in order and adds one line load per element that
            // has a cross-section, spanning that element's share of the member length. For a
            // member of length 10 with elements of 4 and 6, the spans are 0 to 0.4 and 0.4 to 1.0.
            foreach (var member in structuralModel.ContainerStorage.GetContainer<IMember1D>().GetElements().Values)
            {
                IPolyLine3D polyLine = member.Geometry;
                double totalMemberLength = GeomOperation.GetLength(polyLine);
                double relative = 0.0;

                foreach (var element in member.Elements1D)
                {
                    double segmentLength = GeomOperation.GetLength(element.LineSegment);

                    // Elements without a cross-section create no load, but they still advance
                    // relative, so the spans of later loads stay in place.
                    if (element.CrossSectionBegin == null)
                    {
                        relative += segmentLength;
                        continue;
                    }

                    // Start and end intensities come from cross-section unit weight converted to
                    // weight density; the end value is recomputed only when the end cross-section
                    // differs from the start.
                    double weight = GALVENO.Mathematics.Conversions.UnitWeightToWeightDensity(StructuralModelOperations.GetCssWeight(element.CrossSectionBegin));
                    double weightEnd = weight;
                    if (!element.CrossSectionBegin.Equals(element.CrossSectionEnd))
                        weightEnd = GALVENO.Mathematics.Conversions.UnitWeightToWeightDensity(StructuralModelOperations.GetCssWeight(element.CrossSectionEnd));

                    ILoadOnLine loadOnLine = structuralModel.LoadingFactory.CreateLoadOnLine();
                    loadOnLine.GeometryPolyLine = polyLine;
                    loadOnLine.Direction = GALVENO.StructModel.Loading.LoadDirection.LoadDirection_Global;
                    loadOnLine.Type = GALVENO.StructModel.Loading.LoadType.LoadType_Force;

                    // Impulses are read into locals, set, and assigned back below, which works
                    // whether LoadImpulse is a value type or a reference type.
                    LoadImpulse bimp = loadOnLine.Bimp;
                    LoadImpulse eimp = loadOnLine.Eimp;
                    bimp.X = weight * x;
                    eimp.X = weightEnd * x;

                    // Only Y and Z pass through globalCoordSysCoeff; the X component is weight
                    // times x as given.
                    bimp.Y = globalCoordSysCoeff.UpdateValueY(y) * weight;
                    eimp.Y = globalCoordSysCoeff.UpdateValueY(y) * weightEnd;

                    bimp.Z = globalCoordSysCoeff.UpdateValueZ(z) * weight;
                    eimp.Z = globalCoordSysCoeff.UpdateValueZ(z) * weightEnd;

                    loadOnLine.Bimp = bimp;
                    loadOnLine.Eimp = eimp;
                    loadOnLine.RelativeBeginPosition = relative / totalMemberLength;
                    // relative advances after the begin position is set, so the next element
                    // starts where this one ends.
                    relative = segmentLength + relative;
                    loadOnLine.RelativeEndPosition = relative / totalMemberLength;
                    loadOnLine.Modify();
                    loadCase.LoadsOnLine.Add(loadOnLine);
                }
            }

            loadCase.Modify();
        }

        /// <summary>
        /// SetPointImpuls
        /// </summary>
        protected void SetPointImpuls(ILoadInPoint loadPoint, double fP1, int type, int rsDirection)
        {
            int coordinate = 0;
            // GetIdeaDirection yields both the direction and the axis index (0 X, 1 Y, 2 Z); codes
            // it does not set leave direction 0 and axis 0.
            loadPoint.Direction = (GALVENO.StructModel.Loading.LoadDirection)GetIdeaDirection(rsDirection, ref coordinate);

            // Only local directions pass Y and Z values through globalCoordSysCoeff, and the
            // result is narrowed to float, so precision drops to single.
            if (loadPoint.Direction == GALVENO.StructModel.Loading.LoadDirection.LoadDirection_Local)
            {
                if(coordinate == 1)
                {
                    fP1 = (float)globalCoordSysCoeff.UpdateValueY(fP1);
                }
                if(coordinate == 2)
                {
                    fP1 = (float)globalCoordSysCoeff.UpdateValueZ(fP1);
                }
            }

            // Type 1 writes a force component; any other type writes the moment component on the
            // same axis. For example DIRECTION_Z with type 1 sets Fz to UpdateValueZ(fP1).
            if (type == 1)
            {
                switch (coordinate)
                {
                    case 0:
                        loadPoint.Fx = fP1;
                        break;
                    case 1:
                        loadPoint.Fy = fP1;
                        break;
                    case 2:
                        loadPoint.Fz = fP1;
                        break;
                }
            }

            else
            {
                switch (coordinate)
                {
                    case 0:
                        loadPoint.Mx = fP1;
                        break;
                    case 1:
                        loadPoint.My = fP1;
                        break;
                    case 2:
                        loadPoint.Mz = fP1;
                        break;
                }
            }
        }

        /// <summary>
        /// SetLoadOnLineImpuls
        /// </summary>
        protected void SetLoadOnLineImpuls(ILoadOnLine loadLine, int rsType, int direction, double fP1, double fP2, double fA, double fB, int bRelative, double lineLength)
        {
            // Direction and axis handling matches SetPointImpuls, with fP1 and fP2 as start and
            // end values on the same axis.
            int coordinate = 0;
            loadLine.Direction = (GALVENO.StructModel.Loading.LoadDirection)GetIdeaDirection(direction, ref coordinate);

            if (loadLine.Direction == GALVENO.StructModel.Loading.LoadDirection.LoadDirection_Local)
            {
                if (coordinate == 1)
                {
                    fP1 = (float)globalCoordSysCoeff.UpdateValueY(fP1);
                    fP2 = (float)globalCoordSysCoeff.UpdateValueY(fP2);
                }
                if (coordinate == 2)
                {
                    fP1 = (float)globalCoordSysCoeff.UpdateValueZ(fP1);
                    fP2 = (float)globalCoordSysCoeff.UpdateValueZ(fP2);
                }
            }

            var impulsStart = loadLine.Bimp;
            var impulsEnd = loadLine.Eimp;

            switch (coordinate)
            {
                case 0:
                    impulsStart.X = fP1;
                    impulsEnd.X = fP2;
                    break;
                case 1:
                    impulsStart.Y = fP1;
                    impulsEnd.Y = fP2;
                    break;
                case 2:
                    impulsStart.Z = fP1;
                    impulsEnd.Z = fP2;
                    break;
            }

            loadLine.Bimp = impulsStart;
            loadLine.Eimp = impulsEnd;

            // Relative positions are percentages: fA 25 and fB 75 give 0.25 and 0.75; absolute
            // ones are divided by lineLength, so 2.0 and 6.0 on a line of length 8 give the same
            // 0.25 and 0.75.
            if (bRelative != 0)
            {
                loadLine.RelativeBeginPosition = fA / 100.0;
                loadLine.RelativeEndPosition = fB / 100.0;
            }

            else
            {
                loadLine.RelativeBeginPosition = fA / lineLength;
                loadLine.RelativeEndPosition = fB / lineLength;
            }

            // rsType 1 sets force and 2 sets moment; any other value leaves the existing Type
            // unchanged.
            switch (rsType)
            {
                case 1:
                    loadLine.Type = LoadType.LoadType_Force;
                    break;
                case 2:
                    loadLine.Type = LoadType.LoadType_Moment;
                    break;
            }

            loadLine.Modify();
        }

        /// <summary>
        /// SetPointOnLine
        /// </summary>
        protected void SetPointOnLine(IPointOnLine point3D, IPolyLine3D geometry, double fA, bool bRelative)
        {
            // A relative position is a percentage and is divided by 100 (40 becomes 0.4); an
            // absolute position is stored as given.
            point3D.PolyLine = geometry;

            point3D.Position = fA;
            point3D.IsRelative = bRelative;
            if (point3D.IsRelative)
            {
                point3D.Position = point3D.Position / 100;
            }
        }

        /// <summary>
        /// GetIdeaDirection
        /// </summary>
        protected int GetIdeaDirection(int rsDirection, ref int coordinate)
        {
            // Maps a direction code to a load direction and an axis index. UX and UY leave
            // coordinate untouched and return 0, the PHI codes set the axis but still return 0,
            // and unknown codes also leave coordinate as the caller passed it.
            int retDirInt = 0;

            switch (rsDirection)
            {
                case (int)DirectionType.DirectionType_DIRECTION_X:
                    retDirInt = (int)LoadDirection.LoadDirection_Local;
                    coordinate = 0;
                    break;
                case (int)DirectionType.DirectionType_DIRECTION_Y:
                    retDirInt = (int)LoadDirection.LoadDirection_Local;
                    coordinate = 1;
                    break;
                case (int)DirectionType.DirectionType_DIRECTION_Z:
                    retDirInt = (int)LoadDirection.LoadDirection_Local;
                    coordinate = 2;
                    break;
                case (int)DirectionType.DirectionType_GLOBAL_X:
                    retDirInt = (int)LoadDirection.LoadDirection_Global;
                    coordinate = 0;
                    break;
                case (int)DirectionType.DirectionType_GLOBAL_Y:
                    retDirInt = (int)LoadDirection.LoadDirection_Global;
                    coordinate = 1;
                    break;
                case (int)DirectionType.DirectionType_GLOBAL_Z:
                    retDirInt = (int)LoadDirection.LoadDirection_Global;
                    coordinate = 2;
                    break;
                case (int)DirectionType.DirectionType_UX:
                    break;
                case (int)DirectionType.DirectionType_UY:
                    break;
                case (int)DirectionType.DirectionType_PHIX:
                    coordinate = 0;
                    break;
                case (int)DirectionType.DirectionType_PHIY:
                    coordinate = 1;
                    break;
                case (int)DirectionType.DirectionType_PHIZ:
                    coordinate = 2;
                    break;
            }

            return retDirInt;
        }

        /// <summary>
        /// UnParseID
        /// </summary>
        protected static String UnParseID(IList<int> elem)
        {
            // Writes ids back in compact form: runs of three or more consecutive ascending ids
            // become "a-b", while pairs and other ids are comma-separated. For example [1,2,3,5]
            // gives "1-3,5", [1,3,4,6] gives "1,3,4,6", and an empty list gives "".
            String result = String.Empty;
            bool listing = false;
            bool separator = false;

            for (int i = 0; i < elem.Count; ++i)
            {
                String strNumber = String.Empty + elem[i];

                if (i == 0)
                {
                    result = strNumber;
                }

                else
                {
                    // While a run continues, output is deferred; separator marks that the previous
                    // id is pending and listing marks a run of at least three.
                    if (elem[i - 1] + 1 == elem[i])
                    {
                        if (i > 1)
                        {
                            if (elem[i - 2] + 1 == elem[i - 1])
                            {
                                listing = true;
                            }
                        }

                        separator = true;

                        if (i != (elem.Count - 1))
                        {
                            continue;
                        }

                        // At the last element of a run nothing is pending, so only the joiner and
                        // the final id are written.
                        separator = false;
                    }

                    if (listing)
                    {
                        result = result + "-";
                    }

                    else
                    {
                        result = result + ",";
                    }

                    listing = false;

                    // A run that ended before this id still needs its last id written, as in
                    // "1,3,4," before 6.
                    if (separator)
                    {
                        result = result + (elem[i - 1]);
                        result = result + ",";
                        separator = false;
                    }

                    result = result + (elem[i]);
                }
            }

            return result;
        }
        /// <summary>
        /// AddResults
        /// </summary>
        unsafe protected bool AddResults(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e, RSTAB8.IModel* rstabStructure, IStructuralModel structuralModel, AnalysisModel.IAnalysisModel analysisModel, bool includeInternalForces, bool includeDeformations)
        {
            // Delegates to ResultsFromRstab8 with mapMemberLength and returns whatever its
            // LoadResults returns.
            ResultsFromRstab8 results = new ResultsFromRstab8(rstabStructure, structuralModel, analysisModel, this.mapMemberLength);
            return results.LoadResults(worker, e, includeInternalForces, includeDeformations);
        }
        /// <summary>
        /// AddAnalysisModel
        /// </summary>
        unsafe protected void AddAnalysisModel(RSTAB8.IModel* rstabStructure, IStructuralModel structuralModel, AnalysisModel.IAnalysisModel analysisModel)
        {
            // Delegates to AnalysisModelFromRstab8 for the given source and target models.
            AnalysisModelFromRstab8 resultsAM = new AnalysisModelFromRstab8(rstabStructure, structuralModel, analysisModel);
            resultsAM.LoadAnalysisModel();
        }

        /// <summary>
        /// GetLoadCasePreffix
        /// </summary>
        protected String GetLoadCasePreffix()
        {
            // Plain string equality is case-sensitive, so a code such as "csy" falls through to
            // the default "LC".
            if (this.currentLang == "CSY")
            {
                return "ZS";
            }

            else if (this.currentLang == "SKY")
            {
                return "ZS";
            }

            else if (this.currentLang == "DEU")
            {
                return "LF";
            }

            else if (this.currentLang == "ENU")
            {
                return "LC";
            }

            else if (this.currentLang == "ITA")
            {
                return "LC";
            }

            else if (this.currentLang == "NLD")
            {
                return "LC";
            }

            else
            {
                return "LC";
            }
        }
        /// <summary>
        /// GetLoadGroupPreffix
        /// </summary>
        protected String GetLoadGroupPreffix()
        {
            // Only "CSY" and "SKY" differ here; every other code gets "LG".
            if (this.currentLang == "CSY")
            {
                return "SZS";
            }

            else if (this.currentLang == "SKY")
            {
                return "SZS";
            }

            else if (this.currentLang == "DEU")
            {
                return "LG";
            }

            else if (this.currentLang == "ENU")
            {
                return "LG";
            }

            else if (this.currentLang == "ITA")
            {
                return "LG";
            }

            else if (this.currentLang == "NLD")
            {
                return "LG";
            }

            else
            {
                return "LG";
            }
        }
        /// <summary>
        /// GetLoadCombinationPreffixV5
        /// </summary>
        protected String GetLoadCombinationPreffixV5()
        {
            // "CSY" and "SKY" give "KZ", "DEU" gives "LK", and every other code gives "CO".
            if (this.currentLang == "CSY")
            {
                return "KZ";
            }

            else if (this.currentLang == "SKY")
            {
                return "KZ";
            }

            else if (this.currentLang == "DEU")
            {
                return "LK";
            }

            else if (this.currentLang == "ENU")
            {
                return "CO";
            }

            else if (this.currentLang == "ITA")
            {
                return "CO";
            }

            else if (this.currentLang == "NLD")
            {
                return "CO";
            }

            else
            {
                return "CO";
            }
        }

        /// <summary>
        /// Result combination prefix: "KV" for "CSY" and "SKY", "EK" for "DEU", otherwise "RC".
        /// </summary>
        protected String GetResultCombinationPreffixV5()
        {
            if (this.currentLang == "CSY")
            {
                return "KV";
            }

            else if (this.currentLang == "SKY")
            {
                return "KV";
            }

            else if (this.currentLang == "DEU")
            {
                return "EK";
            }

            else if (this.currentLang == "ENU")
            {
                return "RC";
            }

            else if (this.currentLang == "ITA")
            {
                return "RC";
            }

            else if (this.currentLang == "NLD")
            {
                return "RC";
            }

            else
            {
                return "RC";
            }
        }

        public StructuralModelFromRstab8()
        {
            // Initialize creates the dictionaries the other members rely on, so it runs first in
            // both constructors.
            this.Initialize();
        }

        public StructuralModelFromRstab8(Boolean forTDOnly)
        {
            this.Initialize();
            // Set after Initialize, because Initialize resets tdOnly to false.
            this.tdOnly = forTDOnly;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize()
        {
            // Creates fresh maps, selection, coordinate coefficients and error log and resets
            // flags, language and the segment counter; containers are not bound here but by
            // InitializeStructuralModelMaps.
            this.PrideZaBIMsMember = false;
            this.PrideZaBIMConnection = false;

            this.selectionItems = new ImportSelectionItems();
            this.mapMaterials = new Dictionary<int, IMaterial>();
            this.mapCssRotation = new Dictionary<int, double>();
            this.mapRibData = new Dictionary<int, int>();
            this.globalCoordSysCoeff = new GlobalCoordSysCoeff();
            this.ErrorLogList = new List<string>();
            this.currentLang = "ENU";
            // Segment ids handed out by the line helpers start at 1 after each Initialize.
            this.lastSegmentId = 1;
            this.tdOnly = false;
            this.mapMemberLength = new Dictionary<int, Double>();            
        }

        /// <summary>
        /// ConversionTableData
        /// </summary>
        public ConversionTable ConversionTableData
        {
            get { return this.myConversionTableData; }
            set { this.myConversionTableData = value; }
        }

        public void SetCurrentLang(String currLang)
        {
            // Stored without checking; any code not tested by the prefix methods gets their
            // default prefixes.
            this.currentLang = currLang;
        }

        /// <summary>
        /// ClearSelection
        /// </summary>
        public void ClearSelection()
        {
            // Empties the selection and also clears its All flag.
            this.selectionItems.Clear();
            this.selectionItems.All = false;
        }

        /// <summary>
        /// ReportProgress
        /// </summary>
        unsafe static public bool ReportProgress(BackgroundWorker worker, int step, string title)
        {
            // With no worker it always returns true; otherwise it reports the step and title and
            // returns false once cancellation is pending. BackgroundWorker.ReportProgress throws
            // InvalidOperationException if the worker does not report progress.
            if (worker != null)
            {
                worker.ReportProgress(step, title);

                if (worker.CancellationPending == true)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// InitCoordinateSystem
        /// </summary>
        unsafe public void InitCoordinateSystem(RSTAB8.IModel* rstabStructure)
        {
            // Only forwards the source model pointer to SetGCS.
            SetGCS(rstabStructure);
        }

        public void InitProjectData(IStructuralModel structuralModel, GALVENO.ProjectData.IntForceConvention intForceConvention)
        {
            GALVENO.ProjectData.IProjectData projectData;

            // Uses the first project data in the model, or creates one with the EC country code
            // when none exists, then sets the internal force convention on its transformation and
            // stores it back.
            var containerProjectData = structuralModel.ContainerStorage.GetContainer<GALVENO.ProjectData.IProjectData>().GetElements().Values;
            projectData = containerProjectData.FirstOrDefault();
            if (projectData == null)
            {
                projectData = new GALVENO.ProjectData.ProjectDataClassFactory(structuralModel.ContainerStorage, GALVENO.CountryCode.CountryCode_EC)
                    .CreateProjectData();
            }

            GALVENO.ProjectData.IInternalForceTranform intForceTransform =
                projectData.GetIntForceTransformation();
            intForceTransform.SetConvention(intForceConvention);
            projectData.SetTransformation(intForceTransform);
        }

        public void TransformPoint(IPoint3D point3D) {
            // Applies the same transform AddNode applies to node positions.
            globalCoordSysCoeff.UpdateValue(point3D);
        }

        /// <summary>
        /// ParseID
        /// </summary>
        public IList<int> ParseID(String str)
        {
            // Parses a user id list: items are separated by commas or spaces, "a-b" expands
            // ascending only, ids of 0 or less are dropped and unparsable items are skipped. For
            // example "1 2,4-6,0,x" gives 1,2,4,5,6. A null string throws at Trim.
            IList<int> list = new List<int>();

            if (String.IsNullOrEmpty(str.Trim()))
            {
                return list;
            }

            // Spaces become commas, then ",-" and "-," are collapsed until the length stops
            // changing, so "1 - 5" becomes "1,-,5" and then "1-5".
            str = str.Replace(' ', ',');

            if(0 != str.Length)
            {
                for (; ; )
                {
                    int len = str.Length;
                    str = str.Replace(",-", "-");
                    str = str.Replace("-,", "-");
                    if (len == str.Length)
                        break;
                }
            }
            String[] subStr1 = str.Split(new String[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < subStr1.Length; ++i)
            {
                String subStr = subStr1[i];

                if (String.IsNullOrEmpty(subStr.Trim()))
                {
                    continue;
                }

                // Empty parts are dropped, so "-5" becomes the single id 5, and "1-2-3" uses only
                // its first and last numbers.
                var subStrs = subStr.Split(new String[] { "-" }, StringSplitOptions.RemoveEmptyEntries);

                if (subStrs.Length > 1)
                {
                    bool valid = false;
                    int numberFirst=-1, numberLast=-1;

                    // The range is used only if both ends parse; a failure in either leaves valid
                    // false and the item adds nothing.
                    try
                    {
                        numberFirst = System.Convert.ToInt32(subStrs[0]);
                        valid = true;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        numberLast = System.Convert.ToInt32(subStrs[subStrs.Length - 1]);
                    }
                    catch (Exception)
                    {
                        valid = false;
                    }

                    if (valid)
                    {
                        int iter = numberFirst;
                        // Counts only upward, so "5-3" adds nothing, unlike GetArrayNumbers, which
                        // counts down.
                        for (; iter <= numberLast; ++iter)
                        {
                            if (iter > 0)
                            {
                                list.Add(iter);
                            }
                        }
                    }
                }

                else
                {
                    int number;
                    bool valid = false;

                    // Parse failures are caught and the item skipped, so a bad token never aborts
                    // the whole list.
                    try
                    {
                        number = System.Convert.ToInt32(subStrs[0]);
                        valid = true;
                    }
                    catch (Exception)
                    {
                        number = -1;
                        valid = false;
                    }

                    if (valid)
                    {
                        if (number > 0)
                        {
                            list.Add(number);
                        }
                    }
                }
            }

            return list;
        }

        public IList<GALVENO.Services.NonConformity.INonConformityIssue> GetImportNonConformity()
        {
            // Returns the list created by InitializeNonConformity, or null if that has not run
            // yet.
            return this.importNonConformity;
        }

        /// <summary>
        /// initializeNonConformity
        /// </summary>
        private void InitializeNonConformity()
        {
            // Replaces both collections, discarding earlier items and issues.
            this.nonConfItems = new GALVENO.Services.NonConformity.NonConformityImportItems();
            this.importNonConformity = new List<GALVENO.Services.NonConformity.INonConformityIssue>();
        }

        private int GetModelObjectId(RSTAB8.ModelObjectType modelObjectType, int id)
        {
            // With a conversion table, cross-section and material ids are mapped through their
            // tables; any other object type, or no table at all, returns the id unchanged.
            if (this.myConversionTableData != null)
            {
                if (modelObjectType == RSTAB8.ModelObjectType.ModelObjectType_CrossSection)
                    return this.myConversionTableData.TableCrossSection.MapId(id);
                else if (modelObjectType == RSTAB8.ModelObjectType.ModelObjectType_Material)
                    return this.myConversionTableData.TableMaterials.MapId(id);
            }
            return id;
        }

    }
}
