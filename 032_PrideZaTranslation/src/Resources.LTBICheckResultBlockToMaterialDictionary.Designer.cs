namespace PrideZa.Translation
{
    public partial class Resources
    {
        public static string LTBICheckResultBlock_cellC2_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_cellC2_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_cellC3_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_cellC3_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_cellCF_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_cellCF_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_cellcurve_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_cellcurve_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_cellkw_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_cellkw_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_cellkz_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_cellkz_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_cellL_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_cellL_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_cellMT_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_cellMT_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_cellZg_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_cellZg_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_cellZj_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_cellZj_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_refF_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_refF_Text", resourceCulture);
            }
        }

        public static string LTBICheckResultBlock_tbl66_Text
        {
            get
            {
                return ResourceManager.GetString("LTBICheckResultBlock_tbl66_Text", resourceCulture);
            }
        }

        public static string LTBRestrainsDataView_LTBline_Header
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsDataView_LTBline_Header", resourceCulture);
            }
        }

        public static string LTBRestrainsDataView_LTBpoint_Header
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsDataView_LTBpoint_Header", resourceCulture);
            }
        }

        public static string LTBRestrainsLineTableView_LineLTBTitle_Content
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsLineTableView_LineLTBTitle_Content", resourceCulture);
            }
        }

        public static string LTBRestrainsLineTableView_PosFromBeg_Text
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsLineTableView_PosFromBeg_Text", resourceCulture);
            }
        }

        public static string LTBRestrainsLineTableView_PosFromBegSP_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsLineTableView_PosFromBegSP_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestrainsLineTableView_PosFromEnd_Text
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsLineTableView_PosFromEnd_Text", resourceCulture);
            }
        }

        public static string LTBRestrainsLineTableView_PosFromEndSP_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsLineTableView_PosFromEndSP_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestrainsLineTableView_RestrSide_Text
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsLineTableView_RestrSide_Text", resourceCulture);
            }
        }

        public static string LTBRestrainsPointTableView_ltbCount_Text
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsPointTableView_ltbCount_Text", resourceCulture);
            }
        }

        public static string LTBRestrainsPointTableView_PointLTBTitle_Content
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsPointTableView_PointLTBTitle_Content", resourceCulture);
            }
        }

        public static string LTBRestrainsPointTableView_PosFromBeg_Text
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsPointTableView_PosFromBeg_Text", resourceCulture);
            }
        }

        public static string LTBRestrainsPointTableView_PosFromEnd_Text
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsPointTableView_PosFromEnd_Text", resourceCulture);
            }
        }

        public static string LTBRestrainsPointTableView_RestrSide_Text
        {
            get
            {
                return ResourceManager.GetString("LTBRestrainsPointTableView_RestrSide_Text", resourceCulture);
            }
        }

        public static string LTBRestraintLineNewEditView_Prop0_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintLineNewEditView_Prop0_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintLineNewEditView_Prop1_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintLineNewEditView_Prop1_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintLineNewEditView_PropA0_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintLineNewEditView_PropA0_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintLineNewEditView_PropA1_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintLineNewEditView_PropA1_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintLineNewEditView_PropA2_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintLineNewEditView_PropA2_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintLineNewEditView_PropA3_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintLineNewEditView_PropA3_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintLineNewEditView_range_text_Text
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintLineNewEditView_range_text_Text", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_Position_Content
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_Position_Content", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_Prop0_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_Prop0_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_Prop1_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_Prop1_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_PropA0_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_PropA0_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_PropA1_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_PropA1_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_PropA2_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_PropA2_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_PropA3_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_PropA3_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_PropB1_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_PropB1_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_PropB2_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_PropB2_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_PropB3_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_PropB3_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointNewEditView_Repeated_Content
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointNewEditView_Repeated_Content", resourceCulture);
            }
        }

        public static string LTBRestraintPointV_Both_Description
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointV_Both_Description", resourceCulture);
            }
        }

        public static string LTBRestraintPointV_Bottom_Description
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointV_Bottom_Description", resourceCulture);
            }
        }

        public static string LTBRestraintPointV_Centre_Description
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointV_Centre_Description", resourceCulture);
            }
        }

        public static string LTBRestraintPointV_ltpOrientation_Text
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointV_ltpOrientation_Text", resourceCulture);
            }
        }

        public static string LTBRestraintPointV_Offset_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointV_Offset_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointV_Orientation_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointV_Orientation_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointV_RestraintPoint_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointV_RestraintPoint_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string LTBRestraintPointV_Spacing_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointV_Spacing_ToolTip", resourceCulture);
            }
        }

        public static string LTBRestraintPointV_Top1_Description
        {
            get
            {
                return ResourceManager.GetString("LTBRestraintPointV_Top1_Description", resourceCulture);
            }
        }

        public static string Main
        {
            get
            {
                return ResourceManager.GetString("Main", resourceCulture);
            }
        }

        public static string MainDialog_ApplyButton_Content
        {
            get
            {
                return ResourceManager.GetString("MainDialog_ApplyButton_Content", resourceCulture);
            }
        }

        public static string MainDialog_CancelButton_Content
        {
            get
            {
                return ResourceManager.GetString("MainDialog_CancelButton_Content", resourceCulture);
            }
        }

        public static string MainDialog_OKButton_Content
        {
            get
            {
                return ResourceManager.GetString("MainDialog_OKButton_Content", resourceCulture);
            }
        }

        public static string MainDialog2_ApplyButton_Content
        {
            get
            {
                return ResourceManager.GetString("MainDialog2_ApplyButton_Content", resourceCulture);
            }
        }

        public static string MainDialog2_CancelButton_Content
        {
            get
            {
                return ResourceManager.GetString("MainDialog2_CancelButton_Content", resourceCulture);
            }
        }

        public static string MainDialog2_OKButton_Content
        {
            get
            {
                return ResourceManager.GetString("MainDialog2_OKButton_Content", resourceCulture);
            }
        }

        public static string MainDRDesignView_copy
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_copy", resourceCulture);
            }
        }

        public static string MainDRDesignView_copyTT
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_copyTT", resourceCulture);
            }
        }

        public static string MainDRDesignView_des
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_des", resourceCulture);
            }
        }

        public static string MainDRDesignView_desTT
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_desTT", resourceCulture);
            }
        }

        public static string MainDRDesignView_n
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_n", resourceCulture);
            }
        }

        public static string MainDRDesignView_name
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_name", resourceCulture);
            }
        }

        public static string MainDRDesignView_nameTT
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_nameTT", resourceCulture);
            }
        }

        public static string MainDRDesignView_projectitems
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_projectitems", resourceCulture);
            }
        }

        public static string MainDRDesignView_statusTT
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_statusTT", resourceCulture);
            }
        }

        public static string MainDRDesignView_tcss
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_tcss", resourceCulture);
            }
        }

        public static string MainDRDesignView_y
        {
            get
            {
                return ResourceManager.GetString("MainDRDesignView_y", resourceCulture);
            }
        }

        public static string MainGroupBox_calc
        {
            get
            {
                return ResourceManager.GetString("MainGroupBox_calc", resourceCulture);
            }
        }

        public static string MainGroupBox_calcTT
        {
            get
            {
                return ResourceManager.GetString("MainGroupBox_calcTT", resourceCulture);
            }
        }

        public static string MainGroupBox_Grsetup_Header
        {
            get
            {
                return ResourceManager.GetString("MainGroupBox_Grsetup_Header", resourceCulture);
            }
        }

        public static string MainGroupBox_title_Header
        {
            get
            {
                return ResourceManager.GetString("MainGroupBox_title_Header", resourceCulture);
            }
        }

        public static string MainGroupBoxF_RbnConSetup
        {
            get
            {
                return ResourceManager.GetString("MainGroupBoxF_RbnConSetup", resourceCulture);
            }
        }

        public static string MainGroupBoxF_RbnConSetupTT
        {
            get
            {
                return ResourceManager.GetString("MainGroupBoxF_RbnConSetupTT", resourceCulture);
            }
        }

        public static string MainGroupBoxF_title_Header
        {
            get
            {
                return ResourceManager.GetString("MainGroupBoxF_title_Header", resourceCulture);
            }
        }

        public static string MainGroupe_add
        {
            get
            {
                return ResourceManager.GetString("MainGroupe_add", resourceCulture);
            }
        }

        public static string MainGroupe_addTT
        {
            get
            {
                return ResourceManager.GetString("MainGroupe_addTT", resourceCulture);
            }
        }

        public static string MainGroupe_importDXF
        {
            get
            {
                return ResourceManager.GetString("MainGroupe_importDXF", resourceCulture);
            }
        }

        public static string MainGroupe_importDXFTT
        {
            get
            {
                return ResourceManager.GetString("MainGroupe_importDXFTT", resourceCulture);
            }
        }

        public static string MainGroupe_importIOM
        {
            get
            {
                return ResourceManager.GetString("MainGroupe_importIOM", resourceCulture);
            }
        }

        public static string MainGroupe_importIOMTT
        {
            get
            {
                return ResourceManager.GetString("MainGroupe_importIOMTT", resourceCulture);
            }
        }

        public static string MainGroupe_open
        {
            get
            {
                return ResourceManager.GetString("MainGroupe_open", resourceCulture);
            }
        }

        public static string MainGroupe_openTT
        {
            get
            {
                return ResourceManager.GetString("MainGroupe_openTT", resourceCulture);
            }
        }

        public static string MainPage_Det
        {
            get
            {
                return ResourceManager.GetString("MainPage_Det", resourceCulture);
            }
        }

        public static string MainPageV_Dt
        {
            get
            {
                return ResourceManager.GetString("MainPageV_Dt", resourceCulture);
            }
        }

        public static string MainPageV_Navi
        {
            get
            {
                return ResourceManager.GetString("MainPageV_Navi", resourceCulture);
            }
        }

        public static string MainPageV_Sc
        {
            get
            {
                return ResourceManager.GetString("MainPageV_Sc", resourceCulture);
            }
        }

        public static string MainRibbonGroup_mainRibbonGroup_Header
        {
            get
            {
                return ResourceManager.GetString("MainRibbonGroup_mainRibbonGroup_Header", resourceCulture);
            }
        }

        public static string MainWindow_Apply_Content
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Apply_Content", resourceCulture);
            }
        }

        public static string MainWindow_btn1_Content
        {
            get
            {
                return ResourceManager.GetString("MainWindow_btn1_Content", resourceCulture);
            }
        }

        public static string MainWindow_btn2_Content
        {
            get
            {
                return ResourceManager.GetString("MainWindow_btn2_Content", resourceCulture);
            }
        }

        public static string MainWindow_CloseCmd_Content
        {
            get
            {
                return ResourceManager.GetString("MainWindow_CloseCmd_Content", resourceCulture);
            }
        }

        public static string MainWindow_Create_Content
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Create_Content", resourceCulture);
            }
        }

        public static string MainWindow_dockDataCtrl_Title
        {
            get
            {
                return ResourceManager.GetString("MainWindow_dockDataCtrl_Title", resourceCulture);
            }
        }

        public static string MainWindow_dockInternalForces_Title
        {
            get
            {
                return ResourceManager.GetString("MainWindow_dockInternalForces_Title", resourceCulture);
            }
        }

        public static string MainWindow_PropAxs_Text
        {
            get
            {
                return ResourceManager.GetString("MainWindow_PropAxs_Text", resourceCulture);
            }
        }

        public static string MainWindow_PropOpenAvm_Text
        {
            get
            {
                return ResourceManager.GetString("MainWindow_PropOpenAvm_Text", resourceCulture);
            }
        }

        public static string MainWindow_PropXml_Text
        {
            get
            {
                return ResourceManager.GetString("MainWindow_PropXml_Text", resourceCulture);
            }
        }

        public static string Mass
        {
            get
            {
                return ResourceManager.GetString("Mass", resourceCulture);
            }
        }

        public static string MatConcreteEc2BasePresenter_Concrete_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("MatConcreteEc2BasePresenter_Concrete_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string MatConcreteEc2Presenter_Concrete_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("MatConcreteEc2Presenter_Concrete_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string MatConcreteGFRPBasePresenter_Concrete_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("MatConcreteGFRPBasePresenter_Concrete_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string MatConcreteGFRPPresenter_Concrete_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("MatConcreteGFRPPresenter_Concrete_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string MatConcreteSIABasePresenter_Concrete_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("MatConcreteSIABasePresenter_Concrete_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string MatConcreteSIAPresenter_Concrete_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("MatConcreteSIAPresenter_Concrete_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string Material
        {
            get
            {
                return ResourceManager.GetString("Material", resourceCulture);
            }
        }

        public static string Material_degradation
        {
            get
            {
                return ResourceManager.GetString("Material_degradation", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Material_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Material_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Name0_Text
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Name0_Text", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Poisson_Text
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Poisson_Text", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Prop0_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Prop0_ToolTip", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Prop1_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Prop1_ToolTip", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Prop2_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Prop2_ToolTip", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Prop3_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Prop3_ToolTip", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Prop4_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Prop4_ToolTip", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Prop5_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Prop5_ToolTip", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Prop6_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Prop6_ToolTip", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_Prop7_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_Prop7_ToolTip", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_SpecificHeat_Text
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_SpecificHeat_Text", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_ThermalConductivity_Text
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_ThermalConductivity_Text", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_ThermalExpansion_Text
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_ThermalExpansion_Text", resourceCulture);
            }
        }

        public static string MaterialBasePresenter_UnitMass_Text
        {
            get
            {
                return ResourceManager.GetString("MaterialBasePresenter_UnitMass_Text", resourceCulture);
            }
        }

        public static string MaterialColumnPage_co
        {
            get
            {
                return ResourceManager.GetString("MaterialColumnPage_co", resourceCulture);
            }
        }

        public static string MaterialColumnPage_css
        {
            get
            {
                return ResourceManager.GetString("MaterialColumnPage_css", resourceCulture);
            }
        }

        public static string MaterialColumnPage_head
        {
            get
            {
                return ResourceManager.GetString("MaterialColumnPage_head", resourceCulture);
            }
        }

        public static string MaterialColumnPage_mat
        {
            get
            {
                return ResourceManager.GetString("MaterialColumnPage_mat", resourceCulture);
            }
        }

        public static string MaterialColumnPage_pl
        {
            get
            {
                return ResourceManager.GetString("MaterialColumnPage_pl", resourceCulture);
            }
        }

        public static string MaterialColumnPage_ptt
        {
            get
            {
                return ResourceManager.GetString("MaterialColumnPage_ptt", resourceCulture);
            }
        }

        public static string MaterialColumnPage_r
        {
            get
            {
                return ResourceManager.GetString("MaterialColumnPage_r", resourceCulture);
            }
        }

        public static string MaterialColumnPage_vl
        {
            get
            {
                return ResourceManager.GetString("MaterialColumnPage_vl", resourceCulture);
            }
        }

        public static string MaterialColumnPage_w
        {
            get
            {
                return ResourceManager.GetString("MaterialColumnPage_w", resourceCulture);
            }
        }

        public static string MaterialDictionary_AggregateSize
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_AggregateSize", resourceCulture);
            }
        }

        public static string MaterialDictionary_AggregateType
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_AggregateType", resourceCulture);
            }
        }

        public static string MaterialDictionary_AlluvialGravel
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_AlluvialGravel", resourceCulture);
            }
        }

        public static string MaterialDictionary_Area
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Area", resourceCulture);
            }
        }

        public static string MaterialDictionary_AutomaticTemperature
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_AutomaticTemperature", resourceCulture);
            }
        }

        public static string MaterialDictionary_Bar
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Bar", resourceCulture);
            }
        }

        public static string MaterialDictionary_Bars
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Bars", resourceCulture);
            }
        }

        public static string MaterialDictionary_BarsUp15
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_BarsUp15", resourceCulture);
            }
        }

        public static string MaterialDictionary_BarsUpTo15
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_BarsUpTo15", resourceCulture);
            }
        }

        public static string MaterialDictionary_BarSurface
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_BarSurface", resourceCulture);
            }
        }

        public static string MaterialDictionary_BarSurfaceExpl
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_BarSurfaceExpl", resourceCulture);
            }
        }

        public static string MaterialDictionary_Basalt
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Basalt", resourceCulture);
            }
        }

        public static string MaterialDictionary_BetaW
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_BetaW", resourceCulture);
            }
        }

        public static string MaterialDictionary_BetaWMod
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_BetaWMod", resourceCulture);
            }
        }

        public static string MaterialDictionary_Bilinear
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Bilinear", resourceCulture);
            }
        }

        public static string MaterialDictionary_BilinearWithInclined
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_BilinearWithInclined", resourceCulture);
            }
        }

        public static string MaterialDictionary_BilinearWithoutInclined
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_BilinearWithoutInclined", resourceCulture);
            }
        }

        public static string MaterialDictionary_BilinerWithAnInclinedTopBranch
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_BilinerWithAnInclinedTopBranch", resourceCulture);
            }
        }

        public static string MaterialDictionary_BilinerWithOutAnInclinedTopBranch
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_BilinerWithOutAnInclinedTopBranch", resourceCulture);
            }
        }

        public static string MaterialDictionary_ByCode
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ByCode", resourceCulture);
            }
        }

        public static string MaterialDictionary_ByUser
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ByUser", resourceCulture);
            }
        }

        public static string MaterialDictionary_ByUserRo1000
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ByUserRo1000", resourceCulture);
            }
        }

        public static string MaterialDictionary_ByUserTable
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ByUserTable", resourceCulture);
            }
        }

        public static string MaterialDictionary_CalculateDependentValues
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_CalculateDependentValues", resourceCulture);
            }
        }

        public static string MaterialDictionary_CalculateDependentValuesTooltip
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_CalculateDependentValuesTooltip", resourceCulture);
            }
        }

        public static string MaterialDictionary_CementClass
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_CementClass", resourceCulture);
            }
        }

        public static string MaterialDictionary_Class
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Class", resourceCulture);
            }
        }

        public static string MaterialDictionary_Class1
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Class1", resourceCulture);
            }
        }

        public static string MaterialDictionary_Class2
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Class2", resourceCulture);
            }
        }

        public static string MaterialDictionary_Class3
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Class3", resourceCulture);
            }
        }

        public static string MaterialDictionary_ClassExpl
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ClassExpl", resourceCulture);
            }
        }

        public static string MaterialDictionary_Cold_worked
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Cold_worked", resourceCulture);
            }
        }

        public static string MaterialDictionary_ColdDrawn
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ColdDrawn", resourceCulture);
            }
        }

        public static string MaterialDictionary_CompactedStrand
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_CompactedStrand", resourceCulture);
            }
        }

        public static string MaterialDictionary_Decoiled_rods
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Decoiled_rods", resourceCulture);
            }
        }

        public static string MaterialDictionary_DiagramType
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_DiagramType", resourceCulture);
            }
        }

        public static string MaterialDictionary_Diameter
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Diameter", resourceCulture);
            }
        }

        public static string MaterialDictionary_DurationDelta
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_DurationDelta", resourceCulture);
            }
        }

        public static string MaterialDictionary_DurationDeltaTT
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_DurationDeltaTT", resourceCulture);
            }
        }

        public static string MaterialDictionary_EcenElectrode
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_EcenElectrode", resourceCulture);
            }
        }

        public static string MaterialDictionary_EcenElectrodeDesc
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_EcenElectrodeDesc", resourceCulture);
            }
        }

        public static string MaterialDictionary_Edit
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Edit", resourceCulture);
            }
        }

        public static string MaterialDictionary_Elongation
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_Elongation", resourceCulture);
            }
        }

        public static string MaterialDictionary_ExpAggregateSize
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ExpAggregateSize", resourceCulture);
            }
        }

        public static string MaterialDictionary_ExpAgt
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ExpAgt", resourceCulture);
            }
        }

        public static string MaterialDictionary_ExpArea
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ExpArea", resourceCulture);
            }
        }

        public static string MaterialDictionary_ExpCoeffFtkByFyk
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ExpCoeffFtkByFyk", resourceCulture);
            }
        }

        public static string MaterialDictionary_ExpConcValues
        {
            get
            {
                return ResourceManager.GetString("MaterialDictionary_ExpConcValues", resourceCulture);
            }
        }
    }
}
