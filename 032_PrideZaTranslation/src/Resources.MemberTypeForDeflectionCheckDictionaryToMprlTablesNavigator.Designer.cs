namespace PrideZa.Translation {
    /// <summary>
    ///   Třída prostředků se silným typem pro vyhledávání lokalizovaných řetězců atd.
    /// </summary>
    // Tato třída byla automaticky generována třídou StronglyTypedResourceBuilder
    // pomocí nástroje, jako je ResGen nebo Visual Studio.
    // Chcete-li přidat nebo odebrat součást, upravte soubor .ResX a poté znovu spusťte nástroj ResGen
    // s možností /str nebo přestavte projekt VS.
    public partial class Resources {
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberTypeForDeflectionCheckDictionary_Vaznice.
        /// </summary>
        public static string MemberTypeForDeflectionCheckDictionary_Vaznice {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_Vaznice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberTypeForDeflectionCheckDictionary_Vazniky.
        /// </summary>
        public static string MemberTypeForDeflectionCheckDictionary_Vazniky {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_Vazniky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_CurrentOnly.
        /// </summary>
        public static string MemberVisibilityGroup_CurrentOnly {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_CurrentOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_CurrentToolTip_Text.
        /// </summary>
        public static string MemberVisibilityGroup_CurrentToolTip_Text {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_CurrentToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_Hinges.
        /// </summary>
        public static string MemberVisibilityGroup_Hinges {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_Hinges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_Members1D.
        /// </summary>
        public static string MemberVisibilityGroup_Members1D {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_Members1D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_Members2D.
        /// </summary>
        public static string MemberVisibilityGroup_Members2D {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_Members2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_StructuralModelData_Header.
        /// </summary>
        public static string MemberVisibilityGroup_StructuralModelData_Header {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_StructuralModelData_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_Supports.
        /// </summary>
        public static string MemberVisibilityGroup_Supports {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_Supports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_Tendons.
        /// </summary>
        public static string MemberVisibilityGroup_Tendons {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_Tendons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_TendonsTT.
        /// </summary>
        public static string MemberVisibilityGroup_TendonsTT {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_TendonsTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_WholeStructure.
        /// </summary>
        public static string MemberVisibilityGroup_WholeStructure {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_WholeStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MemberVisibilityGroup_WholeToolTip_Text.
        /// </summary>
        public static string MemberVisibilityGroup_WholeToolTip_Text {
            get {
                return ResourceManager.GetString("MemberVisibilityGroup_WholeToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MergeErrorCCM.
        /// </summary>
        public static string MergeErrorCCM {
            get {
                return ResourceManager.GetString("MergeErrorCCM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bAnalysisModelDeformed.
        /// </summary>
        public static string MeshOperationGroup_bAnalysisModelDeformed {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bAnalysisModelDeformed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bAnalysisModelDeformedTT.
        /// </summary>
        public static string MeshOperationGroup_bAnalysisModelDeformedTT {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bAnalysisModelDeformedTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bContactStress.
        /// </summary>
        public static string MeshOperationGroup_bContactStress {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bContactStress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bContactStresshead.
        /// </summary>
        public static string MeshOperationGroup_bContactStresshead {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bContactStresshead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bContactStressTT.
        /// </summary>
        public static string MeshOperationGroup_bContactStressTT {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bContactStressTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bDrawMesh.
        /// </summary>
        public static string MeshOperationGroup_bDrawMesh {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bDrawMesh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bDrawMeshTT.
        /// </summary>
        public static string MeshOperationGroup_bDrawMeshTT {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bDrawMeshTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bElements.
        /// </summary>
        public static string MeshOperationGroup_bElements {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bElementsTT.
        /// </summary>
        public static string MeshOperationGroup_bElementsTT {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bElementsTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bEqStrain.
        /// </summary>
        public static string MeshOperationGroup_bEqStrain {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bEqStrain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bEqStrainhead.
        /// </summary>
        public static string MeshOperationGroup_bEqStrainhead {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bEqStrainhead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bEqStrainTT.
        /// </summary>
        public static string MeshOperationGroup_bEqStrainTT {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bEqStrainTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bEqStress.
        /// </summary>
        public static string MeshOperationGroup_bEqStress {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bEqStress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bEqStresshead.
        /// </summary>
        public static string MeshOperationGroup_bEqStresshead {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bEqStresshead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bEqStressTT.
        /// </summary>
        public static string MeshOperationGroup_bEqStressTT {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bEqStressTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bFoundationStress.
        /// </summary>
        public static string MeshOperationGroup_bFoundationStress {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bFoundationStress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bFoundationStresshead.
        /// </summary>
        public static string MeshOperationGroup_bFoundationStresshead {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bFoundationStresshead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bFoundationStressTT.
        /// </summary>
        public static string MeshOperationGroup_bFoundationStressTT {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bFoundationStressTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bNodes.
        /// </summary>
        public static string MeshOperationGroup_bNodes {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_bNodesTT.
        /// </summary>
        public static string MeshOperationGroup_bNodesTT {
            get {
                return ResourceManager.GetString("MeshOperationGroup_bNodesTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_meshOperationGroup_Header.
        /// </summary>
        public static string MeshOperationGroup_meshOperationGroup_Header {
            get {
                return ResourceManager.GetString("MeshOperationGroup_meshOperationGroup_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_sBoltForces.
        /// </summary>
        public static string MeshOperationGroup_sBoltForces {
            get {
                return ResourceManager.GetString("MeshOperationGroup_sBoltForces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_sBoltForceshead.
        /// </summary>
        public static string MeshOperationGroup_sBoltForceshead {
            get {
                return ResourceManager.GetString("MeshOperationGroup_sBoltForceshead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_sBoltForcesTT.
        /// </summary>
        public static string MeshOperationGroup_sBoltForcesTT {
            get {
                return ResourceManager.GetString("MeshOperationGroup_sBoltForcesTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_Scale.
        /// </summary>
        public static string MeshOperationGroup_Scale {
            get {
                return ResourceManager.GetString("MeshOperationGroup_Scale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshOperationGroup_ScaleTT.
        /// </summary>
        public static string MeshOperationGroup_ScaleTT {
            get {
                return ResourceManager.GetString("MeshOperationGroup_ScaleTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshReinfSettingGroup_drawMesh.
        /// </summary>
        public static string MeshReinfSettingGroup_drawMesh {
            get {
                return ResourceManager.GetString("MeshReinfSettingGroup_drawMesh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshReinfSettingGroup_drawMeshDes.
        /// </summary>
        public static string MeshReinfSettingGroup_drawMeshDes {
            get {
                return ResourceManager.GetString("MeshReinfSettingGroup_drawMeshDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshReinfSettingGroup_drawMeshTT.
        /// </summary>
        public static string MeshReinfSettingGroup_drawMeshTT {
            get {
                return ResourceManager.GetString("MeshReinfSettingGroup_drawMeshTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshReinfSettingGroup_memberLabel.
        /// </summary>
        public static string MeshReinfSettingGroup_memberLabel {
            get {
                return ResourceManager.GetString("MeshReinfSettingGroup_memberLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshReinfSettingGroup_memberLabelDes.
        /// </summary>
        public static string MeshReinfSettingGroup_memberLabelDes {
            get {
                return ResourceManager.GetString("MeshReinfSettingGroup_memberLabelDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshReinfSettingGroup_memberLabelTT.
        /// </summary>
        public static string MeshReinfSettingGroup_memberLabelTT {
            get {
                return ResourceManager.GetString("MeshReinfSettingGroup_memberLabelTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshReinfSettingGroup_mesh_Header.
        /// </summary>
        public static string MeshReinfSettingGroup_mesh_Header {
            get {
                return ResourceManager.GetString("MeshReinfSettingGroup_mesh_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshReinfSettingGroup_nodeLabel.
        /// </summary>
        public static string MeshReinfSettingGroup_nodeLabel {
            get {
                return ResourceManager.GetString("MeshReinfSettingGroup_nodeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshReinfSettingGroup_nodeLabelDes.
        /// </summary>
        public static string MeshReinfSettingGroup_nodeLabelDes {
            get {
                return ResourceManager.GetString("MeshReinfSettingGroup_nodeLabelDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshReinfSettingGroup_nodeLabelTT.
        /// </summary>
        public static string MeshReinfSettingGroup_nodeLabelTT {
            get {
                return ResourceManager.GetString("MeshReinfSettingGroup_nodeLabelTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshRibbonGroup_cssMeshRibbonGroup_Header.
        /// </summary>
        public static string MeshRibbonGroup_cssMeshRibbonGroup_Header {
            get {
                return ResourceManager.GetString("MeshRibbonGroup_cssMeshRibbonGroup_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshRibbonGroup_display.
        /// </summary>
        public static string MeshRibbonGroup_display {
            get {
                return ResourceManager.GetString("MeshRibbonGroup_display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshRibbonGroup_displayTTD.
        /// </summary>
        public static string MeshRibbonGroup_displayTTD {
            get {
                return ResourceManager.GetString("MeshRibbonGroup_displayTTD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshRibbonGroup_generate.
        /// </summary>
        public static string MeshRibbonGroup_generate {
            get {
                return ResourceManager.GetString("MeshRibbonGroup_generate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshRibbonGroup_generateTTD.
        /// </summary>
        public static string MeshRibbonGroup_generateTTD {
            get {
                return ResourceManager.GetString("MeshRibbonGroup_generateTTD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshRibbonGroup_size.
        /// </summary>
        public static string MeshRibbonGroup_size {
            get {
                return ResourceManager.GetString("MeshRibbonGroup_size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshRibbonGroup_userEdit.
        /// </summary>
        public static string MeshRibbonGroup_userEdit {
            get {
                return ResourceManager.GetString("MeshRibbonGroup_userEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshRibbonGroup_userEditTTD.
        /// </summary>
        public static string MeshRibbonGroup_userEditTTD {
            get {
                return ResourceManager.GetString("MeshRibbonGroup_userEditTTD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_drawMesh.
        /// </summary>
        public static string MeshSettingGroup_drawMesh {
            get {
                return ResourceManager.GetString("MeshSettingGroup_drawMesh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_drawMeshDes.
        /// </summary>
        public static string MeshSettingGroup_drawMeshDes {
            get {
                return ResourceManager.GetString("MeshSettingGroup_drawMeshDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_drawMeshTT.
        /// </summary>
        public static string MeshSettingGroup_drawMeshTT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_drawMeshTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_elementBase.
        /// </summary>
        public static string MeshSettingGroup_elementBase {
            get {
                return ResourceManager.GetString("MeshSettingGroup_elementBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_elementBaseDes.
        /// </summary>
        public static string MeshSettingGroup_elementBaseDes {
            get {
                return ResourceManager.GetString("MeshSettingGroup_elementBaseDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_elementBaseTT.
        /// </summary>
        public static string MeshSettingGroup_elementBaseTT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_elementBaseTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberAvg.
        /// </summary>
        public static string MeshSettingGroup_memberAvg {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberAvg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberAvg2.
        /// </summary>
        public static string MeshSettingGroup_memberAvg2 {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberAvg2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberAvg2Des.
        /// </summary>
        public static string MeshSettingGroup_memberAvg2Des {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberAvg2Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberAvg2TT.
        /// </summary>
        public static string MeshSettingGroup_memberAvg2TT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberAvg2TT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberAvgDes.
        /// </summary>
        public static string MeshSettingGroup_memberAvgDes {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberAvgDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberAvgTT.
        /// </summary>
        public static string MeshSettingGroup_memberAvgTT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberAvgTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberLabel.
        /// </summary>
        public static string MeshSettingGroup_memberLabel {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberLabelDes.
        /// </summary>
        public static string MeshSettingGroup_memberLabelDes {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberLabelDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberLabelTT.
        /// </summary>
        public static string MeshSettingGroup_memberLabelTT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberLabelTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberMax.
        /// </summary>
        public static string MeshSettingGroup_memberMax {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberMaxDes.
        /// </summary>
        public static string MeshSettingGroup_memberMaxDes {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberMaxDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberMaxTT.
        /// </summary>
        public static string MeshSettingGroup_memberMaxTT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberMaxTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberMin.
        /// </summary>
        public static string MeshSettingGroup_memberMin {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberMinDes.
        /// </summary>
        public static string MeshSettingGroup_memberMinDes {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberMinDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_memberMinTT.
        /// </summary>
        public static string MeshSettingGroup_memberMinTT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_memberMinTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_mesh_Header.
        /// </summary>
        public static string MeshSettingGroup_mesh_Header {
            get {
                return ResourceManager.GetString("MeshSettingGroup_mesh_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeAvg.
        /// </summary>
        public static string MeshSettingGroup_nodeAvg {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeAvg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeAvgDes.
        /// </summary>
        public static string MeshSettingGroup_nodeAvgDes {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeAvgDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeAvgTT.
        /// </summary>
        public static string MeshSettingGroup_nodeAvgTT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeAvgTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeLabel.
        /// </summary>
        public static string MeshSettingGroup_nodeLabel {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeLabelDes.
        /// </summary>
        public static string MeshSettingGroup_nodeLabelDes {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeLabelDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeLabelTT.
        /// </summary>
        public static string MeshSettingGroup_nodeLabelTT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeLabelTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeMax.
        /// </summary>
        public static string MeshSettingGroup_nodeMax {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeMaxDes.
        /// </summary>
        public static string MeshSettingGroup_nodeMaxDes {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeMaxDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeMaxTT.
        /// </summary>
        public static string MeshSettingGroup_nodeMaxTT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeMaxTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeMin.
        /// </summary>
        public static string MeshSettingGroup_nodeMin {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeMinDes.
        /// </summary>
        public static string MeshSettingGroup_nodeMinDes {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeMinDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MeshSettingGroup_nodeMinTT.
        /// </summary>
        public static string MeshSettingGroup_nodeMinTT {
            get {
                return ResourceManager.GetString("MeshSettingGroup_nodeMinTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MessageBoxDetail_Detail.
        /// </summary>
        public static string MessageBoxDetail_Detail {
            get {
                return ResourceManager.GetString("MessageBoxDetail_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MessageBoxDetail_OK.
        /// </summary>
        public static string MessageBoxDetail_OK {
            get {
                return ResourceManager.GetString("MessageBoxDetail_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MessageBoxRefreshDetail_Close.
        /// </summary>
        public static string MessageBoxRefreshDetail_Close {
            get {
                return ResourceManager.GetString("MessageBoxRefreshDetail_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MessageBoxRefreshDetail_Log.
        /// </summary>
        public static string MessageBoxRefreshDetail_Log {
            get {
                return ResourceManager.GetString("MessageBoxRefreshDetail_Log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MessageBoxRefreshDetail_Nonconformity.
        /// </summary>
        public static string MessageBoxRefreshDetail_Nonconformity {
            get {
                return ResourceManager.GetString("MessageBoxRefreshDetail_Nonconformity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MiscellaneousSettings_Autohide_the_Unused_Windows_Content.
        /// </summary>
        public static string MiscellaneousSettings_Autohide_the_Unused_Windows_Content {
            get {
                return ResourceManager.GetString("MiscellaneousSettings_Autohide_the_Unused_Windows_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MiscellaneousSettings_Autosave_Content.
        /// </summary>
        public static string MiscellaneousSettings_Autosave_Content {
            get {
                return ResourceManager.GetString("MiscellaneousSettings_Autosave_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MiscellaneousSettings_customerLogoBtn_Content.
        /// </summary>
        public static string MiscellaneousSettings_customerLogoBtn_Content {
            get {
                return ResourceManager.GetString("MiscellaneousSettings_customerLogoBtn_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MiscellaneousSettings_English.
        /// </summary>
        public static string MiscellaneousSettings_English {
            get {
                return ResourceManager.GetString("MiscellaneousSettings_English", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MiscellaneousSettings_fileExt_Content.
        /// </summary>
        public static string MiscellaneousSettings_fileExt_Content {
            get {
                return ResourceManager.GetString("MiscellaneousSettings_fileExt_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MiscellaneousSettings_Language.
        /// </summary>
        public static string MiscellaneousSettings_Language {
            get {
                return ResourceManager.GetString("MiscellaneousSettings_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MiscellaneousSettings_LanguageToolTip.
        /// </summary>
        public static string MiscellaneousSettings_LanguageToolTip {
            get {
                return ResourceManager.GetString("MiscellaneousSettings_LanguageToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MiscellaneousSettings_MiscellaneousControl_PresentedObjectTypeName.
        /// </summary>
        public static string MiscellaneousSettings_MiscellaneousControl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MiscellaneousSettings_MiscellaneousControl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MiscellaneousSettings_timeInterval_Content.
        /// </summary>
        public static string MiscellaneousSettings_timeInterval_Content {
            get {
                return ResourceManager.GetString("MiscellaneousSettings_timeInterval_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MissingRecord.
        /// </summary>
        public static string MissingRecord {
            get {
                return ResourceManager.GetString("MissingRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá Model_and_mesh.
        /// </summary>
        public static string Model_and_mesh {
            get {
                return ResourceManager.GetString("Model_and_mesh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelCreationParamControl_Prop0_ToolTip.
        /// </summary>
        public static string ModelCreationParamControl_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("ModelCreationParamControl_Prop0_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelCreationParamControl_Prop1_ToolTip.
        /// </summary>
        public static string ModelCreationParamControl_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("ModelCreationParamControl_Prop1_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerDataEditWindow_BrowseButton_Content.
        /// </summary>
        public static string ModelerDataEditWindow_BrowseButton_Content {
            get {
                return ResourceManager.GetString("ModelerDataEditWindow_BrowseButton_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerDataEditWindow_CancelBtn_Content.
        /// </summary>
        public static string ModelerDataEditWindow_CancelBtn_Content {
            get {
                return ResourceManager.GetString("ModelerDataEditWindow_CancelBtn_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerDataEditWindow_EditSpecialModelerData_Title.
        /// </summary>
        public static string ModelerDataEditWindow_EditSpecialModelerData_Title {
            get {
                return ResourceManager.GetString("ModelerDataEditWindow_EditSpecialModelerData_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerDataEditWindow_OkBtn_Content.
        /// </summary>
        public static string ModelerDataEditWindow_OkBtn_Content {
            get {
                return ResourceManager.GetString("ModelerDataEditWindow_OkBtn_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerDataEditWindow_OriginalFilename_Text.
        /// </summary>
        public static string ModelerDataEditWindow_OriginalFilename_Text {
            get {
                return ResourceManager.GetString("ModelerDataEditWindow_OriginalFilename_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerGroupBox_DrawDim.
        /// </summary>
        public static string ModelerGroupBox_DrawDim {
            get {
                return ResourceManager.GetString("ModelerGroupBox_DrawDim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerGroupBox_DrawDimToolTip.
        /// </summary>
        public static string ModelerGroupBox_DrawDimToolTip {
            get {
                return ResourceManager.GetString("ModelerGroupBox_DrawDimToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerGroupBox_DrawLcs.
        /// </summary>
        public static string ModelerGroupBox_DrawLcs {
            get {
                return ResourceManager.GetString("ModelerGroupBox_DrawLcs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerGroupBox_DrawLCSToolTip.
        /// </summary>
        public static string ModelerGroupBox_DrawLCSToolTip {
            get {
                return ResourceManager.GetString("ModelerGroupBox_DrawLCSToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerGroupBox_DrawTextBeam.
        /// </summary>
        public static string ModelerGroupBox_DrawTextBeam {
            get {
                return ResourceManager.GetString("ModelerGroupBox_DrawTextBeam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerGroupBox_DrawTextBeamToolTip.
        /// </summary>
        public static string ModelerGroupBox_DrawTextBeamToolTip {
            get {
                return ResourceManager.GetString("ModelerGroupBox_DrawTextBeamToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerGroupBox_DrawTextNode.
        /// </summary>
        public static string ModelerGroupBox_DrawTextNode {
            get {
                return ResourceManager.GetString("ModelerGroupBox_DrawTextNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerGroupBox_DrawTextNodeToolTip.
        /// </summary>
        public static string ModelerGroupBox_DrawTextNodeToolTip {
            get {
                return ResourceManager.GetString("ModelerGroupBox_DrawTextNodeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerGroupBox_title_Header.
        /// </summary>
        public static string ModelerGroupBox_title_Header {
            get {
                return ResourceManager.GetString("ModelerGroupBox_title_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelerGroupe_modeler_Header.
        /// </summary>
        public static string ModelerGroupe_modeler_Header {
            get {
                return ResourceManager.GetString("ModelerGroupe_modeler_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelImport.
        /// </summary>
        public static string ModelImport {
            get {
                return ResourceManager.GetString("ModelImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelPostProcess.
        /// </summary>
        public static string ModelPostProcess {
            get {
                return ResourceManager.GetString("ModelPostProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelPropertiesList_IsActive.
        /// </summary>
        public static string ModelPropertiesList_IsActive {
            get {
                return ResourceManager.GetString("ModelPropertiesList_IsActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelPropertiesList_IsActiveTT.
        /// </summary>
        public static string ModelPropertiesList_IsActiveTT {
            get {
                return ResourceManager.GetString("ModelPropertiesList_IsActiveTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelPropertiesList_IsUsed.
        /// </summary>
        public static string ModelPropertiesList_IsUsed {
            get {
                return ResourceManager.GetString("ModelPropertiesList_IsUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelPropertiesList_ObjectIdHeader.
        /// </summary>
        public static string ModelPropertiesList_ObjectIdHeader {
            get {
                return ResourceManager.GetString("ModelPropertiesList_ObjectIdHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelPropertiesList_PropDescHeader.
        /// </summary>
        public static string ModelPropertiesList_PropDescHeader {
            get {
                return ResourceManager.GetString("ModelPropertiesList_PropDescHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelPropertiesList_PropertiesDefHeader.
        /// </summary>
        public static string ModelPropertiesList_PropertiesDefHeader {
            get {
                return ResourceManager.GetString("ModelPropertiesList_PropertiesDefHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelPropertiesList_PropertyIdHeader.
        /// </summary>
        public static string ModelPropertiesList_PropertyIdHeader {
            get {
                return ResourceManager.GetString("ModelPropertiesList_PropertyIdHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá ModelPropertiesList_PropTypeHeader.
        /// </summary>
        public static string ModelPropertiesList_PropTypeHeader {
            get {
                return ResourceManager.GetString("ModelPropertiesList_PropTypeHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_angle.
        /// </summary>
        public static string MomentLoadPointOnBeamView_angle {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_angle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_beam_id.
        /// </summary>
        public static string MomentLoadPointOnBeamView_beam_id {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_beam_id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_delete_string.
        /// </summary>
        public static string MomentLoadPointOnBeamView_delete_string {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_delete_string", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_deleteLL_string.
        /// </summary>
        public static string MomentLoadPointOnBeamView_deleteLL_string {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_deleteLL_string", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_direction.
        /// </summary>
        public static string MomentLoadPointOnBeamView_direction {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_direction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_dirTT.
        /// </summary>
        public static string MomentLoadPointOnBeamView_dirTT {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_dirTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_llhead.
        /// </summary>
        public static string MomentLoadPointOnBeamView_llhead {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_llhead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_load.
        /// </summary>
        public static string MomentLoadPointOnBeamView_load {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_load", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_location.
        /// </summary>
        public static string MomentLoadPointOnBeamView_location {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_memb.
        /// </summary>
        public static string MomentLoadPointOnBeamView_memb {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_memb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_membTT.
        /// </summary>
        public static string MomentLoadPointOnBeamView_membTT {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_membTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_pos.
        /// </summary>
        public static string MomentLoadPointOnBeamView_pos {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_pos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_position.
        /// </summary>
        public static string MomentLoadPointOnBeamView_position {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_posTT.
        /// </summary>
        public static string MomentLoadPointOnBeamView_posTT {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_posTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_sizeTT.
        /// </summary>
        public static string MomentLoadPointOnBeamView_sizeTT {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_sizeTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_struct.
        /// </summary>
        public static string MomentLoadPointOnBeamView_struct {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_struct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_system.
        /// </summary>
        public static string MomentLoadPointOnBeamView_system {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_system", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MomentLoadPointOnBeamView_xTT.
        /// </summary>
        public static string MomentLoadPointOnBeamView_xTT {
            get {
                return ResourceManager.GetString("MomentLoadPointOnBeamView_xTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MoveCopyControl_Copies.
        /// </summary>
        public static string MoveCopyControl_Copies {
            get {
                return ResourceManager.GetString("MoveCopyControl_Copies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MoveCopyControl_OffsetY.
        /// </summary>
        public static string MoveCopyControl_OffsetY {
            get {
                return ResourceManager.GetString("MoveCopyControl_OffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MoveCopyControl_OffsetYTT.
        /// </summary>
        public static string MoveCopyControl_OffsetYTT {
            get {
                return ResourceManager.GetString("MoveCopyControl_OffsetYTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MoveCopyControl_OffsetZ.
        /// </summary>
        public static string MoveCopyControl_OffsetZ {
            get {
                return ResourceManager.GetString("MoveCopyControl_OffsetZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MoveCopyControl_OffsetZTT.
        /// </summary>
        public static string MoveCopyControl_OffsetZTT {
            get {
                return ResourceManager.GetString("MoveCopyControl_OffsetZTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MoveParamDown.
        /// </summary>
        public static string MoveParamDown {
            get {
                return ResourceManager.GetString("MoveParamDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MoveParamUp.
        /// </summary>
        public static string MoveParamUp {
            get {
                return ResourceManager.GetString("MoveParamUp", resourceCulture);
            }
        }

        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MPRL_AddTable.
        /// </summary>
        public static string MPRL_AddTable {
            get {
                return ResourceManager.GetString("MPRL_AddTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MPRL_EmptyTablePrompt.
        /// </summary>
        public static string MPRL_EmptyTablePrompt {
            get {
                return ResourceManager.GetString("MPRL_EmptyTablePrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MPRL_InvalidCssNamePrompt.
        /// </summary>
        public static string MPRL_InvalidCssNamePrompt {
            get {
                return ResourceManager.GetString("MPRL_InvalidCssNamePrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlRelaxationTableEc2Control_RelaxationTableCtrl_PresentedObjectTypeName.
        /// </summary>
        public static string MprlRelaxationTableEc2Control_RelaxationTableCtrl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MprlRelaxationTableEc2Control_RelaxationTableCtrl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialECENView_c1str.
        /// </summary>
        public static string MprlSteelStrandsMaterialECENView_c1str {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialECENView_c1str", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialECENView_c2str.
        /// </summary>
        public static string MprlSteelStrandsMaterialECENView_c2str {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialECENView_c2str", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialECENView_c3str.
        /// </summary>
        public static string MprlSteelStrandsMaterialECENView_c3str {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialECENView_c3str", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialECENView_indented.
        /// </summary>
        public static string MprlSteelStrandsMaterialECENView_indented {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialECENView_indented", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialECENView_plain.
        /// </summary>
        public static string MprlSteelStrandsMaterialECENView_plain {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialECENView_plain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialECENView_ribbed.
        /// </summary>
        public static string MprlSteelStrandsMaterialECENView_ribbed {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialECENView_ribbed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialSIAView_bar.
        /// </summary>
        public static string MprlSteelStrandsMaterialSIAView_bar {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialSIAView_bar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialSIAView_indented.
        /// </summary>
        public static string MprlSteelStrandsMaterialSIAView_indented {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialSIAView_indented", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialSIAView_plain.
        /// </summary>
        public static string MprlSteelStrandsMaterialSIAView_plain {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialSIAView_plain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialSIAView_ribbed.
        /// </summary>
        public static string MprlSteelStrandsMaterialSIAView_ribbed {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialSIAView_ribbed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialSIAView_strand.
        /// </summary>
        public static string MprlSteelStrandsMaterialSIAView_strand {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialSIAView_strand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlSteelStrandsMaterialSIAView_wire.
        /// </summary>
        public static string MprlSteelStrandsMaterialSIAView_wire {
            get {
                return ResourceManager.GetString("MprlSteelStrandsMaterialSIAView_wire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlTablesNavigator_AllItemsFilter.
        /// </summary>
        public static string MprlTablesNavigator_AllItemsFilter {
            get {
                return ResourceManager.GetString("MprlTablesNavigator_AllItemsFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlTablesNavigator_AllItemsFilterTT.
        /// </summary>
        public static string MprlTablesNavigator_AllItemsFilterTT {
            get {
                return ResourceManager.GetString("MprlTablesNavigator_AllItemsFilterTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který odpovídá MprlTablesNavigator_CustomItemsFilter.
        /// </summary>
        public static string MprlTablesNavigator_CustomItemsFilter {
            get {
                return ResourceManager.GetString("MprlTablesNavigator_CustomItemsFilter", resourceCulture);
            }
        }
    }
}
