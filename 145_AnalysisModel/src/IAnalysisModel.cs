namespace AnalysisModel
{
    using System;
    using System.Collections.Generic;
    using GALVENO.Geometry3D;
    using GALVENO.StructModel.Libraries.Material;
    using GALVENO.StructModel.Structure;

    /// <summary>
    /// The analysis model of a structure as the solvers see it (implemented by AnalysisModelK2,
    /// stored in its Perst database): nodes, elements, properties, materials, constraints and load
    /// cases, the maps from the structural model's items to them, and the solver input file
    /// (NameSolverInputFileNoExt plus ".nas", or ".nasc" when encrypted).
    /// </summary>
    public interface IAnalysisModel : IDisposable
    {
        string NameSolverInputFileNoExt { get; }

        string Directory { get; set; }

        IList<PhysicalType1DGeneral> PhysicalTypes1D { get; set; }

        IList<MaterialIso> MaterialsIso { get; set; }

        IMeshSetup MeshSetupData { get; set; }

        IList<IPoint3D> Nodes { get; set; }

        IList<IFemElement1D> FemElements1D { get; set; }

        IList<Rbe2> Rbes { get; set; }

        IList<Rbe2> RbesWeld { get; set; }

        IList<IRbe3> Rbes3 { get; set; }

        IList<IMpc> Mpcs { get; set; }

        IList<IContactElement> ContactElements { get; set; }

        IList<IMaterialNonlinearity> MaterialsNel { get; set; }

        IList<IMaterialNonlinearity> MaterialsNelWelds { get; set; }

        IList<IMaterialNonlinearityConcrete> MaterialsNelConcrete { get; set; }

        IList<IMaterialNonlinearityConcreteMatS7> MaterialsNelConcreteMatS7 { get; set; }

        IList<IMaterialHeatTransferIsotropic> MaterialsHeatTransferIsotropic { get; set; }

        IList<IMaterialThermalTemperatureDependence> MaterialsThermalTemperatureDependence { get; set; }

        IList<IMaterialIsoTemperatureDependence> MaterialsIsoTemperatureDependence { get; set; }

        IList<IMaterialDiagram> MaterialsDiagram { get; set; }

        IList<IMaterialTemperatureDependentDiagram> MaterialsTemperatureDependentDiagram { get; set; }

        IList<IMaterial30> MaterialsFoundation { get; set; }

        IList<IMaterialAnisotropic> MaterialsAnisotropic { get; set; }

        IList<IFemElement1D> CBushs { get; set; }

        IList<IPBush20> PBushs20 { get; set; }

        IList<IPBush21> PBushs21 { get; set; }

        IList<IPBush> PBushs { get; set; }

        IList<Csdefc> Csdefcs { get; set; }

        IList<CBcond> CBconds { get; set; }

        IDictionary<int, IList<IPoint3D>> MapWeldPoints { get; set; }

        IDictionary<int, IList<IFemElement2D>> MapWeldElements { get; set; }

        IList<Tuple<int, int>> MapContactPairs { get; set; }

        IList<ICGap> CGaps { get; set; }

        IList<IPGap> PGaps { get; set; }

        IDictionary<int, IPoint3D> MapBeamReferenceNode { get; set; }

        IDictionary<int, IDictionary<int, Node>> MapReferencePoints { get; set; }

        IList<INlparm6> NlParm6s { get; set; }

        ITsTepn5 TsTepn5 { get; set; }

        ITempD TempD { get; set; }

        IList<ISpring> Springs { get; set; }

        IDictionary<int, Node> MapPointOnLine { get; set; }

        IList<Pshell> Pshells { get; set; }

        IList<IPshell> PshellsItf { get; }

        IList<IFemElement2D> FemElements2D { get; set; }

        IList<ICord2R> Cord2Rs { get; set; }

        IDictionary<int, IList<IFemElement2D>> MapStructuralElem2D { get; set; }

        IDictionary<int, IList<int>> MapConnectorElement { get; set; }

        IDictionary<ISegment3D, IList<IPoint3D>> MapLineNodes { get; set; }

        IDictionary<ISegment3D, IList<IPoint3D>> MapLineNodes1D { get; set; }

        IDictionary<IMaterial, int> MapMaterials { get; set; }

        IDictionary<IMaterial, int> MapMaterials40 { get; set; }

        IDictionary<IMaterial, int> MapMaterialDiagrams { get; set; }

        IElementsList EigbIgnoreList { get; set; }

        IList<ISinglePointConstraint> SinglePointsConstraint { get; set; }

        IDictionary<int, bool> SinglePointsConstraintAbsented { get; set; }

        IDictionary<int, bool> FemsElement1DAbsented { get; }

        IList<Eigb> Eigbs { get; }

        IDictionary<int, IList<ISinglePointConstraint>> InstalledSpcs { get; }

        IDictionary<int, IList<int>> MapShearSprings { get; set; }

        IDictionary<int, IList<int>> MapSupportSprings { get; set; }

        IDictionary<int, IDictionary<int, ISinglePointConstraint>> MapSinglePointConstraint { get; set; }

        IDictionary<int, IDictionary<int, IList<ISinglePointConstraint>>> MapSinglePointConstraintLine { get; set; }

        IDictionary<int, IList<IFemElement1D>> MapStructuralElem1D { get; set; }

        IDictionary<int, IList<IFemElement1D>> MapStructureElem1D { get; set; }

        IDictionary<int, IRegion3D> MappedRegions { get; }

        IDictionary<int, IPoint3D> MapedNodes { get; set; }

        IList<ISolverLoadCase> LoadCases { get; set; }

        IList<ITendonElement> TendonElements { get; set; }

        IList<IElementsList> ElementsLists { get; set; }

        object StrainLoadMap { get; set; }

        SolverAnalysisType AnalysisType { get; set; }

        SolverExportResultType ExportResultType { get; set; }

        bool AutoSpc { get; set; }

        bool NlnGeom { get; set; }

        IDictionary<int, int> MapSpringLCS { get; }

        bool PrincipleAxisActive { get; set; }

        IDictionary<int, int> MapSpcToNodes { get; }

        IDictionary<int, IList<int>> MapSubsoil { get; }

        IDictionary<int, int> MapCrtBlock { get; }

        IList<IVertex> Vertices { get; set; }

        IDictionary<int, IList<IEmbedmentZone>> MapEmbedmentZones { get; }

        IPolyLine3D GetCentroidalLine(int structElement1DID);

        bool IsDataStorageValid();

        void Commit();

        void Modify();

        bool IsEmpty();

        void ClearMaps();

        void Clear();

        void WriteExchangeFile(bool encrypted);

        IList<IFemElement2D> GetFemElements(IMember2D member2D, IPoint3D point, bool isLcs, object areaDefinition);

        void RefreshMappedNodes();

        void Flush();
    }
}
