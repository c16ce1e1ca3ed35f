/*
 * Converts an ElroLia analysis model, read through unsafe pointers, into a GALVENO structural
 * model, and can later load its 1D results. UpdateStructuralModel runs the stages in a fixed
 * order: materials, cross sections, nodes, lines, members, trusses, domains and ribs, supports,
 * load cases, combinations, analysis model and results, then a commit. Helpers share state through
 * id maps keyed by source ids and through container fields. InitializeStructuralModelMaps fills
 * those container fields, so it must run before AddNode, AddOneCSS or the removal helpers.
 * Existing items are matched by id, so a second import updates them in place. The
 * PrideZaBIMsMember and PrideZaBIMConnection flags switch to a partial import that keeps existing
 * geometry and skips some stages.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.Services.NonConformity;
using CI.Loading;
using GALVENO.Services.Common;
using CI.StructuralElements;
using GALVENO.StructModel.Setup;
using GALVENO.StructModel.Libraries.Budget;
using PrideZa.Plugin;
using GALVENO.Services.ServicesCommon;
using GALVENO.DataModel;
using GALVENO.Common;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Conversion;
using CI.Geometry;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Libraries.Supporting;
using CI.Material;
using AnalysisModel;
using CrossSection;
using System.Collections.ObjectModel;
using System.IO;



namespace AxisSupport
{
    public partial class StructuralModelFromAxis11
    {
        public bool TendonDesignerProjects = false;
        /// <summary>
        /// When true, UpdateStructuralModel does not call ClearData and skips lines, domains, ribs
        /// and load impulses, then calls AddSubStructure. AddOneCSS collects existing sections into
        /// baseCssList, and AddResults1D clears mapElem1D before building results.
        /// </summary>
        public bool PrideZaBIMsMember = false;
        /// <summary>
        /// When true, the partial-import branches described for PrideZaBIMsMember also apply, and
        /// UpdateStructuralModel calls AddConnection with the collected points instead of
        /// AddSubStructure.
        /// </summary>
        public bool PrideZaBIMConnection = false;

        /// <summary>
        /// When not null, AddOneCSS passes each source cross-section id through
        /// TableCrossSection.MapId before looking the section up in the model. When null, source
        /// ids are used unchanged.
        /// </summary>
        public ConversionTable ConversionTableData = null;

        /// <summary>
        /// Set to true only by the constructor that receives a non-null setup, false by the
        /// parameterless constructor, and SetAdaptRibs can overwrite it at any time afterwards.
        /// </summary>
        private bool adaptRibCss;

        // uids 
        private IDictionary<int, IPoint3D> mapNodes;
        /// <summary>
        /// Filled by AddLineSegment with Add, so each source index may appear once per import.
        /// InitializeStructuralModelMaps empties it, and ResultsFromAxis receives it for 1D
        /// results.
        /// </summary>
        private IDictionary<int, ISegment3D> mapSegments;
        private IDictionary<int, IDictionary<IMaterial, ICrossSection>> mapCss;
        /// <summary>
        /// GetExistingCrossSectionForSm reads the reference section for a source cross-section
        /// index from here before searching contCss for an equivalent.
        /// </summary>
        private IDictionary<int, ICrossSection> mapCssOnly;
        /// <summary>
        /// AddOneCSS takes the first value it enumerates here as the default material.
        /// GetExistingCrossSectionForSm turns a source material index into a model material Id
        /// through this map.
        /// </summary>
        private IDictionary<int, IMaterial> mapMaterial;
        private IDictionary<int, IList<ISegment3D>> mapArcLines;
        private IDictionary<int, ILoadCase> mapLoadCases;
        /// <summary>
        /// Passed to ResultsFromAxis together with the other maps; cleared at the start of each
        /// UpdateStructuralModel run.
        /// </summary>
        private IList<int> mapLoadCasesOmitted;
        /// <summary>
        /// Holds a rotation per line id. SetMemberRotation copies it to RotationRx, and a line with
        /// no entry keeps its current rotation.
        /// </summary>
        private IDictionary<int, double> mapBetas;
        /// <summary>
        /// Passed to ResultsFromAxis along with mapNelCombi; these two maps are created in
        /// Initialize and are not cleared by InitializeStructuralModelMaps.
        /// </summary>
        private IDictionary<int, int> mapNelCases;
        private IDictionary<int, int> mapNelCombi;


        // containers
        private IContainer<IPoint3D> contNodes;
        private IContainer<ILoadCase> contLoadCases;
        private IContainer<IMember1D> contMember1Ds;
        private IContainer<ICombiInput> contCombis;
        private IContainer<ICrossSection> contCss;
        private IContainer<IMember2D> contMember2Ds;

        private IDictionary<int, IElement2D> mapElems2D;
        /// <summary>
        /// Cleared by InitializeStructuralModelMaps. AddResults1D also clears it in partial imports
        /// before ResultsFromAxis receives it.
        /// </summary>
        private IDictionary<int, IList<IElement1D>> mapElem1D; // to solve 1d results
        /// <summary>
        /// Created once in Initialize and passed to ResultsFromAxis. No method here clears it.
        /// </summary>
        private IDictionary<int, IFemElement2D> mapFemElems2D;
        /// <summary>
        /// Starts at 0. AddOneCSS declares a ref parameter with the same name, so inside that
        /// method the counter that grows is the one the caller passes in.
        /// </summary>
        int uidCssMax;

        /// <summary>
        /// Holds the caller's setup. When the constructor receives null, it holds a new default
        /// ImportToIDSetup instead.
        /// </summary>
        private IImportToIDSetup importSetup;

        private int majorVersion;
        private int minorVersion;
        /// <summary>
        /// UpdateStructuralModel replaces this with extrenalSelectionItem when one is given.
        /// Otherwise it calls InitSelectionData to prepare it.
        /// </summary>
        ImportSelectionItems selectionItem;
        ImportSelectionItems extrenalSelectionItem;

        protected NonConformityImportItems nonConfItems;
        /// <summary>
        /// GetImportNonConformity returns this same list instance.
        /// </summary>
        protected IList<INonConformityIssue> importNonConformity;

        /// <summary>
        /// Both constructors call this first. It creates every map and the non-conformity lists
        /// empty and zeroes the counters and version numbers, but it leaves the container fields
        /// unset.
        /// </summary>
        void Initialize()
        {
            selectionItem = new ImportSelectionItems();
            mapNodes = new Dictionary<int, IPoint3D>();
            mapSegments = new Dictionary<int, ISegment3D>();
            mapCss = new Dictionary<int, IDictionary<IMaterial, ICrossSection>>();
            mapCssOnly = new Dictionary<int, ICrossSection>();
            mapMaterial = new Dictionary<int, IMaterial>();
            mapArcLines = new Dictionary<int, IList<ISegment3D>>();
            mapLoadCases = new Dictionary<int, ILoadCase>();
            mapLoadCasesOmitted = new List<int>();
            mapElem1D = new Dictionary<int, IList<IElement1D>>();
            mapElems2D = new Dictionary<int, IElement2D>();
            mapFemElems2D = new Dictionary<int, IFemElement2D>();

            mapBetas = new Dictionary<int, double>();
            mapNelCases = new Dictionary<int, int>();
            mapNelCombi = new Dictionary<int, int>();
            nonConfItems = new NonConformityImportItems();
            importNonConformity = new List<INonConformityIssue>();
            uidCssMax = 0;
            majorVersion = 0;
            minorVersion = 0;
        }

        /// <summary>
        /// Returns true for exactly thirteen codes: BS, EC, NTC2008, NTC2018 and nine
        /// national-annex variants. Every other code returns false. AvailableCodeMaterial repeats
        /// the same thirteen codes.
        /// </summary>
        protected bool IsEN(ElroLia.ENationalDesignCode code)
        {
            return code == ElroLia.ENationalDesignCode.ENationalDesignCode_BS ||
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_EC ||
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_NTC2008 ||
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_NTC2018 ||
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2011_est_EN1993NA_2010_est ||
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2011_est_EN1993NA_2011_est_ ||
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2012_cze_EN1993NA_2006_cze ||
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2012_dan_EN1993NA_2012_dan ||
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2013_fin_EN1993NA_2011_fin ||
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2015_lux_EN1993NA_2015_lux ||

                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2011est19932011est_EN1995 ||
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991_1_NA_E_EN1991_1_NP_H_EN1993_NA_A_H || // A, B, C sets
                   code == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991_SI_050453_2007_EN1993_SI_050449_2008;
        }

        /// <summary>
        /// Decides whether a material written for one code may be used under a design code.
        /// Identical codes are always accepted. Different codes are accepted only when both belong
        /// to the same thirteen-code group that IsEN lists. For example, EC design with NTC2018
        /// material gives true. A pair in which either code is outside the group and the codes
        /// differ gives false.
        /// </summary>
        protected bool AvailableCodeMaterial(ElroLia.ENationalDesignCode nationalDesignCode, ElroLia.ENationalDesignCode materialCode)
        {
            // Equality is checked first, so a code outside the group still matches itself.
            if (nationalDesignCode == materialCode)
                return true;
            // The design code must be in the group before the material code is tested at all.
            if (nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_BS ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EC ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_NTC2008 ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_NTC2018 ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2011_est_EN1993NA_2010_est ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2011_est_EN1993NA_2011_est_ ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2012_cze_EN1993NA_2006_cze ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2012_dan_EN1993NA_2012_dan ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2013_fin_EN1993NA_2011_fin ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2015_lux_EN1993NA_2015_lux ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2011est19932011est_EN1995 ||
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991_1_NA_E_EN1991_1_NP_H_EN1993_NA_A_H || // A, B, C sets
                 nationalDesignCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991_SI_050453_2007_EN1993_SI_050449_2008)
            {
                if (materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_BS ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EC ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_NTC2008 ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_NTC2018 ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2011_est_EN1993NA_2010_est ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2011_est_EN1993NA_2011_est_ ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2012_cze_EN1993NA_2006_cze ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2012_dan_EN1993NA_2012_dan ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2013_fin_EN1993NA_2011_fin ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2015_lux_EN1993NA_2015_lux ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991NA_2011est19932011est_EN1995 ||
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991_1_NA_E_EN1991_1_NP_H_EN1993_NA_A_H || // A, B, C sets
                     materialCode == ElroLia.ENationalDesignCode.ENationalDesignCode_EN1991_SI_050453_2007_EN1993_SI_050449_2008)
                    return true;
            }
            // Reached when the codes differ and at least one of them is outside the group.
            return false;

        }
        /// <summary>
        /// Finds the material in contMatGeneral that corresponds to prev. It looks first by Id and
        /// then by name through GetMapName. The type of prev must match one of the listed types
        /// exactly, so a subclass falls through to null. prev must not be null, because GetType is
        /// called on it.
        /// </summary>
        protected GALVENO.StructModel.Libraries.Material.IMaterial GetNewReference(GALVENO.StructModel.Libraries.Material.IMaterial prev, IContainer<GALVENO.StructModel.Libraries.Material.IMaterial> contMatGeneral)
        {
            GALVENO.StructModel.Libraries.Material.IMaterial newMat = null;
            // ECEN and SIA steel share the Id lookup and then the name lookup.
            if (prev.GetType() == typeof(GALVENO.StructModel.Libraries.Material.ECEN.MatSteelECEN) || prev.GetType() == typeof(GALVENO.StructModel.Libraries.Material.SIA.MatSteelSIA))
            {
                newMat = null;
                // An Id match wins even when a different material carries the same name.
                if (contMatGeneral.GetElements().TryGetValue(prev.Id, out newMat))
                    return newMat;
                IModelItem mdlItem = null;
                // The name map comes from GetMapName each time it is called here. Its value is
                // cast to the material interface, so the named item must be a material.
                if (StructuralModelTools.StructuralModelOperations.GetMapName(contMatGeneral).TryGetValue(prev.Name, out mdlItem))
                    return (GALVENO.StructModel.Libraries.Material.IMaterial)mdlItem;
            }
            // ECEN and SIA concrete follow the same Id-then-name order as steel.
            if (prev.GetType() == typeof(GALVENO.StructModel.Libraries.Material.ECEN.MatConcreteECEN) || prev.GetType() == typeof(GALVENO.StructModel.Libraries.Material.SIA.MatConcreteSIA))
            {
                newMat = null;
                if (contMatGeneral.GetElements().TryGetValue(prev.Id, out newMat))
                    return newMat;
                IModelItem mdlItem = null;
                if (StructuralModelTools.StructuralModelOperations.GetMapName(contMatGeneral).TryGetValue(prev.Name, out mdlItem))
                    return (GALVENO.StructModel.Libraries.Material.IMaterial)mdlItem;
            }
            // ECEN timber is matched by Id only. A timber material whose Id changed is not found
            // by name.
            if (prev.GetType() == typeof(GALVENO.StructModel.Libraries.Material.ECEN.MatTimberECEN))
            {
                newMat = null;
                if (contMatGeneral.GetElements().TryGetValue(prev.Id, out newMat))
                    return newMat;
            }
            // MaterialGeneral also uses Id first and then name.
            if (prev.GetType() == typeof(GALVENO.StructModel.Libraries.Material.MaterialGeneral))
            {
                newMat = null;
                if (contMatGeneral.GetElements().TryGetValue(prev.Id, out newMat))
                    return newMat;
                IModelItem mdlItem = null;
                if (StructuralModelTools.StructuralModelOperations.GetMapName(contMatGeneral).TryGetValue(prev.Name, out mdlItem))
                    return (GALVENO.StructModel.Libraries.Material.IMaterial)mdlItem;
            }
            // A type outside the list, or no match, returns null, and AddOneCSS then keeps the
            // default material it already chose.
            return null;
        }
        /// <summary>
        /// Builds one cross-section from ElroLia. Reused ids, a conversion table and existing model
        /// materials decide its final id and material. A null ElroLia section is reported as an
        /// import error instead of being skipped.
        /// </summary>
        protected unsafe void AddOneCSS(ElroLia.IElroLiaModel* axisModel, GALVENO.StructModel.IStructuralModel structuralModel, GALVENO.StructModel.Libraries.CrossSection.ICssFactory cssFactory, IContainer<GALVENO.StructModel.Libraries.Material.IMaterial> contMatGeneral, int i, ElroLia.IElroLiaCrossSection* avmCss, IList<int> uids, ref int uidCssMax, IList<GALVENO.StructModel.Libraries.CrossSection.ICrossSection> baseCssList)
        {
            GALVENO.StructModel.Libraries.CrossSection.ICrossSection hr = null;
            if (avmCss != null)
            {

                // A source id of 0 is replaced by the next counter value. For example, with
                // uidCssMax at 7 the section gets id 8 and the counter stays at 8 for the next
                // one.
                int avmCssId = (int)gn(avmCss);
                if (avmCssId == 0)
                {
                    uidCssMax++;
                    avmCssId = uidCssMax;
                }
                // Without a conversion table the section keeps the source id, or the counter id
                // assigned just above.
                int cssId = avmCssId;
                var table = ConversionTableData;
                if (table != null)
                {
                    // When a conversion table is present, the ElroLia id is mapped to the id used
                    // by the existing model, so a re-import updates the same section.
                    cssId = table.TableCrossSection.MapId(avmCssId);
                }
                GALVENO.StructModel.Libraries.Material.IMaterial mat = null;
                // The default material is the first entry enumerated from mapMaterial. It stays
                // null when no materials were imported.
                var lstMat = new List<IMaterial>(mapMaterial.Values);
                if (lstMat.Count > 0)
                {
                    mat = lstMat[0];
                }

                hr = null;
                // When the model already holds a section with this id, the material of its first
                // component is re-resolved in contMatGeneral. This needs at least one component. A
                // successful lookup replaces the default material, and a null result keeps the
                // default.
                if (contCss.GetElements().TryGetValue(cssId, out hr))
                {
                    GALVENO.StructModel.Libraries.Material.IMaterial mater = GetNewReference(hr.Components.Items[0].Material, contMatGeneral);
                    if (mater != null)
                        mat = mater;
                }

                // In partial imports an existing section is remembered in baseCssList.
                // UpdateStructuralModel later adds back to contCss any of these whose Id is
                // missing there.
                if (PrideZaBIMsMember || PrideZaBIMConnection)
                {
                    if (hr != null)
                        baseCssList.Add(hr);
                }
                // hr is null when no section with cssId existed. AddIdeaCss receives it together
                // with the resolved material and final id, and the method returns right after.
                AddIdeaCss(structuralModel, cssFactory, hr, mat, avmCss, i, cssId);
                return;
            }
            else
            {
                // A null section pointer throws an IdeaException carrying the import error
                // message, with a detail text stored under the ErrorDetail key of its Data.
                var ex = new GALVENO.Common.IdeaException(SyneLin.ImportUI.Properties.Resources.ImportErrorMsg);
                string errDetailKey = "ErrorDetail";
                string errDetailVal = $"StructuralModelFromAxis11::AddCss - can not read cross section from axis";
                ex.Data[errDetailKey] = errDetailVal;
                throw ex;
            }
        }

        /// <summary>
        /// Records that memberId lies on point stPointId. The list is searched linearly for an
        /// entry with that point id. For example, with (5,[1]) present, adding (5,2) gives
        /// (5,[1,2]), adding (5,1) again changes nothing, and adding (9,3) appends a new entry
        /// (9,[3]).
        /// </summary>
        protected void AddPointOnRealMember(IList<Tuple<int, IList<int>>> pointsOnRealMembers, int stPointId, int memberId)
        {
            bool tmpRes = false;
            Tuple<int, IList<int>> pointEntry = null;
            foreach (Tuple<int, IList<int>> tuple in pointsOnRealMembers)
            {
                if (tuple.Item1 == stPointId)
                {
                    tmpRes = true;
                    pointEntry = tuple;
                    break;

                }
            }
            if (!tmpRes)
            {
                // A new point entry starts with just this member.
                Tuple<int, IList<int>> tmpTuple = new Tuple<int, IList<int>>(stPointId, new List<int>());
                tmpTuple.Item2.Add(memberId);
                pointsOnRealMembers.Add(tmpTuple);
            }
            else
            {
                // A member id already in the entry is not added again, so each point lists each
                // member once.
                if (!pointEntry.Item2.Contains(memberId))
                    pointEntry.Item2.Add(memberId);
            }
        }
        /// <summary>
        /// Turns the point-to-members list into connection points in the model. For each point id
        /// it fetches or creates a connection with that same id, then attaches every listed member
        /// that exists in contMember1Ds. A member in a design member group is attached as its group
        /// and otherwise as itself. An entry that is already present is re-pointed rather than
        /// duplicated.
        /// </summary>
        protected void AddConnectionPoints(GALVENO.StructModel.IStructuralModel structuralModel, IList<Tuple<int, IList<int>>> pointsOnRealMembers)
        {
            GALVENO.StructModel.Structure.IConnectionPoint connPoint = null;
            GALVENO.StructModel.Structure.IMember1D member = null;
            IPoint3D pt = null;
            connPoint = null;
            member = null;
            IContainer<GALVENO.StructModel.Structure.IConnectionPoint> contConPoint = structuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Structure.IConnectionPoint>();
            IContainer<IPoint3D> contPoints3d = structuralModel.ContainerStorage.GetContainer<GALVENO.Geometry3D.IPoint3D>();
            foreach (Tuple<int, IList<int>> ptToMem in pointsOnRealMembers)
            {
                pt = null;
                // A point id missing from the point container leaves pt null, and a newly created
                // connection then gets a null Node.
                contPoints3d.GetElements().TryGetValue(ptToMem.Item1, out pt);
                connPoint = null;
                // Connection points are keyed by the same id as the node they sit on.
                contConPoint.GetElements().TryGetValue(ptToMem.Item1, out connPoint);

                if (connPoint == null)
                {
                    // New connections are named after the node and get a project file under
                    // ConnectionDir. For example, id 12 gives the name "Node 12" and the file name
                    // "conn-12.ideaCon".
                    connPoint = structuralModel.StructureItemFactory.CreateConnection(ptToMem.Item1);
                    connPoint.Name = "Node " + ptToMem.Item1;
                    string fileName = "conn-" + connPoint.Id + ".ideaCon";
                    connPoint.ProjectFileName = Path.Combine(GALVENO.Common.DefaultFileNames.ConnectionDir, fileName);

                    connPoint.Node = pt;
                    // A new connection starts unconfigured. An existing connection keeps its Node,
                    // name, file and configured state.
                    connPoint.IsConfigured = false;
                }
                foreach (int memId in ptToMem.Item2)
                {
                    // Member ids not found in contMember1Ds are skipped without any report.
                    if (contMember1Ds.GetElements().ContainsKey(memId))
                    {
                        member = null;
                        contMember1Ds.GetElements().TryGetValue(memId, out member);
                        // A null result means the member has no design group. The branches below
                        // then attach the member itself.
                        GALVENO.Common.CheckMember.IDesignMember dmGRoup = StructuralModelTools.MemberDesignGroupTools.GetDesignMemberSafe(structuralModel.ContainerStorage, member);

                        GALVENO.StructModel.Structure.SteelStructure.ConnectedMember tmp = null;

                        // Looks for an entry already linked either to this group, comparing ids of
                        // design members, or to this member, comparing ids of 1D members.
                        foreach (GALVENO.StructModel.Structure.SteelStructure.ConnectedMember tmpCm in connPoint.ConnectedMembers)
                        {
                            if (dmGRoup != null && tmpCm.DesignMember is GALVENO.Common.CheckMember.IDesignMember &&
                                dmGRoup.Id == tmpCm.DesignMember.Id)
                            {
                                tmp = tmpCm;
                                break;
                            }
                            if (tmpCm.DesignMember is GALVENO.StructModel.Structure.IMember1D && member.Id == tmpCm.DesignMember.Id)
                            {
                                tmp = tmpCm;
                                break;
                            }

                        }
                        // Only when nothing matched is a new ConnectedMember created and added.
                        if (tmp == null)
                        {
                            if (dmGRoup != null)
                            {
                                // A group is attached once, and every member of the group is
                                // appended to OriginalMembers.
                                GALVENO.StructModel.Structure.SteelStructure.ConnectedMember dmMemImp = new GALVENO.StructModel.Structure.SteelStructure.ConnectedMember(connPoint);
                                dmMemImp.DesignMember = dmGRoup;
                                connPoint.ConnectedMembers.Add(dmMemImp);
                                foreach (GALVENO.StructModel.Structure.IMember1D item in dmGRoup.Members)
                                {
                                    connPoint.OriginalMembers.Add(item);
                                }
                            }
                            else
                            {
                                // A member without a group is attached directly and also appended
                                // to OriginalMembers.
                                GALVENO.StructModel.Structure.SteelStructure.ConnectedMember dmMemImp = new GALVENO.StructModel.Structure.SteelStructure.ConnectedMember(connPoint);
                                dmMemImp.DesignMember = member;
                                connPoint.OriginalMembers.Add(member);
                                connPoint.ConnectedMembers.Add(dmMemImp);
                            }
                        }
                        else
                        {
                            // When an entry already exists, the matching entry is re-pointed at
                            // the current group or member object, so it refers to the instance in
                            // this model. No new entry or original member is added.
                            if (dmGRoup != null)
                            {
                                foreach (GALVENO.StructModel.Structure.SteelStructure.ConnectedMember tmpCm in connPoint.ConnectedMembers)
                                {
                                    if (tmpCm.DesignMember is GALVENO.Common.CheckMember.IDesignMember && tmpCm.DesignMember.Id == dmGRoup.Id)
                                    {
                                        tmpCm.DesignMember = dmGRoup;
                                        break;
                                    }
                                    if (tmpCm.DesignMember is GALVENO.StructModel.Structure.IMember1D && tmpCm.DesignMember.Id == member.Id)
                                    {
                                        tmpCm.DesignMember = member;
                                        break;
                                    }

                                }
                            }
                            else
                            {
                                // Without a group only entries holding a 1D member with the same
                                // id are re-pointed.
                                foreach (GALVENO.StructModel.Structure.SteelStructure.ConnectedMember tmpCm in connPoint.ConnectedMembers)
                                {
                                    if (tmpCm.DesignMember is GALVENO.StructModel.Structure.IMember1D && tmpCm.DesignMember.Id == member.Id)
                                    {
                                        tmp = tmpCm;
                                        tmpCm.DesignMember = member;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Nodes are matched by ElroLia id, so importing again updates the existing point in place
        /// instead of adding a duplicate. Coordinates are rounded to 6 decimals and compared within
        /// 1e-6, so tiny numerical noise does not mark the node as modified.
        /// </summary>
        protected IPoint3D AddNode(IGeomItemFactory3D geomFactory, double x, double y, double z, int id)
        {
            IPoint3D item = null;
            // The lookup uses the source id directly as the container key.
            if (contNodes.GetElements().TryGetValue(id, out item))
            {
                // Only the update path rounds. A new point keeps the unrounded x, y and z.
                IPoint3D pnt = new Point3D(Math.Round(x, 6), Math.Round(y, 6), Math.Round(z, 6));
                bool isModified = false;
                // For example, a stored X of 1.0000004 against a new x of 1.0000001 rounds to 1.0.
                // The difference of 4e-7 is inside the 1e-6 tolerance, so X is left alone.
                if (!((item)).X.IsEqual(pnt.X, 0.000001))
                {
                    item.X = pnt.X;
                    isModified = true;
                }

                if (!((item)).Y.IsEqual(pnt.Y, 0.000001))
                {
                    item.Y = pnt.Y;
                    isModified = true;
                }

                // Z is checked last. If Z is unchanged and neither X nor Y changed, the existing
                // point returns without Modify. Any change falls through to Modify.
                if (!((item)).Z.IsEqual(pnt.Z, 0.000001))
                {
                    item.Z = pnt.Z;
                    isModified = true;
                }
                else
                {
                    if (!isModified)
                    {
                        return item;
                    }
                }

                ((GALVENO.DataModel.IModelItem)(object)item).Modify();
            }
            else
            {
                // A missing node is created through the factory with the given id and named N
                // followed by its Id. For example, id 17 gives "N17".
                item = geomFactory.CreatePoint(x, y, z, id);
                ((Point3D)item).Name = string.Format("N{0}", ((Point3D)item).Id);
            }

            return item;
        }

        /// <summary>
        /// Reuses an existing line segment with the same ElroLia index. Both nodes must already be
        /// in mapNodes. The index must not already be in mapSegments, or Add throws.
        /// </summary>
        protected ISegment3D AddLineSegment(IStructuralModel structuralModel, int startNode, int endNode, IGeomItemFactory3D geomFactory, int avmIndex)
        {
            ILineSegment3D lineSegment = null;

            // The segment is looked up by the source index in the model's line-segment container.
            // ClearData empties that container before full imports.
            IContainer<ILineSegment3D> contLineSegment3D = structuralModel.ContainerStorage.GetContainer<ILineSegment3D>();
            if (!contLineSegment3D.TryGetValue(avmIndex, ref lineSegment))
            {
                // The factory creates the segment with the source index as its id.
                lineSegment = geomFactory.CreateLineSegment(avmIndex);
            }

            // A node index missing from mapNodes throws at this lookup, before the segment is
            // changed.
            IPoint3D st = mapNodes[startNode];
            IPoint3D en = mapNodes[endNode];

            lineSegment.StartPoint = st;
            lineSegment.EndPoint = en;
            mapSegments.Add(avmIndex, (ISegment3D)lineSegment);
            return lineSegment;
        }

        /// <summary>
        /// Orients a polyline's segments head to tail and closes it. Polylines with one or two
        /// segments are returned unchanged and are not closed.
        /// </summary>
        protected void AdaptPolyline(IPolyLine3D polyLine, IStructuralModel structuralModel)
        {
            // change direction of first segment
            if (polyLine.Count > 2)
            {
                ISegment3D prevSegm = polyLine[0];
                ISegment3D nextSegm = polyLine[1];
                // prevSegment.EndPoint should be common with seg.StartPoints or seg.EndPoint
                if (GeomOperation.IsEqual(prevSegm.StartPoint, nextSegm.StartPoint, 1e-6)
                    || GeomOperation.IsEqual(prevSegm.StartPoint, nextSegm.EndPoint, 1e-6))
                {
                    IPoint3D pnt = prevSegm.StartPoint;
                    prevSegm.StartPoint = prevSegm.EndPoint;
                    prevSegm.EndPoint = pnt;
                }

                // Walks adjacent pairs in order. A next segment is reversed only when its end
                // coincides with the current segment's end. For example, A→B followed by C→B
                // becomes A→B, B→C.
                for (int i = 0; i < polyLine.Count - 1; i++)
                {
                    ISegment3D seg = polyLine[i];
                    ISegment3D nextSeg = polyLine[i + 1];
                    if (GeomOperation.IsEqual(seg.EndPoint, nextSeg.EndPoint, 1e-6))
                    {
                        IPoint3D pnt = nextSeg.StartPoint;
                        nextSeg.StartPoint = nextSeg.EndPoint;
                        nextSeg.EndPoint = pnt;
                    }
                }

                // change direction of last segment
                IPoint3D first = polyLine[0].StartPoint;
                IPoint3D last = polyLine[polyLine.Count - 1].EndPoint;

                // An open chain gets a new unnumbered segment from the last end back to the first
                // start. For example, A→B, B→C, C→D gains D→A.
                if (!GeomOperation.IsEqual(first, last, 1e-6))
                {
                    ILineSegment3D lastSegm = structuralModel.GeomItemFactory.CreateLineSegment();
                    lastSegm.StartPoint = last;
                    lastSegm.EndPoint = first;
                    polyLine.Add(lastSegm);
                }
            }
        }

        /// <summary>
        /// Searches contCss for a section equivalent to the reference section of CrossSectionIndex
        /// made in the material of materialIndex. A match needs the same geometry type on the first
        /// component, the same material Id, A within 1e-4 and Iy within 1e-7. The first match in
        /// enumeration order is returned.
        /// </summary>
        protected GALVENO.StructModel.Libraries.CrossSection.ICrossSection GetExistingCrossSectionForSm(int materialIndex, int CrossSectionIndex, GALVENO.StructModel.IStructuralModel structuralModel)
        {
            GALVENO.StructModel.Libraries.Material.IMaterial mat = null;
            // An unknown material index or cross-section index returns null without searching.
            if (mapMaterial.TryGetValue(materialIndex, out mat))
            {
                int id = mat.Id;
                GALVENO.StructModel.Libraries.CrossSection.ICrossSection cssRef = null;
                if (mapCssOnly.TryGetValue(CrossSectionIndex, out cssRef))
                {
                    IRegion2D geom = cssRef.Components.Items[0].Geometry;
                    double A = cssRef.CssCharact.A;
                    double Iy = cssRef.CssCharact.Iy;
                    foreach (var item in contCss.GetElements().Values)
                    {
                        if (item.Components.Items[0].Geometry.GetType() == geom.GetType() && id == item.Components.Items[0].Material.Id)
                        {
                            double otherA = item.CssCharact.A;
                            double otherIy = item.CssCharact.Iy;
                            // For example, an A of 0.002851 against a reference of 0.00285 differs
                            // by 1e-6, which is inside 1e-4, so only Iy then decides.
                            if (otherA.IsEqual(A, 0.0001) && otherIy.IsEqual(Iy, 0.0000001))
                                return item;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Casts each segment's endpoints to Point3D and returns nothing. An endpoint of another
        /// IPoint3D type throws on the cast.
        /// </summary>
        protected void DebugPolyLine(IPolyLine3D polyLine)
        {
            foreach (GALVENO.Geometry3D.ISegment3D seg in polyLine.Segments)
            {

                GALVENO.Geometry3D.Point3D pb = (GALVENO.Geometry3D.Point3D)seg.StartPoint;
                GALVENO.Geometry3D.Point3D pe = (GALVENO.Geometry3D.Point3D)seg.EndPoint;
            }
        }

        /// <summary>
        /// Only points with a negative Id are registered. They are passed to the factory's AddPoint
        /// and stored in mapNodes under the id it returns. Points with a zero or positive Id are
        /// left alone.
        /// </summary>
        protected void AddPointContainer(IPoint3D ipoint, IGeomItemFactory3D geomFactory)
        {
            GALVENO.Geometry3D.Point3D p = (GALVENO.Geometry3D.Point3D)ipoint;
            if (p.Id < 0)
            {
                int idN = geomFactory.AddPoint(p);
                mapNodes.Add(idN, ipoint);
            }
        }

        /// <summary>
        /// A null worker makes this a no-op, so imports can run without a progress reporter.
        /// </summary>
        protected void ReportProgress(BackgroundWorker worker, int step, string title)
        {
            if (worker != null)
            {
                worker.ReportProgress(step, title);
            }
        }

        /// <summary>
        /// Released maps to Hinged and Clamped maps to Fixed. Every other release type, including
        /// unknown values, maps to Flexible.
        /// </summary>
        protected GALVENO.StructModel.Structure.HingeTypeInDirrection SetHingeType(ElroLia.EReleaseType relType)
        {
            if (relType == ElroLia.EReleaseType.EReleaseType_Released)
                return GALVENO.StructModel.Structure.HingeTypeInDirrection.HingeTypeInDirrection_Hinged;
            else if (relType == ElroLia.EReleaseType.EReleaseType_Clamped)
                return GALVENO.StructModel.Structure.HingeTypeInDirrection.HingeTypeInDirrection_Fixed;
            else
                return GALVENO.StructModel.Structure.HingeTypeInDirrection.HingeTypeInDirrection_Flexible;
        }

        /// <summary>
        /// Sets LoadType and, for some cases, Type and Variable from the source load-case type.
        /// Fields a case does not set keep their previous values.
        /// </summary>
        protected void SetLoadCaseType(GALVENO.StructModel.Loading.ILoadCase loadCase, ElroLia.ELoadCaseType lcType)
        {
            switch (lcType)
            {
                case ElroLia.ELoadCaseType.ELoadCaseType_ArtificialLoad:

                    loadCase.LoadType = GALVENO.StructModel.Loading.LoadCaseType.LoadCaseType_Action;
                    loadCase.Type = GALVENO.StructModel.Loading.LoadCaseSubType.LoadCaseSubType_Eunknown;
                    break;
                case ElroLia.ELoadCaseType.ELoadCaseType_Static:

                    // Static sets only LoadType. Type and Variable stay as they were.
                    loadCase.LoadType = GALVENO.StructModel.Loading.LoadCaseType.LoadCaseType_Static;
                    break;
                case ElroLia.ELoadCaseType.ELoadCaseType_Accident:

                    loadCase.LoadType = GALVENO.StructModel.Loading.LoadCaseType.LoadCaseType_Static;
                    loadCase.Type = GALVENO.StructModel.Loading.LoadCaseSubType.LoadCaseSubType_A;
                    loadCase.Variable = GALVENO.StructModel.Loading.VariableType.VariableType_OtherType;
                    break;
                case ElroLia.ELoadCaseType.ELoadCaseType_Seism:

                    loadCase.LoadType = GALVENO.StructModel.Loading.LoadCaseType.LoadCaseType_Static;
                    loadCase.Type = GALVENO.StructModel.Loading.LoadCaseSubType.LoadCaseSubType_A;
                    break;
                case ElroLia.ELoadCaseType.ELoadCaseType_Permanent:

                    // A permanent prestressing load case is left entirely unchanged.
                    if (loadCase.IsPermanentPrestressing)
                    {
                        break;
                    }

                    loadCase.LoadType = GALVENO.StructModel.Loading.LoadCaseType.LoadCaseType_Action;
                    loadCase.Type = GALVENO.StructModel.Loading.LoadCaseSubType.LoadCaseSubType_G;

                    break;
                case ElroLia.ELoadCaseType.ELoadCaseType_Variable:

                    loadCase.LoadType = GALVENO.StructModel.Loading.LoadCaseType.LoadCaseType_Static;
                    loadCase.Variable = GALVENO.StructModel.Loading.VariableType.VariableType_Impose;
                    break;
                case ElroLia.ELoadCaseType.ELoadCaseType_Other:
                case ElroLia.ELoadCaseType.ELoadCaseType_Unknown:
                    loadCase.Type = GALVENO.StructModel.Loading.LoadCaseSubType.LoadCaseSubType_Rest;
                    loadCase.LoadType = GALVENO.StructModel.Loading.LoadCaseType.LoadCaseType_Static;
                    break;
                case ElroLia.ELoadCaseType.ELoadCaseType_Temperature:
                case ElroLia.ELoadCaseType.ELoadCaseType_Creep:
                case ElroLia.ELoadCaseType.ELoadCaseType_Settlement:
                case ElroLia.ELoadCaseType.ELoadCaseType_Spectral:
                // Temperature, creep, settlement, spectral and any unlisted type leave the load
                // case unchanged. A non-conformity is recorded under the NoGroupLc type GUID and
                // the load case name.
                default:
                    AddNonconformity(typeof(NoGroupLc).GUID, loadCase.Name);
                    break;
            }
        }
        /// <summary>
        /// Reuses the element with id ideLine when it exists. Otherwise it creates a tapered
        /// element when the start and end sections are different objects, and a plain element when
        /// they are the same object. An existing element keeps its kind. In every case SetElem1D
        /// fills it and it is appended to the member's Elements1D.
        /// </summary>
        protected GALVENO.StructModel.Structure.IElement1D AddElem1D(GALVENO.Geometry3D.ISegment3D seg,
                                                                GALVENO.StructModel.Structure.IMember1D memberSm,
                                                                GALVENO.StructModel.Libraries.CrossSection.ICrossSection startCrossSection,
                                                                GALVENO.StructModel.Libraries.CrossSection.ICrossSection endCrossSection,
                                                                GALVENO.StructModel.IStructuralModel structuralModel,
                                                                int ideLine)
        {
            GALVENO.StructModel.Structure.IElement1D elem1D = null;
            if (!structuralModel.ContainerStorage.GetContainer<IElement1D>().TryGetValue(ideLine, ref elem1D))
            {
                if (startCrossSection != endCrossSection)
                {
                    elem1D = structuralModel.StructureItemFactory.CreateTaperedElement(ideLine);
                }
                else
                    elem1D = structuralModel.StructureItemFactory.CreateElement1D(ideLine);
            }
            SetElem1D(elem1D, seg, memberSm, startCrossSection, endCrossSection, structuralModel, ideLine);
            memberSm.Elements1D.Add(elem1D);
            return elem1D;
        }

        protected void SetMemberRotation(GALVENO.StructModel.Structure.IElement1D elemSm, int ideLine)
        {
            if (mapBetas.ContainsKey(ideLine))
            {
                double rotation = mapBetas[ideLine];
                elemSm.RotationRx = rotation;
            }
        }

        /// <summary>
        /// An empty or null name becomes "(id&lt;uid&gt;)". Any nonzero isrib then adds the prefix
        /// R, and zero adds M. For example, ("", 42, 0) gives "M(id42)" and ("B1", 5, 1) gives
        /// "RB1".
        /// </summary>
        protected string SetMemberName(string memberName, int uid, int isrib)
        {
            string name = memberName;
            if (string.IsNullOrEmpty(memberName))
            {
                name = string.Format("(id{0})", uid);
            }
            if (isrib != 0)
            {
                name = string.Format("R{0}", name);
            }
            else
            {
                name = string.Format("M{0}", name);
            }
            return name;
        }

        /// <summary>
        /// Tells whether actSegment continues prevSegment on the same line. dir is set to 0 when
        /// the previous end meets the current start, and to 1 when the previous start meets the
        /// current end. Null segments or segments that do not touch return false and leave dir
        /// unchanged.
        /// </summary>
        protected bool IsSegmentColinear(GALVENO.Geometry3D.ISegment3D prevSegment, GALVENO.Geometry3D.ISegment3D actSegment, ref int dir)
        {

            if (prevSegment == null)
                return false;

            if (actSegment == null)
                return false;

            // Both direction vectors run from start to end point and are normalized before the
            // collinearity test with tolerance 1e-6.
            Vector3D v = GeomOperation.Subtract(prevSegment.StartPoint, prevSegment.EndPoint);
            Vector3D check = GeomOperation.Subtract(actSegment.StartPoint, actSegment.EndPoint);

            var v1 = v.Normalize;
            var check1 = check.Normalize;

            if (GeomOperation.IsEqual(prevSegment.EndPoint, actSegment.StartPoint, 1e-6))
            {
                dir = 0;
                return GeomOperation.IsCollinear(v1, check1, 1e-6);
            }
            else if (GeomOperation.IsEqual(prevSegment.StartPoint, actSegment.EndPoint, 1e-6))
            {
                dir = 1;
                return GeomOperation.IsCollinear(v1, check1, 1e-6);
            }

            return false;
        }
        /// <summary>
        /// Classifies one support stiffness. Values above 1e6 are Fixed, values above 0.001 are
        /// Flexible with that stiffness, and anything else, including negatives and zero, is Free.
        /// flexibleStiffness is written only in the Flexible case. For example, 5e5 gives Flexible
        /// with stiffness 5e5, 1e6 exactly is still Flexible, and 2e6 gives Fixed.
        /// </summary>
        protected void SetSupport(double value, ref GALVENO.StructModel.Structure.SupportTypeInDirrection suppType, ref double flexibleStiffness)
        {
            // set to default
            suppType = GALVENO.StructModel.Structure.SupportTypeInDirrection.SupportTypeInDirrection_Free;

            if (value > 1.0e6)
            {
                suppType = GALVENO.StructModel.Structure.SupportTypeInDirrection.SupportTypeInDirrection_Fixed;
            }
            else
            {
                if (value > 0.001)
                {
                    suppType = GALVENO.StructModel.Structure.SupportTypeInDirrection.SupportTypeInDirrection_Flexible;
                    flexibleStiffness = value;
                }
            }
        }

        /// <summary>
        /// Removes from contMember1Ds every item of modItems whose Member1DType equals memberType.
        /// If any were removed, it then deletes every element in the model's element container that
        /// no remaining member lists in Elements1D. Every value in modItems is cast to IMember1D.
        /// </summary>
        protected void RemoveUnneded(IDictionary<int, IModelItem> modItems, GALVENO.StructModel.IStructuralModel structuralModel, Member1DType memberType)
        {
            // remove member1Ds
            bool removeUnneded = false;
            foreach (var uid in modItems.Keys)
            {
                if (((IMember1D)modItems[uid]).Member1DType == memberType)
                {
                    contMember1Ds.Remove(uid);
                    removeUnneded = true;
                }
            }

            // remove cut off SmElem1D
            if (removeUnneded)
            {
                int x = 0;
                IContainer<IElement1D> contSmElem1D = structuralModel.ContainerStorage.GetContainer<IElement1D>();
                foreach (var smElem1D in contSmElem1D)
                {
                    bool found = false;
                    foreach (var member1D in contMember1Ds.GetElements().Values)
                    {
                        foreach (var elem1D in member1D.Elements1D)
                        {
                            if (elem1D.Equals(smElem1D))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found)
                            break;
                    }
                    if (!found)
                    {
                        contSmElem1D.Remove(smElem1D);
                        x++;
                    }
                }
            }
        }
        /// <summary>
        /// For each given 2D member, removes its elements from the model by Id and then the member
        /// itself from contMember2Ds. Unlike the 1D variant there is no type filter, and elements
        /// shared with other members are removed too.
        /// </summary>
        protected void RemoveUnnededMember2D(IDictionary<int, IModelItem> modItems, GALVENO.StructModel.IStructuralModel structuralModel)
        {
            IContainer<IElement2D> contSmElem2D = structuralModel.ContainerStorage.GetContainer<IElement2D>();
            // remove cut off smElem2d
            foreach (var mem2D in modItems.Values)
            {
                IMember2D member2D = ((IMember2D)mem2D);
                foreach (var elem2D in member2D.Elements2D)
                {
                    contSmElem2D.Remove(elem2D.Id);
                }

                // remove member
                contMember2Ds.Remove(mem2D.Id);
            }
        }
        /// <summary>
        /// True as soon as the model's material container holds at least one item.
        /// </summary>
        protected bool GetIsMaterial(GALVENO.StructModel.IStructuralModel structuralModel)
        {
            if (structuralModel.ContainerStorage.GetContainer<IMaterial>().GetElements().Count > 0)
                return true;
            return false;

        }
        /// <summary>
        /// True only when the combination carries a CombiOriginAttribute whose Description equals
        /// avm with an exact string comparison. The cast requires the combination to derive from
        /// ElementWithAttributes.
        /// </summary>
        protected bool IsAvm(GALVENO.StructModel.Loading.ICombiInput combi, string avm)
        {
            var combiOrigin = ((GALVENO.DataModel.ElementWithAttributes)combi).GetAttribute<GALVENO.StructModel.Loading.CombiOriginAttribute>();
            if (combiOrigin != null && combiOrigin.Description.Equals(avm))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Creates a combination with id uid and copies the name, linear or envelope type and
        /// combination type. TypeCombiEC is copied only when both the source and the new
        /// combination are EC combinations. Items are then added one by one from the source.
        /// </summary>
        protected void CopyCombination(GALVENO.StructModel.IStructuralModel structuralModel, GALVENO.StructModel.Loading.ICombiInput combiInput, int uid)
        {
            var cmb = structuralModel.LoadingFactory.CreateCombiInput(uid);
            var cmbEC = cmb as GALVENO.StructModel.Loading.ICombiInputEC;
            cmb.Name = combiInput.Name;
            cmb.TypeLinear_Envelope = combiInput.TypeLinear_Envelope;
            cmb.TypeOfCombination = combiInput.TypeOfCombination;
            var cmbInpEC = combiInput as GALVENO.StructModel.Loading.ICombiInputEC;
            if (cmbInpEC != null && cmbEC != null)
            {
                cmbEC.TypeCombiEC = cmbInpEC.TypeCombiEC;
            }

            foreach (var item in combiInput.Items)
            {
                cmb.Items.Add(item);
            }
        }
        #region Import Selection
        /// <summary>
        /// Walks the imported-item tree and collects ids into the selection sets. For an active
        /// ImportedDataItem, Typ 1 adds the id to the 1D members set, Typ 2 to both the 2D members
        /// and user-parts sets, and Typ 255 to user parts only. Other Typ values add nothing.
        /// </summary>
        protected void FillImportedItem(GALVENO.StructModel.Conversion.IImportedItem importedItem, GALVENO.StructModel.Conversion.IImportSelection importSelection)
        {
            var data = importedItem.Item as ImportedDataItem;
            if (data != null && importedItem.IsActive)
            {
                switch (data.Typ)
                {
                    case 1:
                        ((GALVENO.StructModel.Conversion.IConversionSet<int>)importSelection
                            .GetObject<GALVENO.StructModel.Conversion.ISimpleConversionSetID>(typeof(GALVENO.StructModel.Conversion.SimpleConversionSetID), GALVENO.StructModel.Conversion.ImportSelectionNames.ImportedMembers1D)).Add(data.Id);
                        break;
                    case 2:
                        ((GALVENO.StructModel.Conversion.IConversionSet<int>)importSelection
                            .GetObject<GALVENO.StructModel.Conversion.ISimpleConversionSetID>(typeof(GALVENO.StructModel.Conversion.SimpleConversionSetID), GALVENO.StructModel.Conversion.ImportSelectionNames.ImportedMembers2D)).Add(data.Id);

                        ((GALVENO.StructModel.Conversion.IConversionSet<int>)importSelection
                            .GetObject<GALVENO.StructModel.Conversion.ISimpleConversionSetID>(typeof(GALVENO.StructModel.Conversion.SimpleConversionSetID), GALVENO.StructModel.Conversion.ImportSelectionNames.ImportedUserParts)).Add(data.Id);
                        break;
                    case 255:
                        ((GALVENO.StructModel.Conversion.IConversionSet<int>)importSelection
                            .GetObject<GALVENO.StructModel.Conversion.ISimpleConversionSetID>(typeof(GALVENO.StructModel.Conversion.SimpleConversionSetID), GALVENO.StructModel.Conversion.ImportSelectionNames.ImportedUserParts)).Add(data.Id);
                        break;
                    default:
                        break;
                }
            }

            // Children are visited even when the parent is inactive or is not a data item, so an
            // active child under an inactive parent is still selected.
            if (importedItem.Items == null)
                return;

            foreach (var item in importedItem.Items)
            {
                FillImportedItem(item, importSelection);
            }
        }

        /// <summary>
        /// Either argument being null returns without changes.
        /// </summary>
        public void FillImportSelection(ObservableCollection<GALVENO.StructModel.Conversion.IImportedItem> importedItems, GALVENO.StructModel.Conversion.IImportSelection importSelection)
        {
            if (importedItems == null || importSelection == null)
                return;

            // The synthetic root carries no data item, so it adds no id itself and only drives the
            // walk over the given items.
            var root = new GALVENO.StructModel.Conversion.ImportedItem(null, "", true);
            root.AttachItems(importedItems);
            FillImportedItem(root, importSelection);
        }
        #endregion

        /// <summary>
        /// A null setup falls back to a default setup and leaves adaptRibCss false. A supplied
        /// setup is kept and turns adaptRibCss on.
        /// </summary>
        public StructuralModelFromAxis11(IImportToIDSetup setup)
        {
            Initialize();
            if (setup == null)
            {
                importSetup = new ImportToIDSetup();
            }
            else
            {
                importSetup = setup;
                adaptRibCss = true;
            }
        }

        public StructuralModelFromAxis11()
        {
            Initialize();
            importSetup = new ImportToIDSetup();
            adaptRibCss = false;
        }
        #region getters
        /// <summary>
        /// Returns the field's own list, so a caller sees issues added by later imports on the same
        /// instance.
        /// </summary>
        public IList<INonConformityIssue> GetImportNonConformity()
        {
            return importNonConformity;
        }
        #endregion
        #region setters
        public void SetAdaptRibs(bool adaptRibs)
        {
            adaptRibCss = adaptRibs;
        }

        #endregion
        #region create project
        /// <summary>
        /// Reads 1D results into the analysis model through ResultsFromAxis, which uses the maps
        /// filled by the preceding UpdateStructuralModel call. In partial imports mapElem1D is
        /// cleared first.
        /// </summary>
        public unsafe void AddResults1D(ElroLia.IElroLiaModel* axisModel, GALVENO.StructModel.IStructuralModel structuralModel, AnalysisModel.IAnalysisModel analysisModel)
        {
            if (this.PrideZaBIMsMember || this.PrideZaBIMConnection)
                mapElem1D.Clear();
            ResultsFromAxis results = new ResultsFromAxis(axisModel, structuralModel, analysisModel, mapElem1D, mapFemElems2D, mapSegments, mapNelCases, mapNelCombi, mapLoadCasesOmitted);
            results.LoadResults1D();

        }
        /// <summary>
        /// Create the structural model.
        /// </summary>
        /// <param name="structuralModel"></param>
        /// <param name="worker">BackgroundWorker to update logo and cancel operation.</param>
        /// <param name="e">Cancel flag.</param>
        /// <param name="extrenalSelectionItem"> Computes partial model if not null </param>
        /// <returns>Error code, 0 on success.</returns>

        public unsafe int UpdateStructuralModel(ElroLia.IElroLiaModel* axisModel, GALVENO.StructModel.IStructuralModel structuralModel, AnalysisModel.IAnalysisModel analysisModel, BackgroundWorker worker, DoWorkEventArgs e, ImportSelectionItems extrenalSelectionItem)
        {
            // Each stage compares CancellationPending with this true value. On cancellation the
            // model is committed, e.Cancel is set and 0 is returned, so callers must check
            // e.Cancel to tell a cancel from success.
            bool cancel = true;
            int errCode = 0;
            int step = 0;
            double stepSize = 6.6667;
            if (worker != null && worker.CancellationPending == cancel)
            {
                structuralModel.Commit();
                e.Cancel = true;
                return errCode;
            }
            string title = SyneLin.ImportUI.Properties.Resources.SynchronizingModels;
            if (worker != null)
            {
                worker.ReportProgress((int)stepSize, title);
            }

            // Full imports empty segments, elements and point supports. Nodes, members, sections
            // and materials stay, and the helpers match them by id.
            if (!PrideZaBIMsMember && !PrideZaBIMConnection)
                ClearData(structuralModel);
            // Must precede every stage, because the stages read the container fields and maps set
            // here.
            InitializeStructuralModelMaps(structuralModel);
            if (extrenalSelectionItem == null)
                InitSelectionData(axisModel, structuralModel);
            else
                selectionItem = extrenalSelectionItem;

            title = SyneLin.ImportUI.Properties.Resources.ImportingMaterials;
            if (worker != null)
            {
                worker.ReportProgress((int)(2 * stepSize), title);
            }
            // A nonzero material result is returned at once, without calling Commit.
            int fooRes = AddMaterials(axisModel, structuralModel);
            if (fooRes != 0)
            {
                errCode = fooRes;
                return errCode;
            }

            if (worker != null && worker.CancellationPending == cancel)
            {
                structuralModel.Commit();
                e.Cancel = true;
                return errCode;
            }

            // Filled by AddOneCSS in partial imports. The sections are written back to contCss
            // after the members have been handled.
            IList<GALVENO.StructModel.Libraries.CrossSection.ICrossSection> baseCssList = new List<GALVENO.StructModel.Libraries.CrossSection.ICrossSection>();
            title = SyneLin.ImportUI.Properties.Resources.ImportingCss;
            if (worker != null)
            {
                worker.ReportProgress((int)(3 * stepSize), title);
            }
            AddCss(axisModel, structuralModel, baseCssList);

            if (worker != null && worker.CancellationPending == cancel)
            {
                structuralModel.Commit();
                e.Cancel = true;
                return errCode;
            }

            step = 4;
            title = SyneLin.ImportUI.Properties.Resources.ImportingNodes;
            if (worker != null)
            {
                worker.ReportProgress((int)(step * stepSize), title);
            }
            // The step counter grows after each report, so each stage reports the value reached
            // before it runs.
            step = step + 1;
            AddNodes(axisModel, structuralModel);

            if (worker != null && worker.CancellationPending == cancel)
            {
                structuralModel.Commit();
                e.Cancel = true;
                return errCode;
            }

            if (!PrideZaBIMsMember && !PrideZaBIMConnection)
            {
                title = SyneLin.ImportUI.Properties.Resources.ImportingLines;
                if (worker != null)
                {
                    worker.ReportProgress((int)(step * stepSize), title);
                }
                step = step + 1;
                AddLines(axisModel, structuralModel);

                if (worker != null && worker.CancellationPending == cancel)
                {
                    structuralModel.Commit();
                    e.Cancel = true;
                    return errCode;
                }
            }
            // add members, define conns
            title = SyneLin.ImportUI.Properties.Resources.ImportingMembers;
            if (worker != null)
            {
                worker.ReportProgress((int)(step * stepSize), title);
            }
            step = step + 1;

            // List of tuple point to list members.
            IList<Tuple<int, IList<int>>> pointsOnRealMembers = new List<Tuple<int, IList<int>>>();
            IList<int> realFilMemsIds = new List<int>();
            AddMembers(axisModel, structuralModel, pointsOnRealMembers, realFilMemsIds);

            if (worker != null && worker.CancellationPending == cancel)
            {
                structuralModel.Commit();
                e.Cancel = true;
                return errCode;
            }

            title = SyneLin.ImportUI.Properties.Resources.ImportingTrusses;
            if (worker != null)
            {
                worker.ReportProgress((int)(step * stepSize), title);
            }
            step = step + 1;
            AddTrusses(axisModel, structuralModel, pointsOnRealMembers, realFilMemsIds);

            if (worker != null && worker.CancellationPending == cancel)
            {
                structuralModel.Commit();
                e.Cancel = true;
                return errCode;
            }

            if (!PrideZaBIMsMember && !PrideZaBIMConnection)
            {
                // add domainsubstructure
                title = SyneLin.ImportUI.Properties.Resources.ImportingDomains;
                if (worker != null)
                {
                    worker.ReportProgress((int)(step * stepSize), title);
                }
                step = step + 1;
                AddDomains(axisModel, structuralModel);
                // Runs right after AddDomains and only in full imports.
                AdaptRibs(axisModel, structuralModel);

                if (worker != null && worker.CancellationPending == cancel)
                {
                    structuralModel.Commit();
                    e.Cancel = true;
                    return errCode;
                }
            }
            title = SyneLin.ImportUI.Properties.Resources.ImportingSupports;
            if (worker != null)
            {
                worker.ReportProgress((int)(step * stepSize), title);
            }
            step = step + 1;

            AddNodeSupports(axisModel, structuralModel);
            AddRigidLink(axisModel, structuralModel);

            if (worker != null && worker.CancellationPending == cancel)
            {
                structuralModel.Commit();
                e.Cancel = true;
                return errCode;
            }

            title = SyneLin.ImportUI.Properties.Resources.ImportingLoadCases;
            if (worker != null)
            {
                worker.ReportProgress((int)(step * stepSize), title);
            }
            step = step + 1;
            AddLoadCases(axisModel, structuralModel);
            AddLoadCasesNEL(axisModel, structuralModel);

            // Load impulses are imported only in full imports.
            if (!PrideZaBIMsMember && !PrideZaBIMConnection)
                AddLoadImpulses(axisModel, structuralModel);


            if (PrideZaBIMConnection)
                AddConnection(axisModel, structuralModel, pointsOnRealMembers);

            if (PrideZaBIMsMember)
                AddSubStructure(axisModel, structuralModel, pointsOnRealMembers, realFilMemsIds);

            if (PrideZaBIMsMember || PrideZaBIMConnection)
            {
                // insert remaining cs to cs container
                foreach (var item in baseCssList)
                {
                    // Each collected section is added under its own Id, and only when that Id is
                    // not already in the container.
                    if (!contCss.GetElements().ContainsKey(item.Id))
                        contCss.AddWithId(item, item.Id);
                }
            }

            if (worker != null && worker.CancellationPending == cancel)
            {
                structuralModel.Commit();
                e.Cancel = true;
                return errCode;
            }

            int fooDouble = (int)(step * stepSize);
            step = step + 1;
            title = SyneLin.ImportUI.Properties.Resources.ImportingLoadCombinations;
            if (worker != null)
            {
                worker.ReportProgress(fooDouble, title);
            }
            AddCombinations(axisModel, structuralModel);

            if (worker != null && worker.CancellationPending == cancel)
            {
                structuralModel.Commit();
                e.Cancel = true;
                return errCode;
            }
            // ANALYSIS 
            fooDouble = (int)(step * stepSize);
            step = step + 1;
            title = SyneLin.ImportUI.Properties.Resources.ImportingAnalysisModel;
            if (worker != null)
            {
                worker.ReportProgress(fooDouble, title);
            }
            // The analysis model and the results are built back to back, with no cancellation
            // check between them.
            AddAnalysisModel(axisModel, structuralModel, analysisModel);
            fooDouble = (int)(step * stepSize);
            step = step + 1;
            title = SyneLin.ImportUI.Properties.Resources.ImportingResuls;
            if (worker != null)
            {
                worker.ReportProgress(fooDouble, title);
            }
            AddResults(axisModel, structuralModel, analysisModel);

            if (worker != null && worker.CancellationPending == cancel)
            {
                structuralModel.Commit();
                e.Cancel = true;
                return errCode;
            }
            // SAVING FILE
            title = SyneLin.ImportUI.Properties.Resources.SavingModels;
            if (worker != null)
            {
                worker.ReportProgress((int)(step * stepSize), title);
            }

            // The model is committed once at the end, and 0 is returned for a completed import.
            structuralModel.Commit();
            return errCode;

        }
        public void InitializeStructuralModelMaps(GALVENO.StructModel.IStructuralModel structuralModel)
        {
            // Empties the id maps for a new run. mapNodes, mapElems2D, mapFemElems2D, mapNelCases
            // and mapNelCombi are not cleared here and keep entries from earlier calls on this
            // instance.
            mapLoadCases.Clear();
            mapLoadCasesOmitted.Clear();
            mapMaterial.Clear();
            mapSegments.Clear();
            mapBetas.Clear();
            mapCss.Clear();
            mapCssOnly.Clear();
            mapArcLines.Clear();
            mapBetas.Clear();
            mapElem1D.Clear();
            // structural model properties
            contNodes = structuralModel.ContainerStorage.GetContainer<IPoint3D>();
            contLoadCases = structuralModel.ContainerStorage.GetContainer<ILoadCase>();
            contMember1Ds = structuralModel.ContainerStorage.GetContainer<IMember1D>();
            contCombis = structuralModel.ContainerStorage.GetContainer<ICombiInput>();
            contCss = structuralModel.ContainerStorage.GetContainer<ICrossSection>();
            contMember2Ds = structuralModel.ContainerStorage.GetContainer<IMember2D>();
        }
        /// <summary>
        /// Empties the line-segment, arc-segment, 1D element, 2D element and point-support
        /// containers. Everything else in the model is kept for id matching.
        /// </summary>
        public void ClearData(GALVENO.StructModel.IStructuralModel structuralModel)
        {
            var container = structuralModel.ContainerStorage.GetContainer<ILineSegment3D>();
            container.Clear();
            var container1 = structuralModel.ContainerStorage.GetContainer<IArcSegment3D>();
            container1.Clear();

            var container2 = structuralModel.ContainerStorage.GetContainer<IElement1D>();
            container2.Clear();

            var container3 = structuralModel.ContainerStorage.GetContainer<IElement2D>();
            container3.Clear();

            var container4 = structuralModel.ContainerStorage.GetContainer<IPointSupportNode>();
            container4.Clear();
        }

        /// <summary>
        /// A negative ElroLia position is already relative and only its sign is dropped; a positive
        /// one is absolute and is divided by the length. For example, length 4.0 and position 1.0
        /// give 0.25, and position -0.3 gives 0.3.
        /// </summary>
        public double GetRelPosition(double length, double avmPosition)
        {
            // Zero counts as absolute and gives 0. A positive position with length 0 divides by
            // zero and gives infinity.
            if (avmPosition < 0.0)
            {
                avmPosition *= -1;
                return avmPosition;
            }
            avmPosition /= length;
            return avmPosition;
        }
        /// <summary>
        /// Swaps the two values in place when the end lies before the start and reports that. For
        /// example, 0.8 and 0.2 become 0.2 and 0.8 and true is returned. Equal values return false.
        /// </summary>
        public unsafe bool RevertedOrder(double* relSegBeg, double* relSegEnd)
        {
            if (*relSegEnd < *relSegBeg)
            {
                double foo1 = *relSegBeg;
                double foo2 = *relSegEnd;
                *relSegBeg = foo2;
                *relSegEnd = foo1;
                return true;
            }
            return false;
        }
        public GALVENO.StructModel.Loading.LoadDirection GetDirrection(ElroLia.ESystem avmSystem)
        {
            GALVENO.StructModel.Loading.LoadDirection direction;
            // Only the local system maps to local. Every other value is treated as global.
            if (avmSystem == ElroLia.ESystem.ESystem_Local)
            {
                direction = GALVENO.StructModel.Loading.LoadDirection.LoadDirection_Local;
            }
            else
            {
                direction = GALVENO.StructModel.Loading.LoadDirection.LoadDirection_Global;
            }
            return direction;
        }

        public GALVENO.StructModel.Loading.LoadProjection GetDistributionType(ElroLia.EBeamRibDistributionType distributionType)
        {
            GALVENO.StructModel.Loading.LoadProjection loadProjection;
            // Only GlobalAxisZ gives a horizontal projection. All other distribution types are
            // inclined.
            if (distributionType == ElroLia.EBeamRibDistributionType.GlobalAxisZ)
            {
                loadProjection = GALVENO.StructModel.Loading.LoadProjection.LoadProjection_Horizontal;
            }
            else
            {
                loadProjection = GALVENO.StructModel.Loading.LoadProjection.LoadProjection_Incline;
            }
            return loadProjection;
        }
        /// <summary>
        /// True when any component differs from zero by more than 1e-6. For example, (0, 2e-7, 0)
        /// gives false and (0, 0, -0.5) gives true.
        /// </summary>
        public bool IsValue(double x, double y, double z)
        {
            if (!x.IsEqual(0.0, 1e-6))
                return true;
            if (!y.IsEqual(0.0, 1e-6))
                return true;
            if (!z.IsEqual(0.0, 1e-6))
                return true;
            return false;
        }
        /// <summary>
        /// Transforms the rotation triple and the displacement triple separately through
        /// TransformRelativeToLocal at relativePosition along elem1D. The results are written back
        /// into the same deformation object as float values, overwriting the inputs.
        /// </summary>
        public void AdaptToLocal(GALVENO.Common.Deformations deformationsVectorBeam, GALVENO.StructModel.Structure.IElement1D elem1D, double relativePosition)
        {
            IPoint3D outRotXYZ;
            IPoint3D outUsXYZ;
            GALVENO.Geometry3D.IPoint3D inRotXYZ = new Point3D(deformationsVectorBeam.Fix,
                                                          deformationsVectorBeam.Fiy,
                                                          deformationsVectorBeam.Fiz);
            Point3D inUsXYZ = new Point3D(deformationsVectorBeam.Ux,
                                          deformationsVectorBeam.Uy,
                                          deformationsVectorBeam.Uz);

            outRotXYZ = StructuralModelTools.StructuralModelOperations.TransformRelativeToLocal(inRotXYZ, elem1D, relativePosition);
            outUsXYZ = StructuralModelTools.StructuralModelOperations.TransformRelativeToLocal(inUsXYZ, elem1D, relativePosition);

            deformationsVectorBeam.Ux = (float)outUsXYZ.X;
            deformationsVectorBeam.Uy = (float)outUsXYZ.Y;
            deformationsVectorBeam.Uz = (float)outUsXYZ.Z;

            deformationsVectorBeam.Fix = (float)outRotXYZ.X;
            deformationsVectorBeam.Fiy = (float)outRotXYZ.Y;
            deformationsVectorBeam.Fiz = (float)outRotXYZ.Z;
        }

        #endregion
        // variables
        static double stressCoeff = 1000.0;
    }
}
