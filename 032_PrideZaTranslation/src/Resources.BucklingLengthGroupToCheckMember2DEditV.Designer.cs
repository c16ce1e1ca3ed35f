namespace PrideZa.Translation
{
    public partial class Resources
    {
        public static string BucklingLengthGroup_Button3ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthGroup_Button3ToolTip_Title", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroup_BucklingLengthsGroup_Header
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroup_BucklingLengthsGroup_Header", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroup_tt1
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroup_tt1", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroup_tt2
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroup_tt2", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroup_ttt1
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroup_ttt1", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroup_ttt2
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroup_ttt2", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroup_tx1
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroup_tx1", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroup_tx2
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroup_tx2", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroupF_BucklingLengthsGroup_Header
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroupF_BucklingLengthsGroup_Header", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroupF_tt1
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroupF_tt1", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroupF_tt2
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroupF_tt2", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroupF_ttt1
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroupF_ttt1", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroupF_ttt2
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroupF_ttt2", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroupF_tx1
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroupF_tx1", resourceCulture);
            }
        }

        public static string BucklingLengthsRibbonGroupF_tx2
        {
            get
            {
                return ResourceManager.GetString("BucklingLengthsRibbonGroupF_tx2", resourceCulture);
            }
        }

        public static string BucklingMainView_longTermLossesCoeff
        {
            get
            {
                return ResourceManager.GetString("BucklingMainView_longTermLossesCoeff", resourceCulture);
            }
        }

        public static string BucklingMainView_longTermLossesCoeffTT
        {
            get
            {
                return ResourceManager.GetString("BucklingMainView_longTermLossesCoeffTT", resourceCulture);
            }
        }

        public static string BucklingMainView_noDeflection
        {
            get
            {
                return ResourceManager.GetString("BucklingMainView_noDeflection", resourceCulture);
            }
        }

        public static string BucklingMainView_permLCTime
        {
            get
            {
                return ResourceManager.GetString("BucklingMainView_permLCTime", resourceCulture);
            }
        }

        public static string BucklingMainView_permLCTimeTT
        {
            get
            {
                return ResourceManager.GetString("BucklingMainView_permLCTimeTT", resourceCulture);
            }
        }

        public static string BucklingSteelView_actualSpanTT
        {
            get
            {
                return ResourceManager.GetString("BucklingSteelView_actualSpanTT", resourceCulture);
            }
        }

        public static string BucklingSteelView_chck1_Content
        {
            get
            {
                return ResourceManager.GetString("BucklingSteelView_chck1_Content", resourceCulture);
            }
        }

        public static string BucklingSteelView_dm
        {
            get
            {
                return ResourceManager.GetString("BucklingSteelView_dm", resourceCulture);
            }
        }

        public static string BucklingSteelView_header
        {
            get
            {
                return ResourceManager.GetString("BucklingSteelView_header", resourceCulture);
            }
        }

        public static string BucklingSteelView_infoLbl_Text
        {
            get
            {
                return ResourceManager.GetString("BucklingSteelView_infoLbl_Text", resourceCulture);
            }
        }

        public static string BucklingSteelView_lhead
        {
            get
            {
                return ResourceManager.GetString("BucklingSteelView_lhead", resourceCulture);
            }
        }

        public static string BucklingSteelView_PartsTT
        {
            get
            {
                return ResourceManager.GetString("BucklingSteelView_PartsTT", resourceCulture);
            }
        }

        public static string BucklingSteelView_unitLbl_Text
        {
            get
            {
                return ResourceManager.GetString("BucklingSteelView_unitLbl_Text", resourceCulture);
            }
        }

        public static string BulkSelectionWarning_Action1
        {
            get
            {
                return ResourceManager.GetString("BulkSelectionWarning_Action1", resourceCulture);
            }
        }

        public static string BulkSelectionWarning_Action2
        {
            get
            {
                return ResourceManager.GetString("BulkSelectionWarning_Action2", resourceCulture);
            }
        }

        public static string BulkSelectionWarning_Actions
        {
            get
            {
                return ResourceManager.GetString("BulkSelectionWarning_Actions", resourceCulture);
            }
        }

        public static string BulkSelectionWarning_Message
        {
            get
            {
                return ResourceManager.GetString("BulkSelectionWarning_Message", resourceCulture);
            }
        }

        public static string BulkSelectionWarning_Title
        {
            get
            {
                return ResourceManager.GetString("BulkSelectionWarning_Title", resourceCulture);
            }
        }

        public static string Butt_welds
        {
            get
            {
                return ResourceManager.GetString("Butt_welds", resourceCulture);
            }
        }

        public static string CalcNCWindow_check
        {
            get
            {
                return ResourceManager.GetString("CalcNCWindow_check", resourceCulture);
            }
        }

        public static string CalcNCWindow_close_butt_Content
        {
            get
            {
                return ResourceManager.GetString("CalcNCWindow_close_butt_Content", resourceCulture);
            }
        }

        public static string CalcNCWindow_name
        {
            get
            {
                return ResourceManager.GetString("CalcNCWindow_name", resourceCulture);
            }
        }

        public static string CalcNCWindow_nameTT
        {
            get
            {
                return ResourceManager.GetString("CalcNCWindow_nameTT", resourceCulture);
            }
        }

        public static string CalcNCWindow_nonconformities_Header
        {
            get
            {
                return ResourceManager.GetString("CalcNCWindow_nonconformities_Header", resourceCulture);
            }
        }

        public static string CalcNCWindow_nonconformity
        {
            get
            {
                return ResourceManager.GetString("CalcNCWindow_nonconformity", resourceCulture);
            }
        }

        public static string CalcNCWindow_nonconformityTT
        {
            get
            {
                return ResourceManager.GetString("CalcNCWindow_nonconformityTT", resourceCulture);
            }
        }

        public static string CalcNCWindow_severity
        {
            get
            {
                return ResourceManager.GetString("CalcNCWindow_severity", resourceCulture);
            }
        }

        public static string CalcNCWindow_severityTT
        {
            get
            {
                return ResourceManager.GetString("CalcNCWindow_severityTT", resourceCulture);
            }
        }

        public static string CalcTypeControl_tt
        {
            get
            {
                return ResourceManager.GetString("CalcTypeControl_tt", resourceCulture);
            }
        }

        public static string CalculateLTB
        {
            get
            {
                return ResourceManager.GetString("CalculateLTB", resourceCulture);
            }
        }

        public static string Calculation
        {
            get
            {
                return ResourceManager.GetString("Calculation", resourceCulture);
            }
        }

        public static string CalculationAllGroup_bCalculate
        {
            get
            {
                return ResourceManager.GetString("CalculationAllGroup_bCalculate", resourceCulture);
            }
        }

        public static string CalculationAllGroup_bCalculateDes
        {
            get
            {
                return ResourceManager.GetString("CalculationAllGroup_bCalculateDes", resourceCulture);
            }
        }

        public static string CalculationAllGroup_bCalculateTT
        {
            get
            {
                return ResourceManager.GetString("CalculationAllGroup_bCalculateTT", resourceCulture);
            }
        }

        public static string CalculationAllGroup_title_Header
        {
            get
            {
                return ResourceManager.GetString("CalculationAllGroup_title_Header", resourceCulture);
            }
        }

        public static string CalculationGroup_Calculate
        {
            get
            {
                return ResourceManager.GetString("CalculationGroup_Calculate", resourceCulture);
            }
        }

        public static string CalculationGroup_CalculateKT
        {
            get
            {
                return ResourceManager.GetString("CalculationGroup_CalculateKT", resourceCulture);
            }
        }

        public static string CalculationGroup_CalculateTT
        {
            get
            {
                return ResourceManager.GetString("CalculationGroup_CalculateTT", resourceCulture);
            }
        }

        public static string CalculationSetup1DControl_SLSstiffnesses_Text
        {
            get
            {
                return ResourceManager.GetString("CalculationSetup1DControl_SLSstiffnesses_Text", resourceCulture);
            }
        }

        public static string Canada_Steel
        {
            get
            {
                return ResourceManager.GetString("Canada_Steel", resourceCulture);
            }
        }

        public static string Cancel
        {
            get
            {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        public static string CancelConversion
        {
            get
            {
                return ResourceManager.GetString("CancelConversion", resourceCulture);
            }
        }

        public static string CancelConversionText
        {
            get
            {
                return ResourceManager.GetString("CancelConversionText", resourceCulture);
            }
        }

        public static string CancellingImport
        {
            get
            {
                return ResourceManager.GetString("CancellingImport", resourceCulture);
            }
        }

        public static string CantileversBeamPage_head
        {
            get
            {
                return ResourceManager.GetString("CantileversBeamPage_head", resourceCulture);
            }
        }

        public static string CantileversBeamPage_spans
        {
            get
            {
                return ResourceManager.GetString("CantileversBeamPage_spans", resourceCulture);
            }
        }

        public static string CelkoveIdealniGroupBox_CelkoveIF
        {
            get
            {
                return ResourceManager.GetString("CelkoveIdealniGroupBox_CelkoveIF", resourceCulture);
            }
        }

        public static string CelkoveIdealniGroupBox_CelkoveIF01
        {
            get
            {
                return ResourceManager.GetString("CelkoveIdealniGroupBox_CelkoveIF01", resourceCulture);
            }
        }

        public static string CelkoveIdealniGroupBox_CelkoveIFTT
        {
            get
            {
                return ResourceManager.GetString("CelkoveIdealniGroupBox_CelkoveIFTT", resourceCulture);
            }
        }

        public static string CelkoveIdealniGroupBox_IdealIF
        {
            get
            {
                return ResourceManager.GetString("CelkoveIdealniGroupBox_IdealIF", resourceCulture);
            }
        }

        public static string CelkoveIdealniGroupBox_IdealIF01
        {
            get
            {
                return ResourceManager.GetString("CelkoveIdealniGroupBox_IdealIF01", resourceCulture);
            }
        }

        public static string CelkoveIdealniGroupBox_IdealIFTT
        {
            get
            {
                return ResourceManager.GetString("CelkoveIdealniGroupBox_IdealIFTT", resourceCulture);
            }
        }

        public static string CelkoveIdealniGroupBox_title_Header
        {
            get
            {
                return ResourceManager.GetString("CelkoveIdealniGroupBox_title_Header", resourceCulture);
            }
        }

        public static string CellOneControl_picture
        {
            get
            {
                return ResourceManager.GetString("CellOneControl_picture", resourceCulture);
            }
        }

        public static string CellOneControl_preview
        {
            get
            {
                return ResourceManager.GetString("CellOneControl_preview", resourceCulture);
            }
        }

        public static string CellOneControl_Shape_O_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("CellOneControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string CellOnePropertyControl_inner
        {
            get
            {
                return ResourceManager.GetString("CellOnePropertyControl_inner", resourceCulture);
            }
        }

        public static string CellOnePropertyControl_outer
        {
            get
            {
                return ResourceManager.GetString("CellOnePropertyControl_outer", resourceCulture);
            }
        }

        public static string CellOnePropertyControl_Shape_O_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("CellOnePropertyControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string CellTwoControl_picture
        {
            get
            {
                return ResourceManager.GetString("CellTwoControl_picture", resourceCulture);
            }
        }

        public static string CellTwoControl_preview
        {
            get
            {
                return ResourceManager.GetString("CellTwoControl_preview", resourceCulture);
            }
        }

        public static string CellTwoControl_Shape_O_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("CellTwoControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string CEn
        {
            get
            {
                return ResourceManager.GetString("CEn", resourceCulture);
            }
        }

        public static string CEx
        {
            get
            {
                return ResourceManager.GetString("CEx", resourceCulture);
            }
        }

        public static string Check
        {
            get
            {
                return ResourceManager.GetString("Check", resourceCulture);
            }
        }

        public static string Check_Settings
        {
            get
            {
                return ResourceManager.GetString("Check_Settings", resourceCulture);
            }
        }

        public static string CheckBot_Error_Material_Cross_section
        {
            get
            {
                return ResourceManager.GetString("CheckBot_Error_Material_Cross_section", resourceCulture);
            }
        }

        public static string CheckBot_No_items_selected
        {
            get
            {
                return ResourceManager.GetString("CheckBot_No_items_selected", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_Combination
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_Combination", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_CombinationExpl
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_CombinationExpl", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_CombinationTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_CombinationTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ConstrStage
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ConstrStage", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ConstrStageTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ConstrStageTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_editAUls
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_editAUls", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_editAUlsTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_editAUlsTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_editFUls
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_editFUls", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_editFUlsTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_editFUlsTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_editUlsAcc
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_editUlsAcc", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_editUlsAccTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_editUlsAccTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_editUlsFat
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_editUlsFat", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_editUlsFatTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_editUlsFatTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_New
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_New", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_NewResultClass
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_NewResultClass", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_rcH
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_rcH", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_rcHExpl
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_rcHExpl", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_rcHTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_rcHTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ReorderCombi
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ReorderCombi", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ReorderCombiKT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ReorderCombiKT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ReorderCombiTitle
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ReorderCombiTitle", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ReorderCombiToolTip
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ReorderCombiToolTip", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ulsA
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ulsA", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ulsAcc
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ulsAcc", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ulsAccTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ulsAccTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ulsATT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ulsATT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ulsF
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ulsF", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ulsFat
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ulsFat", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ulsFatTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ulsFatTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroup_ulsFTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroup_ulsFTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_CheckActual
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_CheckActual", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_CheckCalculationGroup_Header
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_CheckCalculationGroup_Header", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_Combination
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_Combination", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_CombinationExpl
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_CombinationExpl", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_CombinationTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_CombinationTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ConstrStage
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ConstrStage", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ConstrStageTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ConstrStageTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editAUls
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editAUls", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editAUlsTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editAUlsTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editFUls
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editFUls", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editFUlsTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editFUlsTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editSlsChar
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editSlsChar", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editSlsCharTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editSlsCharTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editSlsFreq
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editSlsFreq", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editSlsFreqTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editSlsFreqTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editSlsQP
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editSlsQP", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editSlsQPTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editSlsQPTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editUls
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editUls", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_editUlsTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_editUlsTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_NewExpl
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_NewExpl", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_NewKT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_NewKT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_NewResultClass
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_NewResultClass", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_NewTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_NewTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ReorderCombi
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ReorderCombi", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ReorderCombiKT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ReorderCombiKT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ReorderCombiTitle
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ReorderCombiTitle", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ReorderCombiToolTip
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ReorderCombiToolTip", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_slsChar
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_slsChar", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_slsCharTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_slsCharTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_slsFreq
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_slsFreq", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_slsFreqTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_slsFreqTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_slsQP
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_slsQP", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_slsQPTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_slsQPTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_uls
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_uls", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ulsA
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ulsA", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ulsATT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ulsATT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ulsF
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ulsF", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ulsFTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ulsFTT", resourceCulture);
            }
        }

        public static string CheckCombinationGroupStage_ulsTT
        {
            get
            {
                return ResourceManager.GetString("CheckCombinationGroupStage_ulsTT", resourceCulture);
            }
        }

        public static string CheckDeflectionGroup_resultsRibbonGroup_Header
        {
            get
            {
                return ResourceManager.GetString("CheckDeflectionGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }

        public static string CheckGroup_allBeams
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_allBeams", resourceCulture);
            }
        }

        public static string CheckGroup_AllCheckGroupName
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_AllCheckGroupName", resourceCulture);
            }
        }

        public static string CheckGroup_AllResults
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_AllResults", resourceCulture);
            }
        }

        public static string CheckGroup_AllResultsKT
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_AllResultsKT", resourceCulture);
            }
        }

        public static string CheckGroup_AllResultsTT
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_AllResultsTT", resourceCulture);
            }
        }

        public static string CheckGroup_Button1_Header
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_Button1_Header", resourceCulture);
            }
        }

        public static string CheckGroup_Button2_Header
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_Button2_Header", resourceCulture);
            }
        }

        public static string CheckGroup_Button3_Header
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_Button3_Header", resourceCulture);
            }
        }

        public static string CheckGroup_CheckGroup_Header
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_CheckGroup_Header", resourceCulture);
            }
        }

        public static string CheckGroup_CheckGroup1_Header
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_CheckGroup1_Header", resourceCulture);
            }
        }

        public static string CheckGroup_CurrentCheckGroupName
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_CurrentCheckGroupName", resourceCulture);
            }
        }

        public static string CheckGroup_DisableTT
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_DisableTT", resourceCulture);
            }
        }

        public static string CheckGroup_ExtremeOnly
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_ExtremeOnly", resourceCulture);
            }
        }

        public static string CheckGroup_ExtremeOnlyKT
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_ExtremeOnlyKT", resourceCulture);
            }
        }

        public static string CheckGroup_ExtremeOnlyTT
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_ExtremeOnlyTT", resourceCulture);
            }
        }

        public static string CheckGroup_Hidden
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_Hidden", resourceCulture);
            }
        }

        public static string CheckGroup_RunCheckAllTT
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_RunCheckAllTT", resourceCulture);
            }
        }

        public static string CheckGroup_RunCheckAllTT2
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_RunCheckAllTT2", resourceCulture);
            }
        }

        public static string CheckGroup_RunCheckHiddenTT
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_RunCheckHiddenTT", resourceCulture);
            }
        }

        public static string CheckGroup_RunCheckHiddenTT2
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_RunCheckHiddenTT2", resourceCulture);
            }
        }

        public static string CheckGroup_RunCheckKT
        {
            get
            {
                return ResourceManager.GetString("CheckGroup_RunCheckKT", resourceCulture);
            }
        }

        public static string CheckMember1DEditV_addBtn_Content
        {
            get
            {
                return ResourceManager.GetString("CheckMember1DEditV_addBtn_Content", resourceCulture);
            }
        }

        public static string CheckMember1DEditV_Crosssection_Text
        {
            get
            {
                return ResourceManager.GetString("CheckMember1DEditV_Crosssection_Text", resourceCulture);
            }
        }

        public static string CheckMember1DEditV_dgroup_Text
        {
            get
            {
                return ResourceManager.GetString("CheckMember1DEditV_dgroup_Text", resourceCulture);
            }
        }

        public static string CheckMember1DEditV_Length_Text
        {
            get
            {
                return ResourceManager.GetString("CheckMember1DEditV_Length_Text", resourceCulture);
            }
        }

        public static string CheckMember1DEditV_listMLabel_Text
        {
            get
            {
                return ResourceManager.GetString("CheckMember1DEditV_listMLabel_Text", resourceCulture);
            }
        }

        public static string CheckMember1DEditV_moveBtn_Content
        {
            get
            {
                return ResourceManager.GetString("CheckMember1DEditV_moveBtn_Content", resourceCulture);
            }
        }

        public static string CheckMember1DListView_DGHeader_Header
        {
            get
            {
                return ResourceManager.GetString("CheckMember1DListView_DGHeader_Header", resourceCulture);
            }
        }

        public static string CheckMember1DListView_posHeader_Header
        {
            get
            {
                return ResourceManager.GetString("CheckMember1DListView_posHeader_Header", resourceCulture);
            }
        }

        public static string CheckMember2DEditV_coordinates_Description
        {
            get
            {
                return ResourceManager.GetString("CheckMember2DEditV_coordinates_Description", resourceCulture);
            }
        }

        public static string CheckMember2DEditV_Delete_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CheckMember2DEditV_Delete_ToolTip", resourceCulture);
            }
        }

        public static string CheckMember2DEditV_dgroup_Text
        {
            get
            {
                return ResourceManager.GetString("CheckMember2DEditV_dgroup_Text", resourceCulture);
            }
        }
    }
}
