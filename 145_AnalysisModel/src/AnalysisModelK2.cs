/*
 * Holds a finite element analysis model whose main collections live in a root object kept in a
 * Perst storage file, and turns that model into the text input deck for the K2 solver. GetInstance
 * opens or creates the storage file and wraps its root in an AnalysisModelK2. Most properties then
 * read and write the root's fields directly, while mapping tables, analysis settings and lookup
 * caches live only in the instance and start fresh with each construction. Callers fill the
 * collections, call Commit to persist them, and call WriteExchangeFile, which builds the deck line
 * by line in GetExchangeFileStrings and writes it as plain text or through EncryptHelper.
 * ClearMaps empties the model, Clear and ClearWithoutReInstance also close and delete the storage
 * file, and Dispose closes it.
 */
using AnalysisModel.Mesh;
using GALVENO.BasicTypes;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using PrideZa.Diagnostics;
using Perst;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AnalysisModel
{
    public class AnalysisModelK2 : IAnalysisModel, IDisposable
    {
        /// <summary>
        /// Shared by every instance; storage opening, clearing, deletion and disposal all report
        /// through it.
        /// </summary>
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("analysismodel.k2");

        /// <summary>
        /// Persisted root object: every field here is saved with the storage, so any collection an
        /// outer property exposes from it survives reopening the file. Both constructors set the
        /// same state. A few maps start null and are created on first read by the matching getters
        /// of the outer class, so they stay absent from the file until something asks for them.
        /// </summary>
        internal class DataStorage : Persistent
        {
            internal string dbFileName;
            internal IList<IPoint3D> nodes;
            internal IList<IFemElement1D> femElements1D;
            internal IList<PhysicalType1DGeneral> physicalTypes1D;
            internal IList<MaterialIso> materialsIso;
            internal IList<ISinglePointConstraint> singlePointConstraint;
            /// <summary>
            /// Keyed by a constraint's UniqueId. An entry holding true keeps that constraint out of
            /// the written deck (see WriteListSpc), while an empty map means every constraint is
            /// written.
            /// </summary>
            internal IDictionary<int, bool> singlePointConstraintAbsented;
            internal IDictionary<int, IDictionary<int, ISinglePointConstraint>> mapSinglePointConstraint;
            internal IDictionary<int, IDictionary<int, IList<ISinglePointConstraint>>> mapSinglePointConstraintLine;
            internal IDictionary<int, IDictionary<int, IList<ISinglePointConstraint>>> mapSinglePointConstraintLineExist;
            internal IDictionary<int, IList<IFemElement1D>> mapStructuralElem1D;
            internal IDictionary<int, IList<IFemElement1D>> mapStructureElem1D;
            internal IList<ISolverLoadCase> loadCases;
            internal IList<IFemElement2D> femElement2D;
            internal IDictionary<int, IList<IFemElement2D>> mapStructuralElem2D;
            internal IDictionary<int, IList<int>> mapConnectorElement;
            internal IDictionary<int, (INode Left, INode Right)> mapPinElementNodes;
            internal IList<Pshell> psshells;
            internal IList<IPSolid> pSolids;            
            internal IList<ICord2R> cord2Rs;
            internal IMeshSetup meshSetupData;
            internal IList<ITendonElement> tendonElements;
            internal IList<IElementsList> elementsLists;
            internal IList<IGridList> gridLists;
            internal IList<Rbe2> rbes;
            internal IList<Rbe2> rbesWeld;
            /// <summary>
            /// Set by neither constructor nor OnLoad; GetMeshIndexes creates it on first use with
            /// this root's storage.
            /// </summary>
            internal MeshIndexes meshIndexes;

            internal IList<ISpring> springs;
            internal IDictionary<int, Node> mapPointOnLine;
            internal IList<IRbe3> rbes3;
            internal IList<IMpc> mpcs;
            internal IList<IMaterialNonlinearity> materialsNel;
            internal IList<IMaterialNonlinearity> materialsNelWelds;
            internal IList<IMaterialNonlinearityConcrete> materialsNelConcrete;
            internal IList<IMaterialNonlinearityConcreteMatS7> materialsNelConcreteMatS7;
            internal IList<IMaterialNonlinearityConcreteSLS> materialsNelConcreteSLS;
            internal IList<IMaterialNonlinearityConcreteMatS8> materialsNelConcreteMatS8;
            internal IList<IMaterial30> materials30;
            internal IList<IMaterialAnisotropic> materialsAnisotropic;            
            internal IList<IFemElement1D> cbushs;
            internal IList<IPBush20> pbushs20;
            internal IList<IPBush21> pbushs21;
            internal IList<IPBush> pbushs;
            internal IDictionary<int, IList<IPoint3D>> mapWeldPoints;
            internal IDictionary<int, IList<IFemElement2D>> mapWeldElements;
            internal IList<Tuple<int, int>> mapContactPairs;
            /// <summary>
            /// Left null by both constructors and by OnLoad; the deck writer reads the nlparm6s
            /// list instead of this single object.
            /// </summary>
            [Obsolete]
            internal INlparm6 nlparm6;
            /// <summary>
            /// Left null by both constructors and by OnLoad; the deck writer reads the lStepss list
            /// instead.
            /// </summary>
            [Obsolete]
            internal ILSteps lSteps;
            internal ITsTepn5 tsTepn5;
            internal ITempD tempD;
            internal IList<IContactElement> contactElements;
            internal IDictionary<int, int> mapSpringLcs;
            internal IList<ICGap> cgaps;
            internal IList<IPGap> pgaps;
            internal IDictionary<int, IPoint3D> mapBeamReferenceNode;
            internal IDictionary<int, IDictionary<int, Node>> mapReferencePoints;
            internal IDictionary<int, IList<ISinglePointConstraint>> installedSpcs;
            internal IList<IMaterialDiagram> materialDiagrams;
            internal IList< IMaterialTemperatureDependentDiagram > materialTemperatureDependentDiagrams;
            internal IList<IMaterialHeatTransferIsotropic> materialsHeatTransferIsotropic;
            internal IList<IMaterialThermalTemperatureDependence> materialsThermalTemperatureDependence;
            internal bool principleAxisActive;
            internal IList<IMaterialIsoTemperatureDependence> materialsIsoTemperatureDependence;
            internal IDictionary<int, IList<int>> mapShearSprings;
            internal IDictionary<int, IList<int>> mapSupportSprings;
            internal IList<IConcreteReinforcementBondElement> concreteReinforcementBondElements;
            internal IList<IConcreteReinforcementBushElement> concreteReinforcementBushElements;
            internal IList<IConcreteReinforcementBond> concreteReinforcementBonds;
            /// <summary>
            /// This map and the six after it start null and are created lazily by the outer
            /// getters. For that reason ClearMaps tests mapCrodCbondElement for null before
            /// clearing it.
            /// </summary>
            internal IDictionary<int, int> mapCrodCbondElement;
            internal IDictionary<int, int> mapCheckedCrod;
            internal IDictionary<int, int> mapSpcToNodes;
            internal IDictionary<int, IList<int>> mapSubsoil;
            internal IDictionary<int, int> mapCrtBlock;
            internal IDictionary<int, IFemElement2D> mapCrodToElement2D;
            internal IDictionary<int, IList<int>> mapElement2DToCrod;
            internal IList<INlparm6> nlparm6s;
            internal IList<ILSteps> lStepss;
            internal ITopos topos;
            internal IToposNl toposNl;
            internal IOptimizationParam optimizationParam;
            internal IList<IReinforcementOptimizationGroup> reinforcementOptimizationGroups;
            internal IList<IOptimizationConstraint> optimizationConstraints;
            internal IList<Csdefc> csdefcs;
            internal IList<EpsNulaSh> epsNulaShs;


            /// <summary>
            /// Keyed by the runtime type name of the excluded items (for example "Node") and
            /// holding their ids. It stays null until AddExcludElements first runs; WriteList skips
            /// the ids it finds here.
            /// </summary>
            internal IDictionary<string, IList<int>> excludeElements;

            /// <summary>
            /// Both net reinforcement maps start null, are not refilled by OnLoad, and are created
            /// by the outer getters on first read.
            /// </summary>
            internal IDictionary<int, INetReinforcement> mapNetReinforcementX;
            internal IDictionary<int, INetReinforcement> mapNetReinforcementY;
            internal IList<CBcond> cbconds;

            internal IList<IFemElement2DPoly> femElement2DPoly; //surface

            internal IDictionary<int, IList<IFemElement2DPoly>> mapStructuralElem2DPoly;
            internal IList<IVertex> vertices;
            /// <summary>
            /// Created by the constructors but not restored by OnLoad, so a root read from a file
            /// may hold null here; ClearMaps clears it with a null-conditional call.
            /// </summary>
            [Obsolete]
            internal IDictionary<int, IList<IFemElement2D>> mapTriasToElem2DPoly;

            internal IList<IFemElement3D> femElement3D; // volume

            internal IDictionary<int, IList<IFemElement3D>> mapStructuralElem3D; // volume

            /// <summary>
            /// Two-level map from an int key to an int key to a list of 2D elements; ClearMaps
            /// leaves it and mapSurfaceElem2Dto3D untouched.
            /// </summary>
            internal IDictionary<int, IDictionary<int, IList<IFemElement2D>>> mapSurfaceElem2D;
            internal IDictionary<int, int> mapSurfaceElem2Dto3D;

            /// <summary>
            /// Builds an empty root for the in-memory model. Every list, dictionary and settings
            /// object except the lazily created maps starts empty, so callers can add to them
            /// without null checks.
            /// </summary>
            internal DataStorage()
            {
                ideaLogger.LogDebug("DataStorage() ctor.");
                meshSetupData = new MeshSetup();
                nodes = new List<IPoint3D>();
                femElements1D = new List<IFemElement1D>();
                physicalTypes1D = new List<PhysicalType1DGeneral>();
                materialsIso = new List<MaterialIso>();
                singlePointConstraint = new List<ISinglePointConstraint>();
                singlePointConstraintAbsented = new Dictionary<int, bool>();
                mapSinglePointConstraint = new Dictionary<int, IDictionary<int, ISinglePointConstraint>>();
                mapSinglePointConstraintLine = new Dictionary<int, IDictionary<int, IList<ISinglePointConstraint>>>();
                mapSinglePointConstraintLineExist = new Dictionary<int, IDictionary<int, IList<ISinglePointConstraint>>>();

                mapStructuralElem1D = new Dictionary<int, IList<IFemElement1D>>();
                mapStructureElem1D = new Dictionary<int, IList<IFemElement1D>>();

                loadCases = new List<ISolverLoadCase>();
                femElement2D = new List<IFemElement2D>();
                mapStructuralElem2D = new Dictionary<int, IList<IFemElement2D>>();

                mapConnectorElement = new Dictionary<int, IList<int>>();
                mapPinElementNodes = new Dictionary<int, (INode, INode)>();
                psshells = new List<Pshell>();
                pSolids = new List<IPSolid>();
                cord2Rs = new List<ICord2R>();

                tendonElements = new List<ITendonElement>();
                elementsLists = new List<IElementsList>();
                gridLists = new List<IGridList>();
                rbes = new List<Rbe2>();
                rbesWeld = new List<Rbe2>();
                rbes3 = new List<IRbe3>();
                springs = new List<ISpring>();
                mapPointOnLine = new Dictionary<int, Node>();
                mpcs = new List<IMpc>();

                materialsNel = new List<IMaterialNonlinearity>();
                materialsNelWelds = new List<IMaterialNonlinearity>();
                materialsNelConcrete = new List<IMaterialNonlinearityConcrete>();
                materialsNelConcreteMatS7 = new List<IMaterialNonlinearityConcreteMatS7>();
                materialsNelConcreteSLS = new List<IMaterialNonlinearityConcreteSLS>();
                materialsNelConcreteMatS8 = new List<IMaterialNonlinearityConcreteMatS8>();
                materials30 = new List<IMaterial30>();
                materialsAnisotropic = new List<IMaterialAnisotropic>();
                cbushs = new List<IFemElement1D>();
                pbushs20 = new List<IPBush20>();
                pbushs21 = new List<IPBush21>();
                pbushs = new List<IPBush>();
                mapWeldPoints = new Dictionary<int, IList<IPoint3D>>();
                mapWeldElements = new Dictionary<int, IList<IFemElement2D>>();
                mapContactPairs = new List<Tuple<int, int>>();
                tsTepn5 = new TsTepn5();
                tempD = new TempD();
                contactElements = new List<IContactElement>();

                mapSpringLcs = new Dictionary<int, int>();
                cgaps = new List<ICGap>();
                pgaps = new List<IPGap>();
                mapBeamReferenceNode = new Dictionary<int, IPoint3D>();
                mapReferencePoints = new Dictionary<int, IDictionary<int, Node>>();

                installedSpcs = new Dictionary<int, IList<ISinglePointConstraint>>();
                materialDiagrams = new List<IMaterialDiagram>();
                materialTemperatureDependentDiagrams = new List<IMaterialTemperatureDependentDiagram>();
                materialsHeatTransferIsotropic = new List<IMaterialHeatTransferIsotropic>();
                materialsThermalTemperatureDependence = new List<IMaterialThermalTemperatureDependence>();
                materialsIsoTemperatureDependence = new List<IMaterialIsoTemperatureDependence>();
                principleAxisActive = false;
                concreteReinforcementBondElements = new List<IConcreteReinforcementBondElement>();         
                concreteReinforcementBushElements = new List<IConcreteReinforcementBushElement>();
                concreteReinforcementBonds = new List<IConcreteReinforcementBond>();
                mapCrodCbondElement = null;
                mapCheckedCrod = null;
                mapSpcToNodes = null;
                mapSubsoil = null;
                mapCrtBlock = null;
                mapCrodToElement2D = null;
                mapElement2DToCrod = null;
                nlparm6s = new List<INlparm6>();
                lStepss = new List<ILSteps>();
                topos = new Topos();
                toposNl = new ToposNl();
                optimizationParam = new OptimizationParam();
                mapShearSprings = new Dictionary<int, IList<int>>();
                mapSupportSprings = new Dictionary<int, IList<int>>();
                reinforcementOptimizationGroups = new List<IReinforcementOptimizationGroup>();
                optimizationConstraints = new List<IOptimizationConstraint>();
                
                csdefcs = new List<Csdefc>();
                epsNulaShs = new List<EpsNulaSh>();

                cbconds = new List<CBcond>();

                excludeElements = null;

                mapNetReinforcementX = null;
                mapNetReinforcementY = null;

                // Surface
                femElement2DPoly = new List<IFemElement2DPoly>();

                mapStructuralElem2DPoly = new Dictionary<int, IList<IFemElement2DPoly>>();
                vertices = new List<IVertex>();
                mapTriasToElem2DPoly = new Dictionary<int, IList<IFemElement2D>>();

                // volume
                femElement3D = new List<IFemElement3D>();
                mapStructuralElem3D = new Dictionary<int, IList<IFemElement3D>>();

                // surface references
                mapSurfaceElem2D = new Dictionary<int, IDictionary<int, IList<IFemElement2D>>>();
                mapSurfaceElem2Dto3D = new Dictionary<int, int>();
            }

            /// <summary>
            /// Builds the empty root that GetInstance and ReInstanceStorage install as the storage
            /// root; the body sets the same state as the parameterless constructor.
            /// </summary>
            internal DataStorage(Storage db)
            {
                ideaLogger.LogDebug("DataStorage(Storage) ctor.");
                meshSetupData = new MeshSetup();
                nodes = new List<IPoint3D>();
                femElements1D = new List<IFemElement1D>();
                physicalTypes1D = new List<PhysicalType1DGeneral>();
                materialsIso = new List<MaterialIso>();
                singlePointConstraint = new List<ISinglePointConstraint>();
                singlePointConstraintAbsented = new Dictionary<int, bool>();
                mapSinglePointConstraint = new Dictionary<int, IDictionary<int, ISinglePointConstraint>>();
                mapSinglePointConstraintLine = new Dictionary<int, IDictionary<int, IList<ISinglePointConstraint>>>();
                mapSinglePointConstraintLineExist = new Dictionary<int, IDictionary<int, IList<ISinglePointConstraint>>>();

                mapStructuralElem1D = new Dictionary<int, IList<IFemElement1D>>();
                mapStructureElem1D = new Dictionary<int, IList<IFemElement1D>>();

                loadCases = new List<ISolverLoadCase>();
                femElement2D = new List<IFemElement2D>();
                mapStructuralElem2D = new Dictionary<int, IList<IFemElement2D>>();

                mapConnectorElement = new Dictionary<int, IList<int>>();
                mapPinElementNodes = new Dictionary<int, (INode, INode)>();
                psshells = new List<Pshell>();
                pSolids = new List<IPSolid>();
                cord2Rs = new List<ICord2R>();

                tendonElements = new List<ITendonElement>();
                elementsLists = new List<IElementsList>();
                gridLists = new List<IGridList>();
                rbes = new List<Rbe2>();
                rbesWeld = new List<Rbe2>();
                rbes3 = new List<IRbe3>();
                springs = new List<ISpring>();
                mapPointOnLine = new Dictionary<int, Node>();
                mpcs = new List<IMpc>();

                materialsNel = new List<IMaterialNonlinearity>();
                materialsNelWelds = new List<IMaterialNonlinearity>();
                materialsNelConcrete = new List<IMaterialNonlinearityConcrete>();
                materialsNelConcreteMatS7 = new List<IMaterialNonlinearityConcreteMatS7>();
                materialsNelConcreteSLS = new List<IMaterialNonlinearityConcreteSLS>();
                materialsNelConcreteMatS8 = new List<IMaterialNonlinearityConcreteMatS8>();
                materials30 = new List<IMaterial30>();
                materialsAnisotropic = new List<IMaterialAnisotropic>();
                cbushs = new List<IFemElement1D>();
                pbushs20 = new List<IPBush20>();
                pbushs21 = new List<IPBush21>();
                pbushs = new List<IPBush>();
                mapWeldPoints = new Dictionary<int, IList<IPoint3D>>();
                mapWeldElements = new Dictionary<int, IList<IFemElement2D>>();
                mapContactPairs = new List<Tuple<int, int>>();
                tsTepn5 = new TsTepn5();
                tempD = new TempD();
                contactElements = new List<IContactElement>();

                mapSpringLcs = new Dictionary<int, int>();
                cgaps = new List<ICGap>();
                pgaps = new List<IPGap>();
                mapBeamReferenceNode = new Dictionary<int, IPoint3D>();
                mapReferencePoints = new Dictionary<int, IDictionary<int, Node>>();

                installedSpcs = new Dictionary<int, IList<ISinglePointConstraint>>();
                materialDiagrams = new List<IMaterialDiagram>();
                materialTemperatureDependentDiagrams = new List<IMaterialTemperatureDependentDiagram>();
                materialsHeatTransferIsotropic = new List<IMaterialHeatTransferIsotropic>();
                materialsThermalTemperatureDependence = new List<IMaterialThermalTemperatureDependence>();
                materialsIsoTemperatureDependence = new List<IMaterialIsoTemperatureDependence>();
                principleAxisActive = false;
                concreteReinforcementBondElements = new List<IConcreteReinforcementBondElement>();
                concreteReinforcementBushElements = new List<IConcreteReinforcementBushElement>();
                concreteReinforcementBonds = new List<IConcreteReinforcementBond>();
                mapCrodCbondElement = null;
                mapCheckedCrod = null;
                mapSpcToNodes = null;
                mapSubsoil = null;
                mapCrtBlock = null;
                mapCrodToElement2D = null;
                mapElement2DToCrod = null;
                nlparm6s = new List<INlparm6>();
                lStepss = new List<ILSteps>();
                topos = new Topos();
                toposNl = new ToposNl();
                optimizationParam = new OptimizationParam();
                mapShearSprings = new Dictionary<int, IList<int>>();
                mapSupportSprings = new Dictionary<int, IList<int>>();
                reinforcementOptimizationGroups = new List<IReinforcementOptimizationGroup>();
                optimizationConstraints = new List<IOptimizationConstraint>();
                csdefcs = new List<Csdefc>();
                epsNulaShs = new List<EpsNulaSh>();

                cbconds = new List<CBcond>();

                excludeElements = null;

                mapNetReinforcementX = null;
                mapNetReinforcementY = null;

                // Surface
                femElement2DPoly = new List<IFemElement2DPoly>();

                mapStructuralElem2DPoly = new Dictionary<int, IList<IFemElement2DPoly>>();
                vertices = new List<IVertex>();
                mapTriasToElem2DPoly = new Dictionary<int, IList<IFemElement2D>>();

                // volume
                femElement3D = new List<IFemElement3D>();
                mapStructuralElem3D = new Dictionary<int, IList<IFemElement3D>>();

                // surface references
                mapSurfaceElem2D = new Dictionary<int, IDictionary<int, IList<IFemElement2D>>>();
                mapSurfaceElem2Dto3D = new Dictionary<int, int>();

            }


            /// <summary>
            /// Runs when the root is read back from the file. Any collection or settings object
            /// that comes back null is replaced with an empty one, so the outer properties return
            /// usable objects. Fields not named here (the lazily created maps, excludeElements,
            /// meshIndexes, mapTriasToElem2DPoly and the two obsolete single parameter objects) can
            /// still be null afterwards.
            /// </summary>
            public override void OnLoad()
            {
                ideaLogger.LogDebug("OnLoad start.");
                base.OnLoad();
                if (meshSetupData == null)
                {
                    meshSetupData = new MeshSetup();
                }
                if (nodes == null)
                {
                    nodes = new List<IPoint3D>();
                }
                if (femElements1D == null)
                {
                    femElements1D = new List<IFemElement1D>();
                }
                if (physicalTypes1D == null)
                {
                    physicalTypes1D = new List<PhysicalType1DGeneral>();
                }
                if (materialsIso == null)
                {
                    materialsIso = new List<MaterialIso>();
                }
                if (singlePointConstraint == null)
                {
                    singlePointConstraint = new List<ISinglePointConstraint>();
                }
                if (singlePointConstraintAbsented == null)
                {
                    singlePointConstraintAbsented = new Dictionary<int, bool>();
                }
                if (mapSinglePointConstraint == null)
                {
                    mapSinglePointConstraint = new Dictionary<int, IDictionary<int, ISinglePointConstraint>>();
                }
                if (mapSinglePointConstraintLine == null)
                {
                    mapSinglePointConstraintLine =
                        new Dictionary<int, IDictionary<int, IList<ISinglePointConstraint>>>();
                }
                if (mapSinglePointConstraintLineExist == null)
                {
                    mapSinglePointConstraintLineExist =
                        new Dictionary<int, IDictionary<int, IList<ISinglePointConstraint>>>();
                }
                if (mapStructuralElem1D == null)
                {
                    mapStructuralElem1D = new Dictionary<int, IList<IFemElement1D>>();
                }
                if (mapStructureElem1D == null)
                {
                    mapStructureElem1D = new Dictionary<int, IList<IFemElement1D>>();
                }
                if (loadCases == null)
                {
                    loadCases = new List<ISolverLoadCase>();
                }
                if (femElement2D == null)
                {
                    femElement2D = new List<IFemElement2D>();
                }
                if (mapStructuralElem2D == null)
                {
                    mapStructuralElem2D = new Dictionary<int, IList<IFemElement2D>>();
                }
                if (mapConnectorElement == null)
                {
                    mapConnectorElement = new Dictionary<int, IList<int>>();
                }
                if (mapPinElementNodes == null)
                {
                    mapPinElementNodes = new Dictionary<int, (INode, INode)>();
                }
                if (psshells == null)
                {
                    psshells = new List<Pshell>();
                }
                if (pSolids == null)
                {
                    pSolids = new List<IPSolid>();
                }
                if (cord2Rs == null)
                {
                    cord2Rs = new List<ICord2R>();
                }
                if (tendonElements == null)
                {
                    tendonElements = new List<ITendonElement>();
                }
                if (elementsLists == null)
                {
                    elementsLists = new List<IElementsList>();
                }
                if (gridLists == null)
                {
                    gridLists = new List<IGridList>();
                }
                if (rbes == null)
                    rbes = new List<Rbe2>();
                if (rbesWeld == null)
                    rbesWeld = new List<Rbe2>();
                if (rbes3 == null)
                    rbes3 = new List<IRbe3>();
                if (springs == null)
                {
                    springs = new List<ISpring>();
                }
                if (mapPointOnLine == null)
                {
                    mapPointOnLine = new Dictionary<int, Node>();
                }
                if (mpcs == null)
                {
                    mpcs = new List<IMpc>();
                }
                if (materialsNel == null)
                {
                    materialsNel = new List<IMaterialNonlinearity>();
                }
                if (materialsNelWelds == null)
                {
                    materialsNelWelds = new List<IMaterialNonlinearity>();
                }
                if (materialsNelConcrete == null)
                {
                    materialsNelConcrete = new List<IMaterialNonlinearityConcrete>();
                }
                if (materialsNelConcreteMatS7 == null)
                {
                    materialsNelConcreteMatS7 = new List<IMaterialNonlinearityConcreteMatS7>();
                }
                if (materialsNelConcreteSLS == null)
                {
                    materialsNelConcreteSLS = new List<IMaterialNonlinearityConcreteSLS>();
                }
                if (materialsNelConcreteMatS8 == null)
                {
                    materialsNelConcreteMatS8 = new List<IMaterialNonlinearityConcreteMatS8>();
                }
                if (materials30 == null)
                {
                    materials30 = new List<IMaterial30>();
                }
                if (materialsAnisotropic == null)
                {
                    materialsAnisotropic = new List<IMaterialAnisotropic>();
                }
                if (cbushs == null)
                {
                    cbushs = new List<IFemElement1D>();
                }
                if (pbushs20 == null)
                {
                    pbushs20 = new List<IPBush20>();
                }
                if (pbushs21 == null)
                {
                    pbushs21 = new List<IPBush21>();
                }
                if (pbushs == null)
                {
                    pbushs = new List<IPBush>();
                }
                if (mapWeldPoints == null)
                {
                    mapWeldPoints = new Dictionary<int, IList<IPoint3D>>();
                }
                if (mapWeldElements == null)
                {
                    mapWeldElements = new Dictionary<int, IList<IFemElement2D>>();
                }
                if (mapContactPairs == null)
                {
                    mapContactPairs = new List<Tuple<int, int>>();
                }
                if (tsTepn5 == null)
                {
                    tsTepn5 = new TsTepn5();
                }
                if (tempD == null)
                {
                    tempD = new TempD();
                }
                if (contactElements == null)
                {
                    contactElements = new List<IContactElement>();
                }
                if (mapSpringLcs == null)
                {
                    mapSpringLcs = new Dictionary<int, int>();
                }
                if (cgaps == null)
                {
                    cgaps = new List<ICGap>();
                }
                if (pgaps == null)
                {
                    pgaps = new List<IPGap>();
                }
                if (mapBeamReferenceNode == null)
                {
                    mapBeamReferenceNode = new Dictionary<int, IPoint3D>();
                }
                if (mapReferencePoints == null)
                {
                    mapReferencePoints = new Dictionary<int, IDictionary<int, Node>>();
                }
                if (installedSpcs == null)
                {
                    installedSpcs = new Dictionary<int, IList<ISinglePointConstraint>>();
                }
                if (materialDiagrams == null)
                {
                    materialDiagrams = new List<IMaterialDiagram>();
                }
                if (materialTemperatureDependentDiagrams == null)
                {
                    materialTemperatureDependentDiagrams = new List<IMaterialTemperatureDependentDiagram>();
                }
                if (materialsHeatTransferIsotropic == null)
                {
                    materialsHeatTransferIsotropic = new List<IMaterialHeatTransferIsotropic>();
                }
                if (materialsThermalTemperatureDependence == null)
                {
                    materialsThermalTemperatureDependence = new List<IMaterialThermalTemperatureDependence>();
                }
                if (materialsIsoTemperatureDependence == null)
                {
                    materialsIsoTemperatureDependence = new List<IMaterialIsoTemperatureDependence>();
                }
                if (concreteReinforcementBondElements == null)
                {
                    concreteReinforcementBondElements = new List<IConcreteReinforcementBondElement>();
                }
                if (concreteReinforcementBushElements == null)
                {
                    concreteReinforcementBushElements = new List<IConcreteReinforcementBushElement>();
                }
                if (concreteReinforcementBonds == null)
                {
                    concreteReinforcementBonds = new List<IConcreteReinforcementBond>();
                }
                if (nlparm6s == null)
                {
                    nlparm6s = new List<INlparm6>();
                }
                if (lStepss == null)
                {
                    lStepss = new List<ILSteps>();
                }
                if (topos == null)
                {
                    topos = new Topos();
                }
                if (toposNl == null)
                {
                    toposNl = new ToposNl();
                }
                if (optimizationParam == null)
                {
                    optimizationParam = new OptimizationParam();
                }
                if (mapShearSprings == null)
                {
                    mapShearSprings = new Dictionary<int, IList<int>>();
                }
                if (mapSupportSprings == null)
                {
                    mapSupportSprings = new Dictionary<int, IList<int>>();
                }
                if (reinforcementOptimizationGroups == null)
                {
                    reinforcementOptimizationGroups = new List<IReinforcementOptimizationGroup>();
                }
                if (optimizationConstraints == null)
                {
                    optimizationConstraints = new List<IOptimizationConstraint>();
                }
                if (csdefcs == null)
                {
                    csdefcs = new List<Csdefc>();
                }
                if (epsNulaShs == null)
                {
                    epsNulaShs = new List<EpsNulaSh>();
                }
                // Surface
                if (femElement2DPoly == null)
                {
                    femElement2DPoly = new List<IFemElement2DPoly>();
                }

                if (mapStructuralElem2DPoly == null)
                {
                    mapStructuralElem2DPoly = new Dictionary<int, IList<IFemElement2DPoly>>();
                }
                if (vertices == null)
                {
                    vertices = new List<IVertex>();
                }
                if (cbconds == null)
                {
                    cbconds = new List<CBcond>();
                }

                if (femElement3D == null)
                {
                    femElement3D = new List<IFemElement3D>();
                }
                if (mapStructuralElem3D == null)
                {
                    mapStructuralElem3D = new Dictionary<int, IList<IFemElement3D>>();
                }

                if (mapSurfaceElem2D == null)
                {
                    mapSurfaceElem2D = new Dictionary<int, IDictionary<int, IList<IFemElement2D>>>();
                }
                if (mapSurfaceElem2Dto3D == null)
                {
                    mapSurfaceElem2Dto3D = new Dictionary<int, int>();
                }

                ideaLogger.LogDebug("OnLoad end.");
            }//OnLoad
        }

        /// <summary>
        /// Class loader that GetInstance gives to the storage before Open. It answers only the
        /// nested HashSet type name ending in Slot, resolving the same name ending in Entry.
        /// Type.GetType with throwOnError false returns null when that type is not found, and any
        /// other name also gets null.
        /// </summary>
        internal class MyLoader6 : ClassLoader
        {
            public Type LoadClass(string name)
            {
                if (name.Equals("System.Collections.Generic.HashSet`1+Slot"))
                {
                    return Type.GetType(name.Replace("Slot", "Entry"), false, false);
                }
                return null;
            }
        }

        /// <summary>
        /// Does the reverse mapping: the HashSet name ending in Entry becomes the one ending in
        /// Slot. If Type.GetType cannot find it, every module of every loaded assembly is searched
        /// and the first match is returned. The inner break only leaves the module loop, so the
        /// second check is needed to leave the assembly loop. Names other than the Entry one give
        /// null.
        /// </summary>
        internal class MyLoader48 : ClassLoader
        {
            public Type LoadClass(string name)
            {
                if (name.Equals("System.Collections.Generic.HashSet`1+Entry"))
                {
                    string slotName = name.Replace("Entry", "Slot");
                    Type type = Type.GetType(slotName, false, false);
                    if (type != null)
                    {
                        return type;
                    }
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        foreach (var module in assembly.GetModules())
                        {
                            type = module.GetType(slotName);
                            if (type != null)
                            {
                                break;
                            }
                        }
                        if (type != null)
                        {
                            break;
                        }
                    }
                    return type;
                }
                return null;
            }
        }

        /// <summary>
        /// The root that every persisted property goes through; it becomes null only in Dispose,
        /// which IsDataStorageValid reports.
        /// </summary>
        private DataStorage dataStorage = null;

        /// <summary>
        /// Creates the model with an in-memory dataStorage.
        /// </summary>
        public AnalysisModelK2()
        {
            ideaLogger.LogDebug("AnalysisModelK2() ctor.");
            // This root is not assigned to any storage here. The file-related steps in Commit,
            // ReInstanceStorage and DeleteDataStorage each check the root's Storage before
            // touching a file.
            dataStorage = new DataStorage();
            fileNameNoExt = "SolverFile";
            fileExtension = ".nas";
            // The maps and settings from here on are instance fields, not part of the root. They
            // are empty or at their starting values after every construction, including when an
            // existing file is reopened.
            mapLineNodes = new Dictionary<ISegment3D, IList<IPoint3D>>();
            mapLineNodes1D = new Dictionary<ISegment3D, IList<IPoint3D>>();

            mapPinElementNodes = new Dictionary<int, (INode Left, INode Right)>();

            mapMaterials = new Dictionary<IMaterial, int>();
            mapMaterials40 = new Dictionary<IMaterial, int>();
            mapMaterialsAdp = new Dictionary<IMaterial, int>();

            mapedNodes = new Dictionary<int, IPoint3D>();
            mappedRegions = new Dictionary<int, IRegion3D>();

            // The starting values keep the deck header minimal: Static makes WriteAnalysisType
            // emit no solution line, autoSpc true makes WriteAutoSpc emit nothing, and
            // NoAdditionalResult makes WriteExportResultType emit nothing.
            analysisType = SolverAnalysisType.Static;
            femsElement1DAbsented = new Dictionary<int, bool>();
            rbes2Absented = new Dictionary<int, bool>();
            eigbs = new List<Eigb>();
            mapMaterialDiagrams = new Dictionary<IMaterial, int>();
            nlnGeom = false;
            autoSpc = true;
            exportResultType = SolverExportResultType.NoAdditionalResult;
            mapElement1DTensionStiffeningParameters = new Dictionary<int, int>();
            mapTensionStiffeningParametersData = new Dictionary<int, TensionStiffeningParameters>();
            mapEmbedmentZones = new Dictionary<int, IList<IEmbedmentZone>>();

            OptimizationShearZones = new List<IShearZone>();
            OptimizationReinforcement = new List<IOptimizedReinforcement>();

            // Starts at zero and is only stored here, through the Base2DElementSize property.
            base2DElementSize = 0;

            mapSubCaseNames = new Dictionary<int, string>();

            eigbIgnoreList = new ElementsList();
        }

        /// <summary>
        /// ctor for input DataStorage
        /// </summary>
        /// <param name="dataStorage"></param>
        private AnalysisModelK2(DataStorage dataStorage)
        {
            // Called only by GetInstance, with a root taken from an opened storage. The transient
            // state below is set exactly as in the public constructor, so nothing from an earlier
            // session's instance fields carries over.
            ideaLogger.LogDebug("AnalysisModelK2(DataStorage) ctor, dbFileName = {DbFileName}", dataStorage.dbFileName);
            this.dataStorage = dataStorage;
            fileNameNoExt = "SolverFile";
            fileExtension = ".nas";
            mapLineNodes = new Dictionary<ISegment3D, IList<IPoint3D>>();
            mapLineNodes1D = new Dictionary<ISegment3D, IList<IPoint3D>>();

            mapPinElementNodes = new Dictionary<int, (INode Left, INode Right)>();

            mapMaterials = new Dictionary<IMaterial, int>();
            mapMaterials40 = new Dictionary<IMaterial, int>();
            mapMaterialsAdp = new Dictionary<IMaterial, int>();

            mapedNodes = new Dictionary<int, IPoint3D>();
            mappedRegions = new Dictionary<int, IRegion3D>();

            analysisType = SolverAnalysisType.Static;
            femsElement1DAbsented = new Dictionary<int, bool>();
            rbes2Absented = new Dictionary<int, bool>();
            eigbs = new List<Eigb>();
            mapMaterialDiagrams = new Dictionary<IMaterial, int>();
            nlnGeom = false;
            autoSpc = true;
            exportResultType = SolverExportResultType.NoAdditionalResult;
            mapElement1DTensionStiffeningParameters = new Dictionary<int, int>();
            mapTensionStiffeningParametersData = new Dictionary<int, TensionStiffeningParameters>();
            mapEmbedmentZones = new Dictionary<int, IList<IEmbedmentZone>>();

            OptimizationShearZones = new List<IShearZone>();
            OptimizationReinforcement = new List<IOptimizedReinforcement>();

            base2DElementSize = 0;
            mapSubCaseNames = new Dictionary<int, string>();
            eigbIgnoreList = new ElementsList();
        }

        private string fileNameNoExt;

        private string fileExtension;

        /// <summary>
        /// Default database file name used when GetInstance gets none; the file sits inside the
        /// working directory.
        /// </summary>
        private const string FileNameAm = "AnalysisModelK2.dbs";

        /// <summary>
        /// Uses a page count of 32, which the full overload turns into a 32-mebibyte page pool, and
        /// the default file name.
        /// </summary>
        public static AnalysisModelK2 GetInstance(string workingDirectory)
        {
            ideaLogger.LogDebug("GetInstance(workingDirectory = '" + workingDirectory + "').");
            return GetInstance(workingDirectory, 32, FileNameAm);
        }

        public static AnalysisModelK2 GetInstance(string workingDirectory, string fileName)
        {
            ideaLogger.LogDebug($"GetInstance(workingDirectory = '{workingDirectory}', fileName = '{fileName}').");
            return GetInstance(workingDirectory, 32, fileName);
        }

        public static AnalysisModelK2 GetInstance(string workingDirectory, int pageNum)
        {
            ideaLogger.LogDebug($"GetInstance(workingDirectory = '{workingDirectory}', paneNum = {pageNum}).");
            return GetInstance(workingDirectory, pageNum, FileNameAm);
        }

        /// <summary>
        /// Opens the storage file, or creates it, and returns a model over its root. If the file
        /// cannot be opened, a purely in-memory model is returned instead of an exception being
        /// thrown.
        /// </summary>
        public static AnalysisModelK2 GetInstance(string workingDirectory, int pageNum, string fileNameAm)
        {
            ideaLogger.LogDebug($"GetInstance(workingDirectory = '{workingDirectory}', paneNum = {pageNum}, fileNameAm = '{fileNameAm}').");

            Perst.Storage db;
            // pageNum counts mebibytes: 32 gives 32 * 1024 * 1024 = 33,554,432 bytes for the page
            // pool passed to Open.
            long pagePoolSize = pageNum * 1024 * 1024;

            db = StorageFactory.Instance.CreateStorage();
            db.SetProperty("perst.file.noflush", true);

            // An empty working directory skips directory creation, and the combined path is then
            // just the file name. workingDirectory must not be null, because Path.Combine below
            // rejects null.
            if (!string.IsNullOrEmpty(workingDirectory))
            {
                if (!System.IO.Directory.Exists(workingDirectory))
                {
                    ideaLogger.LogDebug("Creating working directory '" + workingDirectory + "'.");
                    System.IO.Directory.CreateDirectory(workingDirectory);
                }
                else
                {
                    ideaLogger.LogDebug("Working directory '" + workingDirectory + "' already exists.");
                }
            }

            string dbFileName = Path.Combine(workingDirectory, fileNameAm);
            ideaLogger.LogDebug("Openning database '" + dbFileName + "'...");
            // The loader has to be in place before Open, since type names are resolved while the
            // stored root is read.
            db.Loader = new MyLoader6();
            try
            {
                db.Open(dbFileName, pagePoolSize);
            }
            catch (Exception ex)
            {
                // A failed Open is only logged; the branches below decide between an in-memory
                // model and a fresh root.
                ideaLogger.LogInformation("Opening analysis model failed, creating a new one.", ex);
                if (!db.IsOpened())
                {
                    // The storage never opened, so an empty in-memory model is returned, and whatever
                    // the file held is not reachable through this instance.
                    return new AnalysisModelK2() { Directory = workingDirectory };
                }
                // The storage opened but something after that failed. The stored root is dropped
                // here and replaced below by a fresh empty DataStorage, so the old root is no
                // longer reached through this storage.
                db.Root = null;
            }

            // A new file or one without a root gets a fresh DataStorage as its root; a file that
            // already has a root keeps it.
            if (db.Root == null)
            {
                ideaLogger.LogDebug("Creating new DataStorage for '" + dbFileName + "'...");
                db.Root = new DataStorage(db);
            }
            DataStorage dataStorage = (DataStorage)db.Root;
            // dbFileName is set on every open, so it names the file this root was last opened
            // from; DeleteDataStorage and ReInstanceStorage rely on it.
            dataStorage.dbFileName = dbFileName;
            return new AnalysisModelK2(dataStorage) { Directory = workingDirectory };
        }

        /// <summary>
        /// Base path for the deck and every solver file. With Directory "work" and the default name
        /// it is work/SolverFile, using the platform separator; WriteExchangeFile adds .nas or
        /// .nasc, and DeleteSolverFile adds each result extension.
        /// </summary>
        public string NameSolverInputFileNoExt
        {
            get
            {
                return Path.Combine(Directory, FileNameNoExt);
            }
        }

        /// <summary>
        /// Set by GetInstance to the working directory. While it is null, SolverStatus returns
        /// false without reading anything.
        /// </summary>
        public string Directory { get; set; }

        public string FileNameNoExt
        {
            get { return fileNameNoExt; }
            set { fileNameNoExt = value; }
        }



        /// <summary>
        /// This and the similar properties below pass straight through to the root. A setter
        /// replaces the collection object held in the root, and AddReferencies later expects such a
        /// replacement to still be a List&lt;T&gt;.
        /// </summary>
        public IList<PhysicalType1DGeneral> PhysicalTypes1D
        {
            get
            {
                return dataStorage.physicalTypes1D;
            }
            set
            {
                dataStorage.physicalTypes1D = value;
            }
        }



        public IList<MaterialIso> MaterialsIso
        {
            get
            {
                return dataStorage.materialsIso;
            }
            set
            {
                dataStorage.materialsIso = value;
            }
        }



        /// <summary>
        /// WriteDivision reads its BarDiv, RodDiv and Divtoloned values; AddReferencies replaces it
        /// with a clone of the source model's setup.
        /// </summary>
        public IMeshSetup MeshSetupData
        {
            get
            {
                return dataStorage.meshSetupData;
            }
            set
            {
                dataStorage.meshSetupData = value;
            }
        }


        /// <summary>
        /// IsEmpty looks only at this list. The MapedNodes cache is built from it only while the
        /// cache is empty, so after nodes change RefreshMappedNodes or ClearMappedNodes must run
        /// before lookups see them.
        /// </summary>
        public IList<IPoint3D> Nodes
        {
            get
            {
                return dataStorage.nodes;
            }
            set
            {
                dataStorage.nodes = value;
            }
        }

        /// <summary>
        /// base exclusion list { ClassName, IList[Ids of excluded elements] }
        /// </summary>
        public IDictionary<string, IList<int>> ExcludeElements
        {
            // Returns null until AddExcludElements first creates the map; setting null turns off
            // all exclusion in WriteList.
            get { return dataStorage.excludeElements; }
            set { dataStorage.excludeElements = value; }
        }

        /// <summary>
        /// Add identifiers of elements to the exclusion list.
        /// </summary>
        /// <param name="array"></param>
        public void AddExcludElements(IEnumerable<IAnalysisElemBase> array)
        {
            // The map is created on first use and stored in the root, so it persists with the next
            // Commit.
            if (dataStorage.excludeElements == null)
            {
                dataStorage.excludeElements = new Dictionary<string, IList<int>>();
            }
            // An empty sequence adds nothing, though the map may have just been created above.
            if (array.Any())
            {
                // Every id goes under the type name of the first item only. Passing two Node items
                // with ids 4 and 7 appends both to the "Node" list, even if later items were of
                // another type. Repeated calls append again, so an id can appear twice.
                string name = array.First().GetType().Name;
                if (!dataStorage.excludeElements.TryGetValue(name, out IList<int> exclList))
                {
                    exclList = new List<int>();
                    dataStorage.excludeElements.Add(name, exclList);
                }
                foreach (var el in array)
                {
                    exclList.Add(el.ID);
                }
            }
        }

        /// <summary>
        /// Returns the id list stored under the first item's type name. It gives null when no map
        /// exists, the sequence is empty, or that name has no entry; WriteList uses the result to
        /// filter before writing.
        /// </summary>
        internal IList<int> GetExcludElements(IEnumerable<IAnalysisElemBase> array)
        {
            if (dataStorage.excludeElements == null)
            {
                return null;
            }
            if (array.Any())
            {
                string name = array.First().GetType().Name;
                if (dataStorage.excludeElements.ContainsKey(name))
                {
                    return dataStorage.excludeElements[name];
                }
            }
            return null;
        }

        /// <summary>
        /// Works like the overload above but reads Id from model items. A Node passed here and
        /// Nodes written through WriteList share the "Node" key, because both sides use the runtime
        /// type name.
        /// </summary>
        public void AddExcludElements(IEnumerable<IModelItem> array)
        {
            if (dataStorage.excludeElements == null)
            {
                dataStorage.excludeElements = new Dictionary<string, IList<int>>();
            }
            if (array.Any())
            {
                string name = array.First().GetType().Name;
                if (!dataStorage.excludeElements.TryGetValue(name, out IList<int> exclList))
                {
                    exclList = new List<int>();
                    dataStorage.excludeElements.Add(name, exclList);
                }
                foreach (var el in array)
                {
                    exclList.Add(el.Id);
                }
            }
        }

        /// <summary>
        /// Point overload used when the node and vertex lists are written; the key is again the
        /// runtime type name of the first point.
        /// </summary>
        internal IList<int> GetExcludElements(IEnumerable<IPoint3D> array)
        {
            if (dataStorage.excludeElements == null)
            {
                return null;
            }
            if (array.Any())
            {
                string name = array.First().GetType().Name;
                if (dataStorage.excludeElements.ContainsKey(name))
                {
                    return dataStorage.excludeElements[name];
                }
            }
            return null;
        }

        public IList<IFemElement1D> FemElements1D
        {
            get
            {
                return dataStorage.femElements1D;
            }
            set
            {
                dataStorage.femElements1D = value;
            }
        }

        public IList<Rbe2> Rbes
        {
            get
            {
                return dataStorage.rbes;
            }
            set
            {
                dataStorage.rbes = value;
            }
        }

        /// <summary>
        /// Unlike Rbes, this list is not written by GetExchangeFileStrings; AddReferencies still
        /// copies it and ClearMaps empties it.
        /// </summary>
        public IList<Rbe2> RbesWeld
        {
            get
            {
                return dataStorage.rbesWeld;
            }
            set
            {
                dataStorage.rbesWeld = value;
            }
        }

        public IList<IRbe3> Rbes3
        {
            get
            {
                return dataStorage.rbes3;
            }
            set
            {
                dataStorage.rbes3 = value;
            }
        }

        public IList<IMpc> Mpcs
        {
            get
            {
                return dataStorage.mpcs;
            }
            set
            {
                dataStorage.mpcs = value;
            }
        }

        public IList<IContactElement> ContactElements
        {
            get
            {
                return dataStorage.contactElements;
            }
            set
            {
                dataStorage.contactElements = value;
            }
        }

        /// <summary>
        /// RemoveNonlinearity saves a copy of this list and empties it. RestoreNonlinearity assigns
        /// a fresh list copied from that saved one, replacing the collection object in the root.
        /// </summary>
        public IList<IMaterialNonlinearity> MaterialsNel
        {
            get
            {
                return dataStorage.materialsNel;
            }
            set
            {
                dataStorage.materialsNel = value;
            }
        }

        public IList<IMaterialNonlinearity> MaterialsNelWelds
        {
            get
            {
                return dataStorage.materialsNelWelds;
            }
            set
            {
                dataStorage.materialsNelWelds = value;
            }
        }

        public IList<IMaterialNonlinearityConcrete> MaterialsNelConcrete
        {
            get
            {
                return dataStorage.materialsNelConcrete;
            }
            set
            {
                dataStorage.materialsNelConcrete = value;
            }
        }

        public IList<IMaterialNonlinearityConcreteMatS7> MaterialsNelConcreteMatS7
        {
            get
            {
                return dataStorage.materialsNelConcreteMatS7;
            }
            set
            {
                dataStorage.materialsNelConcreteMatS7 = value;
            }
        }

        public IList<IMaterialNonlinearityConcreteSLS> MaterialsNelConcreteSLS
        {
            get
            {
                return dataStorage.materialsNelConcreteSLS;
            }
            set
            {
                dataStorage.materialsNelConcreteSLS = value;
            }
        }

        public IList<IMaterialNonlinearityConcreteMatS8> MaterialsNelConcreteMatS8
        {
            get
            {
                return dataStorage.materialsNelConcreteMatS8;
            }
            set
            {
                dataStorage.materialsNelConcreteMatS8 = value;
            }
        }

        public IList<IMaterialHeatTransferIsotropic> MaterialsHeatTransferIsotropic
        {
            get
            {
                return dataStorage.materialsHeatTransferIsotropic;
            }
            set
            {
                dataStorage.materialsHeatTransferIsotropic = value;
            }
        }

        public IList<IMaterialThermalTemperatureDependence> MaterialsThermalTemperatureDependence
        {
            get
            {
                return dataStorage.materialsThermalTemperatureDependence;
            }
            set
            {
                dataStorage.materialsThermalTemperatureDependence = value;
            }
        }

        public IList<IMaterialIsoTemperatureDependence> MaterialsIsoTemperatureDependence
        {
            get
            {
                return dataStorage.materialsIsoTemperatureDependence;
            }
            set
            {
                dataStorage.materialsIsoTemperatureDependence = value;
            }
        }


        public IList<IMaterialDiagram> MaterialsDiagram
        {
            get
            {
                return dataStorage.materialDiagrams;
            }
            set
            {
                dataStorage.materialDiagrams = value;
            }
        }

        public IList<IMaterialTemperatureDependentDiagram> MaterialsTemperatureDependentDiagram
        {
            get
            {
                return dataStorage.materialTemperatureDependentDiagrams;
            }
            set
            {
                dataStorage.materialTemperatureDependentDiagrams = value;
            }
        }

        /// <summary>
        /// Backed by the root field materials30. RemoveNonlinearity edits these items in place, and
        /// AddReferencies copies them through the Material30 copy constructor instead of sharing
        /// them.
        /// </summary>
        public IList<IMaterial30> MaterialsFoundation
        {
            get
            {
                return dataStorage.materials30;
            }
            set
            {
                dataStorage.materials30 = value;
            }
        }


        public IList<IMaterialAnisotropic> MaterialsAnisotropic
        {
            get
            {
                return dataStorage.materialsAnisotropic;
            }
            set
            {
                dataStorage.materialsAnisotropic = value;
            }
        }

        public IList<IFemElement1D> CBushs
        {
            get
            {
                return dataStorage.cbushs;
            }
            set
            {
                dataStorage.cbushs = value;
            }
        }

        /// <summary>
        /// RemoveNonlinearity overwrites KSN, KTC, KTN and Ucrit on these items in place, and
        /// AddReferencies copies them instead of sharing them.
        /// </summary>
        public IList<IPBush20> PBushs20
        {
            get
            {
                return dataStorage.pbushs20;
            }
            set
            {
                dataStorage.pbushs20 = value;
            }
        }

        public IList<IPBush21> PBushs21
        {
            get
            {
                return dataStorage.pbushs21;
            }
            set
            {
                dataStorage.pbushs21 = value;
            }
        }

        public IList<IPBush> PBushs
        {
            get
            {
                return dataStorage.pbushs;
            }
            set
            {
                dataStorage.pbushs = value;
            }
        }


        public IList<Csdefc> Csdefcs
        {
            get
            {
                return dataStorage.csdefcs;
            }
            set
            {
                dataStorage.csdefcs = value;
            }
        }


        public IList<EpsNulaSh> EpsNulaShs
        {
            get
            {
                return dataStorage.epsNulaShs;
            }
            set
            {
                dataStorage.epsNulaShs = value;
            }
        }

        public IList<IConcreteReinforcementBondElement> ConcreteReinforcementBondElements
        {
            get
            {
                return dataStorage.concreteReinforcementBondElements;
            }
            set
            {
                dataStorage.concreteReinforcementBondElements = value;
            }
        }

        public IList<IConcreteReinforcementBushElement> ConcreteReinforcementBushElements
        {
            get
            {
                return dataStorage.concreteReinforcementBushElements;
            }
            set
            {
                dataStorage.concreteReinforcementBushElements = value;
            }
        }

        public IList<CBcond> CBconds
        {
            get
            {
                return dataStorage.cbconds;
            }
            set
            {
                dataStorage.cbconds = value;
            }
        }


        public IList<IConcreteReinforcementBond> ConcreteReinforcementBonds
        {
            get
            {
                return dataStorage.concreteReinforcementBonds;
            }
            set
            {
                dataStorage.concreteReinforcementBonds = value;
            }
        }

        public IDictionary<int, IList<IPoint3D>> MapWeldPoints
        {
            get { return dataStorage.mapWeldPoints; }
            set { dataStorage.mapWeldPoints = value; }
        }

        public IDictionary<int, IList<IFemElement2D>> MapWeldElements
        {
            get { return dataStorage.mapWeldElements; }
            set { dataStorage.mapWeldElements = value; }
        }

        public IList<Tuple<int, int>> MapContactPairs
        {
            get { return dataStorage.mapContactPairs; }
            set { dataStorage.mapContactPairs = value; }
        }

        public IList<ICGap> CGaps
        {
            get { return dataStorage.cgaps; }
            set { dataStorage.cgaps = value; }
        }

        public IList<IPGap> PGaps
        {
            get { return dataStorage.pgaps; }
            set { dataStorage.pgaps = value; }
        }

        public IDictionary<int, IPoint3D> MapBeamReferenceNode
        {
            get { return dataStorage.mapBeamReferenceNode; }
            set { dataStorage.mapBeamReferenceNode = value; }
        }

        public IDictionary<int, IDictionary<int, Node>> MapReferencePoints
        {
            get { return dataStorage.mapReferencePoints; }
            set { dataStorage.mapReferencePoints = value; }
        }

        /// <summary>
        /// Reads the obsolete single field, which no constructor and not OnLoad fills, so it is
        /// null unless set; the deck writer uses NlParm6s.
        /// </summary>
        [Obsolete]
        public INlparm6 NlParm6
        {
            get
            {
                return dataStorage.nlparm6;
            }
            set
            {
                dataStorage.nlparm6 = value;
            }
        }

        [Obsolete]
        public ILSteps LSteps
        {
            get
            {
                return dataStorage.lSteps;
            }
            set
            {
                dataStorage.lSteps = value;
            }
        }

        /// <summary>
        /// Written only for Nonlinear, ContinuousDamage and Optimization analysis, with all entries
        /// placed before any LStepss entry.
        /// </summary>
        public IList<INlparm6> NlParm6s
        {
            get
            {
                return dataStorage.nlparm6s;
            }
            set
            {
                dataStorage.nlparm6s = value;
            }
        }

        public IList<ILSteps> LStepss
        {
            get
            {
                return dataStorage.lStepss;
            }
            set
            {
                dataStorage.lStepss = value;
            }
        }

        /// <summary>
        /// Written into the deck only when AnalysisType is Topology.
        /// </summary>
        public ITopos Topos
        {
            get
            {
                return dataStorage.topos;
            }
            set
            {
                dataStorage.topos = value;
            }
        }

        /// <summary>
        /// Written into the deck only when AnalysisType is NonlinearNonlinear.
        /// </summary>
        public IToposNl ToposNl
        {
            get
            {
                return dataStorage.toposNl;
            }
            set
            {
                dataStorage.toposNl = value;
            }
        }

        /// <summary>
        /// Written into the deck only when AnalysisType is Optimization.
        /// </summary>
        public IOptimizationParam OptimizationParam
        {
            get
            {
                return dataStorage.optimizationParam;
            }
            set
            {
                dataStorage.optimizationParam = value;
            }
        }

        /// <summary>
        /// Written into the deck only when AnalysisType is LinearTransientTemperatures, just before
        /// TempD.
        /// </summary>
        public ITsTepn5 TsTepn5
        {
            get
            {
                return dataStorage.tsTepn5;
            }
            set
            {
                dataStorage.tsTepn5 = value;
            }
        }

        public ITempD TempD
        {
            get
            {
                return dataStorage.tempD;
            }
            set
            {
                dataStorage.tempD = value;
            }
        }

        public IList<ISpring> Springs
        {
            get
            {
                return dataStorage.springs;
            }
            set
            {
                dataStorage.springs = value;
            }
        }

        public IDictionary<int, Node> MapPointOnLine
        {
            get
            {
                return dataStorage.mapPointOnLine;
            }
            set
            {
                dataStorage.mapPointOnLine = value;
            }
        }

        /// <summary>
        /// The backing root field is named psshells.
        /// </summary>
        public IList<Pshell> Pshells
        {
            get
            {
                return dataStorage.psshells;
            }
            set { dataStorage.psshells = value; }
        }

        public IList<IPSolid> PSolids
        {
            get
            {
                return dataStorage.pSolids;
            }
            set { dataStorage.pSolids = value; }
        }

        /// <summary>
        /// Builds a new list on every read from the stored Pshells, keeping the items that
        /// implement IPshell. Adding to or removing from the returned list does not change the
        /// stored collection.
        /// </summary>
        public IList<IPshell> PshellsItf
        {
            get { return dataStorage.psshells.OfType<IPshell>().ToList(); }
        }

        public IList<IFemElement2D> FemElements2D
        {
            get
            {
                return dataStorage.femElement2D;
            }
            set
            {
                dataStorage.femElement2D = value;
            }
        }

        public IList<ICord2R> Cord2Rs
        {
            get
            {
                return dataStorage.cord2Rs;
            }
            set
            {
                dataStorage.cord2Rs = value;
            }
        }

        public IDictionary<int, IList<IFemElement2D>> MapStructuralElem2D
        {
            get
            {
                return dataStorage.mapStructuralElem2D;
            }
            set
            {
                dataStorage.mapStructuralElem2D = value;
            }
        }

        public IDictionary<int, IList<IFemElement3D>> MapStructuralElem3D
        {
            get
            {
                return dataStorage.mapStructuralElem3D;
            }
            set
            {
                dataStorage.mapStructuralElem3D = value;
            }
        }

        public IDictionary<int, IDictionary<int, IList<IFemElement2D>>> MapSurfaceElem2D
        {
            get
            {
                return dataStorage.mapSurfaceElem2D;
            }
            set { dataStorage.mapSurfaceElem2D = value; }
        }

        public IDictionary<int, int> MapSurfaceElem2Dto3D
        {
            get
            {
                return dataStorage.mapSurfaceElem2Dto3D;
            }
            set { dataStorage.mapSurfaceElem2Dto3D = value; }
        }


        public IDictionary<int, IList<int>> MapConnectorElement
        {
            get
            {
                return dataStorage.mapConnectorElement;
            }
            set
            {
                dataStorage.mapConnectorElement = value;
            }
        }

        /// <summary>
        /// Transient and not stored in the root, so it is empty after every construction. ClearMaps
        /// empties it but leaves MapLineNodes1D as it is.
        /// </summary>
        private IDictionary<ISegment3D, IList<IPoint3D>> mapLineNodes;

        public IDictionary<ISegment3D, IList<IPoint3D>> MapLineNodes
        {
            get { return mapLineNodes; }
            set { mapLineNodes = value; }
        }

        private IDictionary<ISegment3D, IList<IPoint3D>> mapLineNodes1D;

        public IDictionary<ISegment3D, IList<IPoint3D>> MapLineNodes1D
        {
            get { return mapLineNodes1D; }
            set { mapLineNodes1D = value; }
        }

        private IDictionary<int, (INode Left, INode Right)> mapPinElementNodes;

        public IDictionary<int, (INode Left, INode Right)> MapPinElementNodes
        {
            get
            {
                return dataStorage.mapPinElementNodes;
            }
            set
            {
                dataStorage.mapPinElementNodes = value;
            }
        }

        /// <summary>
        /// Transient map from a material object to an int; AddReferencies copies its pairs and
        /// ClearMaps empties it, as it does for mapMaterials40 but not for mapMaterialsAdp.
        /// </summary>
        private IDictionary<IMaterial, int> mapMaterials;

        public IDictionary<IMaterial, int> MapMaterials
        {
            get { return mapMaterials; }
            set { mapMaterials = value; }
        }

        private IDictionary<IMaterial, int> mapMaterials40;

        public IDictionary<IMaterial, int> MapMaterials40
        {
            get { return mapMaterials40; }
            set { mapMaterials40 = value; }
        }

        private IDictionary<IMaterial, int> mapMaterialsAdp;

        [Obsolete]
        public IDictionary<IMaterial, int> MapMaterialsAdp
        {
            get { return mapMaterialsAdp; }
            set { mapMaterialsAdp = value; }
        }

        private IDictionary<IMaterial, int> mapMaterialDiagrams;

        public IDictionary<IMaterial, int> MapMaterialDiagrams
        {
            get { return mapMaterialDiagrams; }
            set { mapMaterialDiagrams = value; }
        }

        private IDictionary<int, int> mapElement1DTensionStiffeningParameters;

        public IDictionary<int, int> MapElement1DTensionStiffeningParameters
        {
            get { return mapElement1DTensionStiffeningParameters; }
            set { mapElement1DTensionStiffeningParameters = value; }
        }

        private IDictionary<int, TensionStiffeningParameters> mapTensionStiffeningParametersData;

        public IDictionary<int, TensionStiffeningParameters> MapTensionStiffeningParametersData
        {
            get { return mapTensionStiffeningParametersData; }
            set { mapTensionStiffeningParametersData = value; }
        }

        /// <summary>
        /// Transient; ClearMaps empties it even when the root is already gone.
        /// </summary>
        private IDictionary<int, string> mapSubCaseNames;

        public IDictionary<int, string> MapSubCaseNames
        {
            get { return mapSubCaseNames; }
            set { mapSubCaseNames = value; }
        }

        /// <summary>
        /// Starts as an empty ElementsList; AddReferencies replaces it with one built from the
        /// source model's list.
        /// </summary>
        private IElementsList eigbIgnoreList;

        public IElementsList EigbIgnoreList
        {
            get { return eigbIgnoreList; }
            set { eigbIgnoreList = value; }
        }


        public IList<ISinglePointConstraint> SinglePointsConstraint
        {
            get
            {
                return dataStorage.singlePointConstraint;
            }
            set
            {
                dataStorage.singlePointConstraint = value;
            }
        }

        public IDictionary<int, bool> SinglePointsConstraintAbsented
        {
            get
            {
                return dataStorage.singlePointConstraintAbsented;
            }
            set
            {
                dataStorage.singlePointConstraintAbsented = value;
            }
        }

        /// <summary>
        /// Transient and get-only: callers fill the returned map, and ClearMaps empties it along
        /// with Rbes2Absented.
        /// </summary>
        private IDictionary<int, bool> femsElement1DAbsented;

        public IDictionary<int, bool> FemsElement1DAbsented
        {
            get { return femsElement1DAbsented; }
        }

        private Dictionary<int, bool> rbes2Absented;

        public IDictionary<int, bool> Rbes2Absented
        {
            get { return rbes2Absented; }
        }

        /// <summary>
        /// Transient and get-only. Its entries are written last among the bulk entries, just before
        /// ENDDATA.
        /// </summary>
        private IList<Eigb> eigbs;

        public IList<Eigb> Eigbs
        {
            get { return eigbs; }
        }

        /// <summary>
        /// Get-only view of the root map; callers fill the returned dictionary, and ClearMaps
        /// empties it.
        /// </summary>
        public IDictionary<int, IList<ISinglePointConstraint>> InstalledSpcs
        {
            get
            {
                return dataStorage.installedSpcs;
            }
        }

        public IDictionary<int, IList<int>> MapShearSprings
        {
            get
            {
                return dataStorage.mapShearSprings;
            }
            set
            {
                dataStorage.mapShearSprings = value;
            }

        }

        public IDictionary<int, IList<int>> MapSupportSprings
        {
            get
            {
                return dataStorage.mapSupportSprings;
            }
            set
            {
                dataStorage.mapSupportSprings = value;
            }
        }

        public IList<IReinforcementOptimizationGroup> ReinforcementOptimizationGroups
        {
            get
            {
                return dataStorage.reinforcementOptimizationGroups;
            }
            set
            {
                dataStorage.reinforcementOptimizationGroups = value;
            }

        }

        public IList<IOptimizationConstraint> OptimizationConstraints
        {
            get
            {
                return dataStorage.optimizationConstraints;
            }
            set
            {
                dataStorage.optimizationConstraints = value;
            }
        }

        public IDictionary<int, IDictionary<int, ISinglePointConstraint>> MapSinglePointConstraint
        {
            get
            {
                return dataStorage.mapSinglePointConstraint;
            }
            set
            {
                dataStorage.mapSinglePointConstraint = value;
            }
        }

        public IDictionary<int, IDictionary<int, IList<ISinglePointConstraint>>> MapSinglePointConstraintLine
        {
            get
            {
                return dataStorage.mapSinglePointConstraintLine;
            }
            set
            {
                dataStorage.mapSinglePointConstraintLine = value;
            }
        }

        public IDictionary<int, IDictionary<int, IList<ISinglePointConstraint>>> MapSinglePointConstraintLineExist
        {
            get
            {
                return dataStorage.mapSinglePointConstraintLineExist;
            }
            set
            {
                dataStorage.mapSinglePointConstraintLineExist = value;
            }
        }

        /// <summary>
        /// GetCentroidalLine reads a structural element's FEM elements from here and chains them in
        /// their stored order.
        /// </summary>
        public IDictionary<int, IList<IFemElement1D>> MapStructuralElem1D
        {
            get
            {
                return dataStorage.mapStructuralElem1D;
            }
            set
            {
                dataStorage.mapStructuralElem1D = value;
            }
        }

        public IDictionary<int, IList<IFemElement1D>> MapStructureElem1D
        {
            get
            {
                return dataStorage.mapStructureElem1D;
            }
            set
            {
                dataStorage.mapStructureElem1D = value;
            }
        }

        /// <summary>
        /// Cache of outlines for 2D elements keyed by element ID, built by SetMappedRegions on the
        /// first read of MappedRegions. ClearMaps empties the field directly, so the next read
        /// rebuilds it.
        /// </summary>
        private IDictionary<int, IRegion3D> mappedRegions;

        public IDictionary<int, IRegion3D> MappedRegions
        {
            get
            {
                SetMappedRegions();
                return mappedRegions;
            }
        }

        /// <summary>
        /// Cache of Nodes keyed by Id. The getter fills it only while it is empty, so it does not
        /// follow later changes to Nodes. The setter replaces it, and an empty map assigned there
        /// is filled on the next read.
        /// </summary>
        private IDictionary<int, IPoint3D> mapedNodes;

        public IDictionary<int, IPoint3D> MapedNodes
        {
            get
            {
                SetMappedNodes();
                return mapedNodes;
            }
            set
            {
                mapedNodes = value;
            }
        }

        /// <summary>
        /// Built from FemElements1D when null or empty. ClearMaps sets this and the 2D and 3D
        /// caches to null so the next read rebuilds them.
        /// </summary>
        private IDictionary<int, IFemElement1D> mappedElements1D;

        public IDictionary<int, IFemElement1D> MappedElements1D
        {
            get
            {
                SetMappedElements1D();
                return mappedElements1D;
            }
        }

        private IDictionary<int, IFemElement2D> mappedElements2D;

        public IDictionary<int, IFemElement2D> MappedElements2D
        {
            get
            {
                SetMappedElements2D();
                return mappedElements2D;
            }
        }


        private IDictionary<int, IFemElement3D> mappedElements3D;

        public IDictionary<int, IFemElement3D> MappedElements3D
        {
            get
            {
                SetMappedElements3D();
                return mappedElements3D;
            }
        }

        /// <summary>
        /// Their order sets the set index each case is written with: the first case gets 1, the
        /// second 2.
        /// </summary>
        public IList<ISolverLoadCase> LoadCases
        {
            get
            {
                return dataStorage.loadCases;
            }
            set
            {
                dataStorage.loadCases = value;
            }
        }

        public IList<ITendonElement> TendonElements
        {
            get
            {
                return dataStorage.tendonElements;
            }
            set
            {
                dataStorage.tendonElements = value;
            }
        }

        public IList<IElementsList> ElementsLists
        {
            get
            {
                return dataStorage.elementsLists;
            }
            set
            {
                dataStorage.elementsLists = value;
            }
        }

        public IList<IGridList> GridLists
        {
            get
            {
                return dataStorage.gridLists;
            }
            set
            {
                dataStorage.gridLists = value;
            }
        }

        private object strainLoadMap;

        public object StrainLoadMap
        {
            get { return strainLoadMap; }
            set { strainLoadMap = value; }
        }

        /// <summary>
        /// Drives WriteAnalysisType and decides which parameter blocks GetExchangeFileStrings
        /// writes; it is also passed to each load case's WriteData.
        /// </summary>
        private SolverAnalysisType analysisType;
        public SolverAnalysisType AnalysisType
        {
            get { return analysisType; }
            set { analysisType = value; }
        }

        private SolverExportResultType exportResultType;
        public SolverExportResultType ExportResultType
        {
            get { return exportResultType; }
            set { exportResultType = value; }
        }

        /// <summary>
        /// Only the value false produces a line in the deck.
        /// </summary>
        private bool autoSpc;
        public bool AutoSpc
        {
            get { return autoSpc; }
            set { autoSpc = value; }
        }

        /// <summary>
        /// Read only when AnalysisType is Nonlinear, where true adds the nlngeom = YES line after
        /// sol 106.
        /// </summary>
        private bool nlnGeom;
        public bool NlnGeom
        {
            get { return nlnGeom; }
            set { nlnGeom = value; }
        }

        public IDictionary<int, int> MapSpringLCS
        {
            get
            {
                return dataStorage.mapSpringLcs;
            }
        }

        public bool PrincipleAxisActive
        {
            get
            {
                return dataStorage.principleAxisActive;
            }
            set
            {
                dataStorage.principleAxisActive = value;
            }
        }

        /// <summary>
        /// Created in the root on first read, so merely reading this property adds an empty map to
        /// the stored root. The same holds for the six getters that follow and for the two net
        /// reinforcement maps.
        /// </summary>
        public IDictionary<int, int> MapCrodCbondElement
        {
            get
            {
                if (dataStorage.mapCrodCbondElement == null)
                {
                    dataStorage.mapCrodCbondElement = new Dictionary<int, int>();
                }
                return dataStorage.mapCrodCbondElement;
            }
        }

        public IDictionary<int, int> MapCheckedCrod
        {
            get
            {
                if (dataStorage.mapCheckedCrod == null)
                {
                    dataStorage.mapCheckedCrod = new Dictionary<int, int>();
                }
                return dataStorage.mapCheckedCrod;
            }
        }

        public IDictionary<int, int> MapSpcToNodes
        {
            get
            {
                if (dataStorage.mapSpcToNodes == null)
                {
                    dataStorage.mapSpcToNodes = new Dictionary<int, int>();
                }
                return dataStorage.mapSpcToNodes;
            }
        }

        public IDictionary<int, IList<int>> MapSubsoil
        {
            get
            {
                if (dataStorage.mapSubsoil == null)
                {
                    dataStorage.mapSubsoil = new Dictionary<int, IList<int>>();
                }
                return dataStorage.mapSubsoil;
            }
        }

        public IDictionary<int, int> MapCrtBlock
        {
            get
            {
                if (dataStorage.mapCrtBlock == null)
                {
                    dataStorage.mapCrtBlock = new Dictionary<int, int>();
                }
                return dataStorage.mapCrtBlock;
            }
        }

        public IDictionary<int, IFemElement2D> MapCrodToElement2D
        {
            get
            {
                if (dataStorage.mapCrodToElement2D == null)
                {
                    dataStorage.mapCrodToElement2D = new Dictionary<int, IFemElement2D>();
                }
                return dataStorage.mapCrodToElement2D;
            }
        }

        public IDictionary<int, IList<int>> MapElement2DToCrod
        {
            get
            {
                if (dataStorage.mapElement2DToCrod == null)
                {
                    dataStorage.mapElement2DToCrod = new Dictionary<int, IList<int>>();
                }
                return dataStorage.mapElement2DToCrod;
            }
        }

        public IDictionary<int, INetReinforcement> MapNetReinforcementX
        {
            get
            {
                if (dataStorage.mapNetReinforcementX == null)
                {
                    dataStorage.mapNetReinforcementX = new Dictionary<int, INetReinforcement>();
                }
                return dataStorage.mapNetReinforcementX;
            }
        }

        public IDictionary<int, INetReinforcement> MapNetReinforcementY
        {
            get
            {
                if (dataStorage.mapNetReinforcementY == null)
                {
                    dataStorage.mapNetReinforcementY = new Dictionary<int, INetReinforcement>();
                }
                return dataStorage.mapNetReinforcementY;
            }
        }

        public IList<IFemElement2DPoly> FemElements2DPoly
        {
            get
            {
                return dataStorage.femElement2DPoly;
            }
            set
            {
                dataStorage.femElement2DPoly = value;
            }
        }

        public IDictionary<int, IList<IFemElement2DPoly>> MapStructuralElem2DPoly
        {
            get
            {
                return dataStorage.mapStructuralElem2DPoly;
            }
            set
            {
                dataStorage.mapStructuralElem2DPoly = value;
            }
        }

        /// <summary>
        /// May return null for a root read from a file, because OnLoad does not recreate this map.
        /// </summary>
        [Obsolete]
        public IDictionary<int, IList<IFemElement2D>> MapTriasToElem2DPoly
        {
            get
            {
                return dataStorage.mapTriasToElem2DPoly;
            }
            set
            {
                dataStorage.mapTriasToElem2DPoly = value;
            }
        }

        public IList<IVertex> Vertices
        {
            get
            {
                return dataStorage.vertices;
            }
            set
            {
                dataStorage.vertices = value;
            }
        }

        /// <summary>
        /// Transient and get-only; it starts empty on each construction and ClearMaps does not
        /// touch it.
        /// </summary>
        private IDictionary<int, IList<IEmbedmentZone>> mapEmbedmentZones;

        public IDictionary<int, IList<IEmbedmentZone>> MapEmbedmentZones
        {
            get { return mapEmbedmentZones; }
        }

        /// <summary>
        /// Get-only lists created by the constructors and kept only in the instance; callers add to
        /// them directly.
        /// </summary>
        public IList<IShearZone> OptimizationShearZones { get; }

        public IList<IOptimizedReinforcement> OptimizationReinforcement { get; }

        private double base2DElementSize;

        public double Base2DElementSize
        {
            get { return base2DElementSize; }
            set { base2DElementSize = value; }
        }

        public IList<IFemElement3D> FemElements3D
        {
            get
            {
                return dataStorage.femElement3D;
            }
            set
            {
                dataStorage.femElement3D = value;
            }
        }

        /// <summary>
        /// Get Centroidal Line 
        /// </summary>
        /// <param name="structElement1DID"></param>
        /// <returns></returns>
        public IPolyLine3D GetCentroidalLine(int structElement1DID)
        {
            // Returns null when the structural element id has no entry, or when fewer than two
            // points can be placed.
            if (MapStructuralElem1D.TryGetValue(structElement1DID, out IList<IFemElement1D> femElements1D))
            {
                IPolyLine3D polyLine = new PolyLine3D();
                IList< IPoint3D> points = new List<IPoint3D>();
                // Collects one point per FEM element, its begin node shifted by the begin
                // eccentricity, plus the last element's end node shifted by the end eccentricity.
                // Elements 1-2 and 2-3 with zero eccentricities give the three points of nodes 1,
                // 2 and 3. A node missing from MapedNodes adds no point.
                for (int iEl = 0; iEl < femElements1D.Count; iEl++)
                {
                    IFemElement1D element = femElements1D[iEl];

                    // MapedNodes fills its cache from Nodes on first read, so this lookup sees the
                    // current node list only if the cache was empty or refreshed.
                    if (MapedNodes.TryGetValue(element.IdBeginNode, out IPoint3D beginPoint))
                    {
                        IPoint3D eccentricBeginPoint = new Point3D(element.EccentricityBeginX, element.EccentricityBeginY, element.EccentricityBeginZ);
                        IPoint3D previousPoint = beginPoint.Add(eccentricBeginPoint);
                        
                        points.Add(previousPoint);
                    }

                    if (iEl == femElements1D.Count - 1 && MapedNodes.TryGetValue(element.IdEndNode, out IPoint3D endPoint))
                    {
                        IPoint3D eccentricEndPoint = new Point3D(element.EccentricityEndX, element.EccentricityEndY, element.EccentricityEndZ);
                        IPoint3D currentPoint = endPoint.Add(eccentricEndPoint);
                        points.Add(currentPoint);

                    }
                }

                if (points.Count > 1)
                {
                    // Fixed point (0,0,100) in local coordinates; transformed into global
                    // coordinates, it gives the point that fixes each segment's local coordinate
                    // system.
                    var helpPoint = new Point3D(0.0,0.0,100.0);
                    // Each pair of consecutive points becomes one segment, matched by index to the
                    // FEM element at the same position. That element's direction vector and the
                    // normalized segment direction build the frame at the segment's start point.
                    for (int iEl = 0; iEl < points.Count - 1; iEl++)
                    {
                        var element = femElements1D[iEl];
                        var pointB = points[iEl];
                        var pointE = points[iEl + 1];
                        var xAxis = new Vector3D(element.DirectionX, element.DirectionY, element.DirectionZ);
                        var yAxis = pointE.Subtract(pointB).Normalize;
                        var  lineLCS = new Matrix44(pointB, yAxis, xAxis);
                        var localPoint = lineLCS.TransformToGCS(helpPoint);
                        var memberLine = new LineSegment3D(points[iEl], points[iEl + 1]);
                        // The transformed help point, with Plane.YZ, defines the segment's local
                        // system; the segment is then appended to the polyline in order.
                        memberLine.LocalCoordinateSystem = new CoordSystemByPoint(localPoint as GALVENO.Geometry3D.Point3D, Plane.YZ);
                        polyLine.Add(memberLine);
                    }
                    return polyLine;
                }
            }
            return null;
        }

        /// <summary>
        /// False only after Dispose has dropped the root.
        /// </summary>
        public bool IsDataStorageValid()
        {
            return (dataStorage != null);
        }

        /// <summary>
        /// Gets a status of the solver including its messages from solver XML file.
        /// </summary>
        /// <param name="solverStatus">Output status of the analysis.</param>
        /// <returns>True if the status has been assigned, otherwise false.</returns>
        public bool SolverStatus(out ISolverStatus solverStatus)
        {
            // Without a Directory there is no path to read, so the status is null and the result
            // is false.
            if (Directory != null)
            {
                // Reads the .err file beside the deck. The result is also true when the reader
                // returns false but the status it produced has the InternalError stop reason.
                return K2Solver.GetAnalysisStatusFromXmlFile(NameSolverInputFileNoExt + SolverErrFileExt, out solverStatus) || solverStatus.StopReason == StopReasonType.InternalError;
            }

            solverStatus = null;
            return false;
        }

        /// <summary>
        /// Deletes all files produced by the solver.
        /// </summary>
        public void DeleteSolverFiles()
        {
            // Removes the six numbered pairs of .sNN and .rNN files, .s99, the log and the .err
            // file next to the deck. The deck itself (.nas or .nasc) is kept, and missing files
            // are only logged.
            DeleteSolverFile(".s01");
            DeleteSolverFile(".r01");
            DeleteSolverFile(".s02");
            DeleteSolverFile(".r02");
            DeleteSolverFile(".s03");
            DeleteSolverFile(".r03");
            DeleteSolverFile(".s04");
            DeleteSolverFile(".r04");
            DeleteSolverFile(".s05");
            DeleteSolverFile(".r05");
            DeleteSolverFile(".s06");
            DeleteSolverFile(".r06");
            DeleteSolverFile(".s99");
            DeleteSolverFile(".log");
            DeleteSolverFile(".err");
        }

        /// <summary>
        /// Each 2D element is counted either here or by NumTrias, so the two results always add up
        /// to FemElements2D.Count.
        /// </summary>
        public int NumQuads()
        {
            int n = 0;
            foreach (var el in FemElements2D)
            {
                if (el.IsQuad4)
                {
                    n++;
                }
            }
            return n;
        }

        public int NumTrias()
        {
            int n = 0;
            foreach (var el in FemElements2D)
            {
                if (!el.IsQuad4)
                {
                    n++;
                }
            }
            return n;
        }

        /// <summary>
        /// After this the root is null, so no property that goes through it may be used. The
        /// disposal work runs only once; later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Commit()
        {
            // Only a root held by an open storage is committed; an unattached or closed root makes
            // this a no-op. Modify marks the root as changed so that the commit writes its current
            // fields.
            if (dataStorage != null && dataStorage.Storage != null && dataStorage.Storage.IsOpened())
            {
                this.dataStorage.Modify();
                this.dataStorage.Storage.Commit();
            }
        }

        /// <summary>
        /// Marks the root changed without committing; a later Commit writes it.
        /// </summary>
        public void Modify()
        {
            this.dataStorage.Modify();
        }

        public bool IsEmpty()
        {
            // Judged by the node list alone: a model with elements but no nodes counts as empty.
            return this.Nodes.Count == 0;
        }

        /// <summary>
        /// Only the managed path closes the storage. The disposed flag keeps a second call from
        /// closing again or touching the null root.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // The file name is logged before CloseDataStorage, which closes only an open
                    // storage, and before the root reference is dropped.
                    ideaLogger.LogDebug("Disposing '" + dataStorage.dbFileName + "'...");
                    // Dispose managed resources.
                    CloseDataStorage();
                    dataStorage = null;
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        private bool disposed = false;

        /// <summary>
        /// Empties the model in memory without committing: persisted collections through their
        /// properties, plus the transient maps and caches. Not every collection is cleared;
        /// MapSurfaceElem2D, MapSurfaceElem2Dto3D, ExcludeElements, MaterialsAnisotropic,
        /// MapLineNodes1D, the net reinforcement maps, MapEmbedmentZones and the tension stiffening
        /// maps, for example, keep their entries.
        /// </summary>
        public void ClearMaps()
        {
            ideaLogger.LogInformation("Clearing maps.");
            // Without a root only MapSubCaseNames is cleared, at the end.
            if (IsDataStorageValid())
            {
                PhysicalTypes1D.Clear();
                MaterialsIso.Clear();
                MaterialsNel.Clear();
                MaterialsNelWelds.Clear();
                MaterialsNelConcrete.Clear();
                MaterialsNelConcreteMatS7.Clear();
                MaterialsNelConcreteSLS.Clear();
                MaterialsNelConcreteMatS8.Clear();
                MaterialsDiagram.Clear();
                MaterialsTemperatureDependentDiagram.Clear();
                MaterialsFoundation.Clear();
                Nodes.Clear();
                FemElements1D.Clear();
                FemElements2D.Clear();
                SinglePointsConstraint.Clear();
                SinglePointsConstraintAbsented.Clear();
                MapSinglePointConstraint.Clear();
                MapSinglePointConstraintLine.Clear();
                MapSinglePointConstraintLineExist.Clear();
                MapStructuralElem1D.Clear();
                MapStructureElem1D.Clear();
                LoadCases.Clear();
                MapStructuralElem2D.Clear();
                MapLineNodes.Clear();
                Pshells.Clear();
                PSolids.Clear();
                Cord2Rs.Clear();
                TendonElements.Clear();
                ElementsLists.Clear();
                GridLists.Clear();
                MapMaterials.Clear();
                MapMaterials40.Clear();
                mapedNodes.Clear();
                mappedRegions.Clear();
                // Setting the element caches to null, rather than clearing them, makes the next
                // read of MappedElements1D, 2D or 3D rebuild them from the lists.
                mappedElements1D = null;
                mappedElements2D = null;
                mappedElements3D = null;
                Rbes.Clear();
                RbesWeld.Clear();
                Rbes3.Clear();
                Springs.Clear();
                MapPointOnLine.Clear();
                Mpcs.Clear();
                CBushs.Clear();
                PBushs20.Clear();
                PBushs21.Clear();
                PBushs.Clear();
                Csdefcs.Clear();
                EpsNulaShs.Clear();
                CBconds.Clear();

                MapWeldPoints.Clear();
                MapWeldElements.Clear();
                MapContactPairs.Clear();
                ContactElements.Clear();
                MapConnectorElement.Clear();
                MapPinElementNodes.Clear();
                MapSpringLCS.Clear();
                CGaps.Clear();
                PGaps.Clear();
                FemsElement1DAbsented.Clear();
                Rbes2Absented.Clear();
                MapBeamReferenceNode.Clear();
                MapReferencePoints.Clear();
                Eigbs.Clear();
                InstalledSpcs.Clear();
                MapMaterialDiagrams.Clear();
                MaterialsHeatTransferIsotropic.Clear();
                MaterialsThermalTemperatureDependence.Clear();
                MaterialsIsoTemperatureDependence.Clear();
                ConcreteReinforcementBondElements.Clear();
                ConcreteReinforcementBushElements.Clear();
                ConcreteReinforcementBonds.Clear();

                // Tested on the field, because reading MapCrodCbondElement would create the map in
                // the root just to clear it.
                if (dataStorage.mapCrodCbondElement != null)
                {
                    MapCrodCbondElement.Clear();
                }

                LStepss.Clear();
                NlParm6s.Clear();
                MapShearSprings.Clear();
                ReinforcementOptimizationGroups.Clear();
                OptimizationConstraints.Clear();
                MapSubCaseNames.Clear();
                // MapSubsoil and MapCrtBlock create their maps in the root if absent, so after
                // ClearMaps both exist and are empty.
                MapSubsoil.Clear();
                MapCrtBlock.Clear();
                FemElements2DPoly.Clear();
                MapStructuralElem2DPoly.Clear();
                Vertices.Clear();
                dataStorage.mapTriasToElem2DPoly?.Clear();
                FemElements3D.Clear();
                MapStructuralElem3D.Clear();



                LStepss.Clear();
                NlParm6s.Clear();
                MapShearSprings.Clear();
                MapSupportSprings.Clear();
                ReinforcementOptimizationGroups.Clear();
                OptimizationConstraints.Clear();

                MapSubsoil.Clear();
                MapCrtBlock.Clear();
                FemElements2DPoly.Clear();
                MapStructuralElem2DPoly.Clear();
                Vertices.Clear();
                dataStorage.mapTriasToElem2DPoly?.Clear();
                FemElements3D.Clear();
                MapStructuralElem3D.Clear();
            }
            MapSubCaseNames.Clear();
            ideaLogger.LogInformation("End Clearing maps.");
        }

        /// <summary>
        /// Clears the maps, deletes the database file and opens a new storage in its place.
        /// </summary>
        public void Clear()
        {
            // The order matters. ClearMaps works on the open root, CloseDataStorage must run
            // before DeleteDataStorage because deletion is tried only on a closed storage, and
            // ReInstanceStorage then opens a file under the same name with an empty root. If
            // deletion failed, the reopened file still holds its last committed root.
            ideaLogger.LogDebug("Clear started for '" + dataStorage?.dbFileName + "'...");
            ClearMaps();
            CloseDataStorage();
            DeleteDataStorage();
            ReInstanceStorage();
            ideaLogger.LogDebug("Clear finished for '" + dataStorage?.dbFileName + "'...");
        }

        /// <summary>
        /// Leaves dataStorage pointing at the closed root. Its in-memory collections stay usable
        /// but empty, and Commit does nothing because the storage is no longer open.
        /// </summary>
        public void ClearWithoutReInstance()
        {
            ideaLogger.LogDebug("Clear without reinstance started for '" + dataStorage?.dbFileName + "'...");
            ClearMaps();
            CloseDataStorage();
            DeleteDataStorage();
            ideaLogger.LogDebug("Clear without reinstance finished for '" + dataStorage?.dbFileName + "'...");
        }

        /*
         * This method is applicable only to the analysis model K2. 
         */
        private void ReInstanceStorage()
        {
            // Runs only while the root still reports a Storage, so an unattached in-memory root
            // skips it. The new storage always uses a fixed 32-mebibyte page pool and the same
            // noflush property as GetInstance, whatever page count the model was first opened
            // with.
            if (dataStorage != null && dataStorage.Storage != null)
            {
                ideaLogger.LogDebug("ReInstanceStorage started for '" + dataStorage.dbFileName + "'.");
                // Get the file name of the current storage and reopen the storage.
                string dbFileName = dataStorage.dbFileName;
                long pagePoolSize = 32 * 1024 * 1024;
                ideaLogger.LogDebug("Creating new storage...");

                Storage db = StorageFactory.Instance.CreateStorage();
                db.SetProperty("perst.file.noflush", true);

                ideaLogger.LogDebug("Openning new storage from '" + dbFileName + "'...");
                // Open errors are not caught here, unlike in GetInstance, and reach the caller of
                // Clear.
                db.Open(dbFileName, pagePoolSize);

                /*
                 * Create the root object if empty
                 */
                if (db.Root == null)
                {
                    ideaLogger.LogDebug("Creating new DataStorage for '" + dbFileName + "'...");
                    db.Root = new DataStorage(db);
                }

                // From here on every property works on the new root; collections fetched from the
                // old root before Clear no longer belong to the model.
                dataStorage = (DataStorage)db.Root;
                dataStorage.dbFileName = dbFileName;
                ideaLogger.LogDebug("ReInstanceStorage finished for '" + dataStorage.dbFileName + "'.");

            }
            else
            {
                ideaLogger.LogDebug("ReInstanceStorage skipped.");
            }
        }

        /// <summary>
        /// Deletes the database file only when the root has a Storage that is already closed and a
        /// non-empty file name. An open storage is left alone, so CloseDataStorage must come first.
        /// </summary>
        private void DeleteDataStorage()
        {
            if (dataStorage != null)
            {
                if (dataStorage.Storage != null)
                {
                    if (!dataStorage.Storage.IsOpened())
                    {
                        if (!string.IsNullOrEmpty(dataStorage.dbFileName))
                        {
                            try
                            {
                                /*
                                 * At this point the Perst storage must be closed, otherwise the file cannot be deleted.
                                 */
                                /*
                                 * Set the normal file attributes to db.dbs. Due to some strange behavior of Perst it
                                 * can often result in an exception "Access is denied" otherwise.
                                 */
                                ideaLogger.LogDebug("Setting the normal file attributes for the database file '" + dataStorage.dbFileName + "'...");
                                File.SetAttributes(dataStorage.dbFileName, FileAttributes.Normal);

                                /*
                                 * Attempt to delete the file.
                                 */
                                ideaLogger.LogDebug("Deleting the database file '" + dataStorage.dbFileName + "'...");
                                File.Delete(dataStorage.dbFileName);
                            }
                            catch (Exception ex)
                            {
                                // A failed deletion is only logged. Clear carries on, and
                                // ReInstanceStorage reopens the file that stayed.
                                ideaLogger.LogWarning("Deletion of the Perst database failed", ex);
                            }
                        }
                        else
                        {
                            ideaLogger.LogDebug("Deleting the database file skipped, because the file name does not contain a valid string.");
                        }
                    }
                    else
                    {
                        ideaLogger.LogDebug("Deleting the database file skipped, because the storage is not opened.");
                    }
                }
                else
                {
                    ideaLogger.LogDebug("Deleting the database file skipped, because storage storage is null.");
                }
            }
            else
            {
                ideaLogger.LogDebug("Deleting the database file skipped, because storage is null.");
            }
        }

        /// <summary>
        /// Closes the root's storage when it is open; every other case is only logged, so a second
        /// call just logs.
        /// </summary>
        private void CloseDataStorage()
        {
            if (dataStorage != null)
            {
                if (dataStorage.Storage != null)
                {
                    if (dataStorage.Storage.IsOpened())
                    {
                        ideaLogger.LogDebug("Closing the database...");
                        dataStorage.Storage.Close();
                    }
                    else
                    {
                        ideaLogger.LogDebug("Closing the database file skipped, because the storage is not opened.");
                    }
                }
                else
                {
                    ideaLogger.LogDebug("Closing the database file skipped, because storage storage is null.");
                }
            }
            else
            {
                ideaLogger.LogDebug("Closing the database file skipped, because storage is null.");
            }
        }
        /// <summary>
        /// Write version of application with calculation to file for the solver
        /// </summary>
        /// <param name="writer"></param>
        private void WriteIdeaVersion(IList<string> writer)
        {
            // GetCallingAssembly names the assembly of the method that called this one. Any
            // failure is logged and the version line is left out of the deck.
            try
            {
                string version = System.Reflection.Assembly.GetCallingAssembly().GetName().Version.ToString();

                writer.Add("$ Idea TorneRa version: " + version);
            }
            catch (Exception ex)
            {
                ideaLogger.LogWarning("System can not get assembly for geting version of application.", ex);
            }
        }

        /// <summary>
        /// Builds the deck in a fixed order. The version line and the control lines for solution
        /// type, export flag, autospc, mesh division and load cases come first, then BEGIN BULK.
        /// Materials, nodes, vertices, elements with their properties, bonds, constraints, lists,
        /// connectors, load impulses, the analysis parameter blocks and the eigb entries follow,
        /// and ENDDATA comes last. Collections not passed here, such as RbesWeld, MaterialsNelWelds
        /// and the weld maps, do not reach the deck.
        /// </summary>
        private void GetExchangeFileStrings(IList<string> writerStrings)
        {
            WriteIdeaVersion(writerStrings);
            WriteAnalysisType(writerStrings);
            WriteExportResultType(writerStrings);
            WriteAutoSpc(writerStrings);
            WriteDivision(dataStorage.meshSetupData, writerStrings);
            // Load cases write their control data before BEGIN BULK and their impulses inside the
            // bulk part, through WriteLoadImpulses near the end.
            WriteLoadCases(dataStorage.loadCases, writerStrings);
            writerStrings.Add("BEGIN BULK");

            WriteList(dataStorage.materialsIso, writerStrings);
            WriteList(dataStorage.materialDiagrams, writerStrings);
            WriteList(dataStorage.materialTemperatureDependentDiagrams, writerStrings);
            WriteList(dataStorage.materialsNel, writerStrings);
            WriteList(dataStorage.materialsNelConcrete, writerStrings);
            WriteList(dataStorage.materialsNelConcreteMatS7, writerStrings);
            WriteList(dataStorage.materialsNelConcreteSLS, writerStrings);
            WriteList(dataStorage.materialsNelConcreteMatS8, writerStrings);
            WriteList(dataStorage.materials30, writerStrings);
            WriteList(dataStorage.materialsAnisotropic, writerStrings);
            WriteList(dataStorage.materialsHeatTransferIsotropic, writerStrings);
            WriteList(dataStorage.materialsThermalTemperatureDependence, writerStrings);
            WriteList(dataStorage.materialsIsoTemperatureDependence, writerStrings);

            // Nodes go through the IPoint3D overload of WriteList, so ids listed under the nodes'
            // type name in ExcludeElements are skipped.
            WriteList(dataStorage.nodes, writerStrings);
            WriteList(dataStorage.vertices, writerStrings);
            WriteList(dataStorage.femElements1D, writerStrings);
            WriteList(dataStorage.physicalTypes1D, writerStrings);
            WriteList(dataStorage.cord2Rs, writerStrings);

            WriteList(dataStorage.psshells, writerStrings);
            WriteList(dataStorage.pSolids, writerStrings);
            WriteList(dataStorage.femElement2D, writerStrings);
            // Surface
            WriteList(dataStorage.femElement2DPoly, writerStrings);

            //Volume
            WriteList(dataStorage.femElement3D, writerStrings);



            WriteList(dataStorage.concreteReinforcementBonds, writerStrings);
            WriteList(dataStorage.concreteReinforcementBondElements, writerStrings);
            WriteList(dataStorage.concreteReinforcementBushElements, writerStrings);
            // Single point constraints go through WriteListSpc, which honours
            // SinglePointsConstraintAbsented instead of ExcludeElements.
            WriteListSpc(writerStrings);
            WriteList(dataStorage.elementsLists, writerStrings);
            WriteList(dataStorage.gridLists, writerStrings);
            WriteList(dataStorage.tendonElements, writerStrings);
            WriteList(dataStorage.rbes, writerStrings);
            WriteList(dataStorage.rbes3, writerStrings);
            WriteList(dataStorage.mpcs, writerStrings);
            WriteList(dataStorage.springs, writerStrings);
            WriteList(dataStorage.pbushs20, writerStrings);
            WriteList(dataStorage.pbushs21, writerStrings);
            WriteList(dataStorage.pbushs, writerStrings);
            WriteList(dataStorage.csdefcs, writerStrings);
            WriteList(dataStorage.epsNulaShs, writerStrings);
            WriteList(dataStorage.cbconds, writerStrings);
            WriteList(dataStorage.cbushs, writerStrings);
            WriteList(dataStorage.pgaps, writerStrings);
            WriteList(dataStorage.cgaps, writerStrings);
            WriteList(dataStorage.contactElements, writerStrings);
            WriteList(dataStorage.reinforcementOptimizationGroups, writerStrings);
            WriteList(dataStorage.optimizationConstraints, writerStrings);
            WriteLoadImpulses(dataStorage.loadCases, writerStrings);
            // Each parameter writer checks analysisType itself. Optimization gets both the
            // nonlinear parameter lists and the optimization parameter,
            // LinearTransientTemperatures gets TsTepn5 and TempD, Topology and NonlinearNonlinear
            // get their own block, and Static gets none.
            WriteNelParam(analysisType, dataStorage.nlparm6s, dataStorage.lStepss, writerStrings);
            WriteTsTepnParam(analysisType, dataStorage.tsTepn5, writerStrings);
            WriteTempDParam(analysisType, dataStorage.tempD, writerStrings);
            WriteTopoParam(analysisType, dataStorage.topos, writerStrings);
            WriteTopoNlParam(analysisType, dataStorage.toposNl, writerStrings);
            WriteOptimizationParam(analysisType, dataStorage.optimizationParam, writerStrings);
            WriteList(eigbs, writerStrings);

            writerStrings.Add("ENDDATA");

        }

        /// <summary>
        /// Write inputFile exchange.
        /// </summary>
        /// <param name="encrypted"></param>
        public void WriteExchangeFile(bool encrypted)
        {
            IList<string> writerStrings = new List<string>();
            GetExchangeFileStrings(writerStrings);

            // With Directory "work", encrypted true writes work/SolverFile.nasc through
            // EncryptHelper, and false writes work/SolverFile.nas as plain text. fileExtension is
            // fixed at .nas by both constructors.
            var inputFile = NameSolverInputFileNoExt + (encrypted ? ".nasc" : fileExtension);
            WriteTextFile(inputFile, writerStrings, encrypted);
        }


        protected void WriteTextFile(string inputFile, IList<string> writerStrings, bool encrypted)
        {

            if (encrypted)
            {
                EncryptHelper.WriteToFile(inputFile, writerStrings);
            }
            else
            {
                // Append false means an existing file is overwritten; each string becomes one
                // line, in list order.
                TextWriter writer = new StreamWriter(inputFile, false);

                foreach (var str in writerStrings)
                {

                    writer.WriteLine(str);

                }
                writer.Close();
            }
        }




        /// <summary>
        /// Maps the analysis type to a single solution line. Nonlinear gives sol 106, plus nlngeom
        /// = YES when NlnGeom is true; ContinuousDamage gives 135, LinearTransientTemperatures 159,
        /// Topology 211, Optimization 207 and NonlinearNonlinear 217. Any other type, including the
        /// starting Static, writes nothing.
        /// </summary>
        private void WriteAnalysisType(IList<string> writer)
        {
            if (analysisType == SolverAnalysisType.Nonlinear)
            {
                writer.Add("sol 106");
                if (nlnGeom)
                    writer.Add("nlngeom = YES");
            }
            else if (analysisType == SolverAnalysisType.ContinuousDamage)
            {
                writer.Add("sol 135");
            }
            else if (analysisType == SolverAnalysisType.LinearTransientTemperatures)
            {
                writer.Add("sol 159");
            }
            else if (analysisType == SolverAnalysisType.Topology)
            {
                writer.Add("sol 211");
            }
            else if (analysisType == SolverAnalysisType.Optimization)
            {
                writer.Add("sol 207");
            }
            else if (analysisType == SolverAnalysisType.NonlinearNonlinear)
            {
                writer.Add("sol 217");
            }
        }

        /// <summary>
        /// Only the shell geometric forces option adds a line; every other export type adds none.
        /// </summary>
        private void WriteExportResultType(IList<string> writer)
        {
            if (exportResultType == SolverExportResultType.AdditionalResultShellGeometricForces)
            {
                writer.Add($"EXPSHELLG = YES");
            }
        }


        private void WriteAutoSpc(IList<string> writer)
        {
            if (!autoSpc)
            {
                writer.Add("autospc = no");
            }
        }

        /// <summary>
        /// Single-object form: for Nonlinear or ContinuousDamage it writes the nlparm6 text, and
        /// adds lsteps only when that object reports IsAnyCoeffs. Unlike the list form, it writes
        /// nothing for Optimization.
        /// </summary>
        [Obsolete]
        private void WriteNelParam(
              SolverAnalysisType analysisType,
              INlparm6 nlparm6,
            ILSteps lsteps,
            IList<string> writer)
        {
            if (analysisType == SolverAnalysisType.Nonlinear || analysisType == SolverAnalysisType.ContinuousDamage)
            {
                writer.Add(nlparm6.ToString());
                if (lsteps.IsAnyCoeffs)
                    writer.Add(lsteps.ToString());
            }
        }

        /// <summary>
        /// Writes every NlParm6s entry, then every LStepss entry, for Nonlinear, ContinuousDamage
        /// and Optimization. Empty lists write nothing, and no IsAnyCoeffs check is made.
        /// </summary>
        private void WriteNelParam(
                 SolverAnalysisType analysisType,
          IList<INlparm6> nlparm6s,
       IList<ILSteps> lstepss,
       IList<string> writer)
        {
            if (analysisType == SolverAnalysisType.Nonlinear || analysisType == SolverAnalysisType.ContinuousDamage || analysisType == SolverAnalysisType.Optimization)
            {
                foreach (var nlparm6 in nlparm6s)
                {
                    writer.Add(nlparm6.ToString());
                }

                foreach (var lsteps in lstepss)
                {
                    writer.Add(lsteps.ToString());

                }
            }
        }

        /// <summary>
        /// This writer and WriteTempDParam both act only for LinearTransientTemperatures, each
        /// writing its object's text as one line.
        /// </summary>
        private void WriteTsTepnParam(
              SolverAnalysisType analysisType,
              ITsTepn5 tsTepn5,
            IList<string> writer)
        {
            if (analysisType == SolverAnalysisType.LinearTransientTemperatures)
            {
                writer.Add(tsTepn5.ToString());
            }
        }

        private void WriteTempDParam(
            SolverAnalysisType analysisType,
          ITempD tempD,
          IList<string> writer)
        {
            if (analysisType == SolverAnalysisType.LinearTransientTemperatures)
            {
                writer.Add(tempD.ToString());
            }
        }

        /// <summary>
        /// This writer and the two after it each act for exactly one analysis type (Topology,
        /// NonlinearNonlinear, Optimization), writing one line from the object's text.
        /// </summary>
        private void WriteTopoParam(
        SolverAnalysisType analysisType,
        ITopos topos,
       IList<string> writer)
        {
            if (analysisType == SolverAnalysisType.Topology)
            {
                writer.Add(topos.ToString());
            }
        }

        private void WriteTopoNlParam(
            SolverAnalysisType analysisType,
            IToposNl toposNl,
           IList<string> writer)
        {
            if (analysisType == SolverAnalysisType.NonlinearNonlinear)
            {
                writer.Add(toposNl.ToString());
            }
        }

        private void WriteOptimizationParam(
        SolverAnalysisType analysisType,
        IOptimizationParam optimizationParam,
       IList<string> writer)
        {
            if (analysisType == SolverAnalysisType.Optimization)
            {
                writer.Add(optimizationParam.ToString());
            }
        }

		/// <summary>
		/// Delegates to a new AnalysisModelOperation, passing this model; no state is kept between
		/// calls.
		/// </summary>
		public IList<IFemElement2D> GetFemElements( IMember2D member2D, IPoint3D point, bool isLcs, object areaDefinition )
        {
            AnalysisModelOperation analysisModelOperation = new AnalysisModelOperation();
            return analysisModelOperation.GetFemElements(this,  member2D, point, isLcs, areaDefinition);            
        }




        /// <summary>
        /// Scans all springs and returns a new list of those whose Node0 equals the given node id,
        /// empty when none match; only Node0 is compared.
        /// </summary>
        public IList<ISpring> GetSpringsNode(int nodeIde)
        {
            IList<ISpring> springs = new List<ISpring>();
            foreach (var spr in Springs)
            {
                if (spr.Node0 == nodeIde)
                {
                    springs.Add(spr);
                }
            }
            return springs;
        }





        /// <summary>
        /// Rebuilds the node cache from scratch. Each entry of Nodes must be a Node, since the
        /// foreach casts it, and ids must be unique, since Dictionary.Add throws on a repeated key.
        /// </summary>
        public void RefreshMappedNodes()
        {
            mapedNodes.Clear();
            foreach (Node n in Nodes)
            {
                mapedNodes.Add(n.Id, n);
            }
        }

        /// <summary>
        /// The next MapedNodes read rebuilds the cache from Nodes.
        /// </summary>
        public void ClearMappedNodes()
        {
            mapedNodes.Clear();
        }

        /// <summary>
        /// Looks up MapSinglePointConstraintLine by load case id, then by segment id, and keeps
        /// only constraints whose ID equals the load case id. A missing load case or segment gives
        /// an empty list, never null. For lcid 2 and a segment mapping to constraints with IDs 2, 2
        /// and 3, the two with ID 2 are returned.
        /// </summary>
        public IList<ISinglePointConstraint> ListSpcsLineSupports(int lineSupportSegmentId, int lcid)
        {
            IList<ISinglePointConstraint> supportSpcs = new List<ISinglePointConstraint>();
            var spcsExist = MapSinglePointConstraintLine;

            if (spcsExist.TryGetValue(lcid, out IDictionary<int, IList<ISinglePointConstraint>> loadCaseSupportSpcs))
            {
                IList<ISinglePointConstraint> spcs = new List<ISinglePointConstraint>();
                if (loadCaseSupportSpcs.TryGetValue(lineSupportSegmentId, out spcs))
                {
                    foreach (var item in spcs)
                    {
                        if (item.ID == lcid)
                        {
                            supportSpcs.Add(item);
                        }
                    }
                }
            }
            return supportSpcs;
        }

        /// <summary>
        /// Creates the MeshIndexes on the first call with the root's storage and marks the root
        /// modified, so the new reference is saved on the next Commit; later calls return the same
        /// object.
        /// </summary>
        internal MeshIndexes GetMeshIndexes()
        {
            if (dataStorage.meshIndexes == null)
            {
                dataStorage.meshIndexes = new MeshIndexes(dataStorage.Storage);
                dataStorage.Modify();
            }
            return dataStorage.meshIndexes;
        }

        #region protected methods

        /// <summary>
        /// Writes each element's ToString as one line, skipping ids listed for the first element's
        /// type name. C# overload resolution picks among the three WriteList forms by static
        /// element type: IAnalysisElemBase sequences land here, IPoint3D sequences in the next
        /// form, and anything else in the unfiltered IEnumerable form.
        /// </summary>
        protected void WriteList(IEnumerable<IAnalysisElemBase> array, IList<string> writer)
        {
            var elements = array;
            IList<int> exclList = GetExcludElements(array);
            if (exclList != null && exclList.Any())
            {
                // Contains is a linear search on the id list. The Where is lazy and is evaluated
                // while the loop below runs.
                elements = array.Where(it => !exclList.Contains(it.ID));
            }

            foreach (var el in elements)
            {
                var str = el.ToString();

                writer.Add(str);
            }
        }


        protected void WriteList(IEnumerable<IPoint3D> array, IList<string> writer)
        {
            var elements = array;
            IList<int> exclList = GetExcludElements(array);
            if (exclList != null && exclList.Any())
            {
                // Points that are not model items have no Id to check and are always written.
                elements = array.Where(it => it is IModelItem ? !exclList.Contains((it as IModelItem).Id) : true);
            }
            foreach (var node in elements)
            {
                var str = node.ToString();

                writer.Add(str);
            }
        }

        /// <summary>
        /// No exclusion filtering here: every item is written through its ToString.
        /// </summary>
        protected void WriteList(IEnumerable array, IList<string> writer)
        {

            foreach (var n in array)
            {
                string str = n.ToString();
                writer.Add(str);
            }
        }

        /// <summary>
        /// With no entries in the absented map, every constraint is written. Otherwise a constraint
        /// is left out only when its UniqueId maps to true: for {12: true, 13: false}, UniqueId 12
        /// is skipped while 13 and any unmapped id are written, because TryGetValue leaves absented
        /// false on a miss.
        /// </summary>
        protected void WriteListSpc(IList<string> writer)
        {
            if (SinglePointsConstraintAbsented.Count == 0)
            {
                foreach (var spc in SinglePointsConstraint)
                {
                    var str = spc.ToString();
                    writer.Add(str);
                }
            }
            else
            {
                foreach (var spc in SinglePointsConstraint)
                {
                    bool absented;
                    SinglePointsConstraintAbsented.TryGetValue(spc.UniqueId, out absented);
                    if (!absented)
                    {
                        var str = spc.ToString();
                        writer.Add(str);
                    }
                }
            }
        }

        /// <summary>
        /// Each load case writes its own impulse lines, in list order.
        /// </summary>
        protected void WriteLoadImpulses(IList<ISolverLoadCase> loadCases, IList<string> writer)
        {
            foreach (var loadCase in loadCases)
            {
                loadCase.WriteLoadImpulses(writer);
            }
        }

        /// <summary>
        /// Set indexes start at 1 and follow list order, so the third load case is written with set
        /// index 3; reordering LoadCases changes the numbers.
        /// </summary>
        protected void WriteLoadCases(IList<ISolverLoadCase> loadCases, IList<string> writer)
        {
            int setIndex = 1;
            foreach (var loadCase in loadCases)
            {
                loadCase.WriteData(writer, AnalysisType, setIndex);
                setIndex++;
            }
        }

        /// <summary>
        /// Writes a line only for values that differ from the ones treated as implicit here. BarDiv
        /// 8 gives BARDIV=8 while BarDiv 5 gives nothing, and RodDiv 3 gives nothing. Divtoloned is
        /// formatted through NastranFormat and written only above 0.001.
        /// </summary>
        private void WriteDivision(IMeshSetup meshSetup, IList<string> writer)
        {
            if (meshSetup.BarDiv != 5)
            {
                writer.Add("BARDIV="+ meshSetup.BarDiv);
            }
            if (meshSetup.RodDiv != 3)
            {
                writer.Add("RODDIV=" + meshSetup.RodDiv);
            }
            if (meshSetup.Divtoloned > 0.001)
            {
                string div = NastranFormat.DoubleToString(meshSetup.Divtoloned);
                
                writer.Add("divtoloned=" + div);
            }
        }

        /// <summary>
        /// Fills the cache only when it is empty. An empty node list leaves it empty, so the scan
        /// repeats on every read, while a filled cache is never updated by later changes to Nodes.
        /// </summary>
        protected void SetMappedNodes()
        {
            if (mapedNodes.Count == 0)
            {
                foreach (Node node in Nodes)
                {
                    mapedNodes.Add(node.Id, node);
                }
            }
        }

        /// <summary>
        /// Builds one closed outline per 2D element when the cache is empty. A quad with nodes 1,
        /// 2, 3, 4 gets segments 1-2, 2-3, 3-4 and 4-1; any other element gets the triangle 1-2,
        /// 2-3, 3-1. Every corner id must be in MapedNodes, since the indexer throws on a missing
        /// key, and element IDs must be unique for Add.
        /// </summary>
        protected void SetMappedRegions()
        {
            if (mappedRegions.Count == 0)
            {

                foreach (var el in FemElements2D)
                {
                    IRegion3D region = new Region3D();
                    mappedRegions.Add(el.ID, region);
                    IPoint3D p0 = MapedNodes[el.IdNode0];
                    IPoint3D p1 = MapedNodes[el.IdNode1];
                    IPoint3D p2 = MapedNodes[el.IdNode2];
                    ISegment3D s0 = new LineSegment3D(p0, p1);
                    ISegment3D s1 = new LineSegment3D(p1, p2);
                    if (el.IsQuad4)
                    {
                        IPoint3D p3 = MapedNodes[el.IdNode3];
                        ISegment3D s2 = new LineSegment3D(p2, p3);
                        ISegment3D s3 = new LineSegment3D(p3, p0);
                        region.Outline.Add(s0);
                        region.Outline.Add(s1);
                        region.Outline.Add(s2);
                        region.Outline.Add(s3);
                    }
                    else
                    {
                        ISegment3D s2 = new LineSegment3D(p2, p0);
                        region.Outline.Add(s0);
                        region.Outline.Add(s1);
                        region.Outline.Add(s2);
                    }
                }
            }
        }

        /// <summary>
        /// ToDictionary throws on a repeated ID. The cache is rebuilt whenever it is null or empty,
        /// but a filled cache does not follow later list changes until ClearMaps sets it to null.
        /// </summary>
        private void SetMappedElements1D()
        {
            if (mappedElements1D == null || mappedElements1D.Count == 0)
            {
                mappedElements1D = FemElements1D.ToDictionary(it => it.ID, it => it);
            }
        }

        /// <summary>
        /// Same rule as the 1D cache, over FemElements2D; the 3D form below works the same way over
        /// FemElements3D.
        /// </summary>
        private void SetMappedElements2D()
        {
            if (mappedElements2D == null || mappedElements2D.Count == 0)
            {
                mappedElements2D = FemElements2D.ToDictionary(it => it.ID, it => it);
            }
        }

        private void SetMappedElements3D()
        {
            if (mappedElements3D == null || mappedElements3D.Count == 0)
            {
                mappedElements3D = FemElements3D.ToDictionary(it => it.ID, it => it);
            }
        }

        /// <summary>
        /// Appends the extension to the deck base path. A missing file is logged and skipped, while
        /// a failing File.Delete throws to the caller.
        /// </summary>
        private void DeleteSolverFile(string ext)
        {
            var fileName = NameSolverInputFileNoExt + ext;
            if (File.Exists(fileName))
            {
                ideaLogger.LogDebug("Deleting solver file '" + fileName + "'...");
                File.Delete(fileName);
            }
            else
            {
                ideaLogger.LogDebug("Skipping deletion of the inexistent solver file '" + fileName + "'.");
            }
        }

        /// <summary>
        /// Extension of the solver's status file; SolverStatus reads it and DeleteSolverFiles
        /// removes it.
        /// </summary>
        public static readonly string SolverErrFileExt = ".err";
        #endregion


        /// <summary>
        /// Flushes the root's storage without committing or marking the root modified.
        /// </summary>
        public void Flush()
        {
            ideaLogger.LogDebug("Flush.");
            this.dataStorage.Storage.Flush();
        }

        /// <summary>
        /// Replaces this model's contents with those of src, which must be an AnalysisModelK2,
        /// because its lists are read through the as cast. ClearMaps runs first, so every Add into
        /// a map meets an empty target and no key collides. If src is this same instance, that
        /// clearing also empties the source and nothing is copied. Lists not named below, such as
        /// MaterialsNel and FemElements2DPoly, stay empty.
        /// </summary>
        public void AddReferencies(IAnalysisModel src)
        {
            ClearMaps();
            //Core objects
            AnalysisModelK2 analysisModel2 = src as AnalysisModelK2;
            // The mesh setup is cloned through ICloneable, so later edits on either model leave
            // the other's setup alone. The AddRange lines below need the backing collections to be
            // List<T>, as the constructors and OnLoad create them, and they add the same element
            // objects as src.
            MeshSetupData = (src.MeshSetupData as ICloneable).Clone() as IMeshSetup;

            (PhysicalTypes1D as List<PhysicalType1DGeneral>).AddRange(analysisModel2.PhysicalTypes1D);
            (MaterialsIso as List<MaterialIso>).AddRange(analysisModel2.MaterialsIso);
            AddCloned(MaterialsFoundation, analysisModel2.MaterialsFoundation);
            (Nodes as List<IPoint3D>).AddRange(analysisModel2.Nodes);
            (FemElements1D as List<IFemElement1D>).AddRange(analysisModel2.FemElements1D);
            (FemElements2D as List<IFemElement2D>).AddRange(analysisModel2.FemElements2D);
            (SinglePointsConstraint as List<ISinglePointConstraint>).AddRange(analysisModel2.SinglePointsConstraint);
            // The dictionary helpers copy key-value pairs, so each target shares the source's
            // value lists, nodes and materials.
            AddRange(MapStructuralElem1D, src.MapStructuralElem1D);
            (LoadCases as List<ISolverLoadCase>).AddRange(analysisModel2.LoadCases);
            AddRange(MapStructuralElem2D, src.MapStructuralElem2D);
            (Pshells as List<Pshell>).AddRange(analysisModel2.Pshells);
            (Cord2Rs as List<ICord2R>).AddRange(analysisModel2.Cord2Rs);
            (ElementsLists as List<IElementsList>).AddRange(analysisModel2.ElementsLists);
            AddRange(MapMaterials, analysisModel2.MapMaterials);
            AddRange(MapMaterials40, analysisModel2.MapMaterials40);

            //dependent objects
            (Rbes as List<Rbe2>).AddRange(analysisModel2.Rbes);
            (RbesWeld as List<Rbe2>).AddRange(analysisModel2.RbesWeld);
            (Rbes3 as List<IRbe3>).AddRange(analysisModel2.Rbes3);
            AddCloned(CBconds, analysisModel2.CBconds);
            AddCloned(Springs, analysisModel2.Springs);
            // AddMapSpring clears the target itself before copying the pairs.
            AddMapSpring(MapShearSprings, analysisModel2.MapShearSprings);
            AddRange(MapPointOnLine, analysisModel2.MapPointOnLine);
            (Mpcs as List<IMpc>).AddRange(analysisModel2.Mpcs);
            (CBushs as List<IFemElement1D>).AddRange(analysisModel2.CBushs);
            AddCloned(PBushs20, analysisModel2.PBushs20);
            AddCloned(PBushs21, analysisModel2.PBushs21);
            AddCloned(Csdefcs, analysisModel2.Csdefcs);
            AddRange(MapWeldPoints, analysisModel2.MapWeldPoints);

            (ContactElements as List<IContactElement>).AddRange(analysisModel2.ContactElements);
            AddRange(MapConnectorElement, analysisModel2.MapConnectorElement);
            AddRange(MapSpringLCS, analysisModel2.MapSpringLCS);
            (CGaps as List<ICGap>).AddRange(analysisModel2.CGaps);
            (PGaps as List<IPGap>).AddRange(analysisModel2.PGaps);
            AddRange(MapReferencePoints, analysisModel2.MapReferencePoints);
            (NlParm6s as List<INlparm6>).AddRange(analysisModel2.NlParm6s);
            (LStepss as List<ILSteps>).AddRange(analysisModel2.LStepss);

            (FemElements3D as List<IFemElement3D>).AddRange(analysisModel2.FemElements3D);

            // Built from the source list rather than sharing it.
            EigbIgnoreList = new ElementsList(analysisModel2.EigbIgnoreList);
        }

        /// <summary>
        /// Adds one copy per source item, made by the CBcond copy constructor, so later edits to
        /// the source's conditions do not reach this model.
        /// </summary>
        private void AddCloned(IList<CBcond> trg, IList<CBcond> src)
        {
            foreach (var cbcond in src)
            {
                CBcond cbcond1 = new CBcond(cbcond);
                trg.Add(cbcond1);
            }
        }

        /// <summary>
        /// Replaces the target's entries with those of the source; the int lists stay shared
        /// between both maps.
        /// </summary>
        private void AddMapSpring(IDictionary<int, IList<int>> trg, IDictionary<int, IList<int>> src)
        {
            trg.Clear();
            foreach (var kv in src)
            {
                trg.Add(kv);
            }
        }

        /// <summary>
        /// Copy of MaterialsNel kept by RemoveNonlinearity for RestoreNonlinearity; null until the
        /// first RemoveNonlinearity call.
        /// </summary>
        IList<IMaterialNonlinearity> materialsNelStore;

        /// <summary>
        /// Switches the model to linear behaviour in place. It saves and empties MaterialsNel,
        /// turns off foundation nonlinearity and copies KS and KT into the other bush stiffness
        /// fields. Calling it twice stores the already emptied list, so a later RestoreNonlinearity
        /// gives an empty MaterialsNel.
        /// </summary>
        public void RemoveNonlinearity()
        {
            materialsNelStore = MaterialsNel.ToList();
            MaterialsNel.Clear();
            RemoveNonlinearity(MaterialsFoundation);
            RemoveNonlinearity(PBushs20);
            RemoveNonlinearity(PBushs21);

        }

        /// <summary>
        /// Sets Lin, copies KS into KSN and KT into both KTC and KTN, and clears Ucrit. The old
        /// values are not kept, so RestoreNonlinearity cannot bring them back.
        /// </summary>
        private void RemoveNonlinearity(IList<IPBush21> pBushs21)
        {
            foreach (var ps in pBushs21)
            {
                ps.Lin = true;
                ps.KSN = ps.KS;
                ps.KTC = ps.KT;
                ps.KTN = ps.KT;
                ps.Ucrit = false;
            }

        }

        /// <summary>
        /// Puts back only MaterialsNel, as a new list copied from the stored one and assigned into
        /// the root. Foundation materials and bushes keep the values RemoveNonlinearity wrote, and
        /// without an earlier RemoveNonlinearity nothing changes.
        /// </summary>
        public void RestoreNonlinearity()
        {
            if (materialsNelStore != null)
            {
                MaterialsNel = materialsNelStore.ToList();
            }

        }

        /// <summary>
        /// Clears FlagNonlinear and sets ReductionFactor to 1 on each foundation material, in
        /// place.
        /// </summary>
        private void RemoveNonlinearity(IList<IMaterial30> items)
        {
            foreach (var item in items)
            {
                item.FlagNonlinear = false;
                item.ReductionFactor = 1;
            }
        }

        /// <summary>
        /// Each source item reaches the Material30 copy constructor through an as cast, so the
        /// items are expected to be Material30 instances.
        /// </summary>
        private void AddCloned(IList<IMaterial30> items, IList<IMaterial30> srcItems)
        {
            foreach (var item in srcItems)
            {
                var clo = new Material30(item as Material30);
                items.Add(clo);
            }
        }

        /// <summary>
        /// Each source item reaches the Spring copy constructor through an as cast, so the items
        /// are expected to be Spring instances.
        /// </summary>
        private void AddCloned(IList<ISpring> items, IList<ISpring> srcItems)
        {
            foreach (var item in srcItems)
            {
                var clo = new Spring(item as Spring);
                items.Add(clo);
            }
        }


        /// <summary>
        /// Same as the PBush21 form without the Lin flag: KSN takes KS, KTC and KTN take KT, and
        /// Ucrit is cleared.
        /// </summary>
        private void RemoveNonlinearity(IList<IPBush20> pbushs)
        {
            foreach (var ps in pbushs)
            {
                ps.KSN = ps.KS;
                ps.KTC = ps.KT;
                ps.KTN = ps.KT;
                ps.Ucrit = false;
            }
        }

        /// <summary>
        /// Each source item reaches the PBush20 copy constructor through an as cast; the PBush21
        /// form below works the same way.
        /// </summary>
        private void AddCloned(IList<IPBush20> items, IList<IPBush20> srcItems)
        {
            foreach (var item in srcItems)
            {
                var clo = new PBush20(item as PBush20);
                items.Add(clo);
            }
        }

        private void AddCloned(IList<IPBush21> items, IList<IPBush21> srcItems)
        {
            foreach (var item in srcItems)
            {
                var clo = new PBush21(item as PBush21);
                items.Add(clo);
            }
        }

        /// <summary>
        /// Csdefc items are copied through their copy constructor directly, with no cast.
        /// </summary>
        private void AddCloned(IList<Csdefc> items, IList<Csdefc> srcItems)
        {
            foreach (var item in srcItems)
            {
                var clo = new Csdefc(item);
                items.Add(clo);
            }
        }

        /// <summary>
        /// Adds each pair with Add, which throws ArgumentException if the key is already in the
        /// target; AddReferencies avoids that by clearing first. The inner dictionaries are shared,
        /// not copied.
        /// </summary>
        private void AddRange(IDictionary<int, IDictionary<int, Node>> items,
            IDictionary<int, IDictionary<int, Node>> srcItems)
        {
            foreach (var item in srcItems)
            {
                items.Add(item);
            }
        }

        /// <summary>
        /// The remaining AddRange forms follow the same rule: pairs are added one by one, a
        /// repeated key throws, and reference values are shared with the source.
        /// </summary>
        private void AddRange(IDictionary<int, int> items,
            IDictionary<int, int> srcItems)
        {
            foreach (var item in srcItems)
            {
                items.Add(item);
            }
        }

        private void AddRange(IDictionary<int, IList<int>> items,
            IDictionary<int, IList<int>> srcItems)
        {
            foreach (var item in srcItems)
            {
                items.Add(item);
            }
        }

        private void AddRange(IDictionary<int, IList<IPoint3D>> items,
            IDictionary<int, IList<IPoint3D>> srcItems)
        {
            foreach (var item in srcItems)
            {
                items.Add(item);
            }
        }

        private void AddRange(IDictionary<int, Node> items,
            IDictionary<int, Node> srcItems)
        {
            foreach (var item in srcItems)
            {
                items.Add(item);
            }
        }

        private void AddRange(IDictionary<IMaterial, int> items,
            IDictionary<IMaterial, int> srcItems)
        {
            foreach (var item in srcItems)
            {
                items.Add(item);
            }
        }

        private void AddRange(IDictionary<int, IList<IFemElement1D>> items,
            IDictionary<int, IList<IFemElement1D>> srcItems)
        {
            foreach (var item in srcItems)
            {
                items.Add(item);
            }
        }

        private void AddRange(IDictionary<int, IList<IFemElement2D>> items,
            IDictionary<int, IList<IFemElement2D>> srcItems)
        {
            foreach (var item in srcItems)
            {
                items.Add(item);
            }
        }
    }
}
