namespace PrideZa.Translation {
    public partial class Resources {

        public static string WsUnitsControl_fTT {
            get {
                return ResourceManager.GetString("WsUnitsControl_fTT", resourceCulture);
            }
        }

        public static string WsUnitsControl_p {
            get {
                return ResourceManager.GetString("WsUnitsControl_p", resourceCulture);
            }
        }

        public static string WsUnitsControl_pTT {
            get {
                return ResourceManager.GetString("WsUnitsControl_pTT", resourceCulture);
            }
        }

        public static string WsUnitsControl_tp {
            get {
                return ResourceManager.GetString("WsUnitsControl_tp", resourceCulture);
            }
        }

        public static string WsUnitsControl_u {
            get {
                return ResourceManager.GetString("WsUnitsControl_u", resourceCulture);
            }
        }

        public static string WsUnitsControl_uTT {
            get {
                return ResourceManager.GetString("WsUnitsControl_uTT", resourceCulture);
            }
        }

        public static string WsUnitsDlg_Cancel {
            get {
                return ResourceManager.GetString("WsUnitsDlg_Cancel", resourceCulture);
            }
        }

        public static string WsUnitsDlg_DefaultImperial {
            get {
                return ResourceManager.GetString("WsUnitsDlg_DefaultImperial", resourceCulture);
            }
        }

        public static string WsUnitsDlg_DefaultMetric {
            get {
                return ResourceManager.GetString("WsUnitsDlg_DefaultMetric", resourceCulture);
            }
        }

        public static string WsUnitsDlg_Export {
            get {
                return ResourceManager.GetString("WsUnitsDlg_Export", resourceCulture);
            }
        }

        public static string WsUnitsDlg_Import {
            get {
                return ResourceManager.GetString("WsUnitsDlg_Import", resourceCulture);
            }
        }

        public static string WsUnitsDlg_OK {
            get {
                return ResourceManager.GetString("WsUnitsDlg_OK", resourceCulture);
            }
        }

        public static string WsUnitsDlg_UnitsDlg_Title {
            get {
                return ResourceManager.GetString("WsUnitsDlg_UnitsDlg_Title", resourceCulture);
            }
        }

        public static string WsUnitsView_DefaultImperial {
            get {
                return ResourceManager.GetString("WsUnitsView_DefaultImperial", resourceCulture);
            }
        }

        public static string WsUnitsView_DefaultImperialTT {
            get {
                return ResourceManager.GetString("WsUnitsView_DefaultImperialTT", resourceCulture);
            }
        }

        public static string WsUnitsView_DefaultMetric {
            get {
                return ResourceManager.GetString("WsUnitsView_DefaultMetric", resourceCulture);
            }
        }

        public static string WsUnitsView_DefaultMetricTT {
            get {
                return ResourceManager.GetString("WsUnitsView_DefaultMetricTT", resourceCulture);
            }
        }

        public static string WsUnitsView_Export {
            get {
                return ResourceManager.GetString("WsUnitsView_Export", resourceCulture);
            }
        }

        public static string WsUnitsView_ExportTT {
            get {
                return ResourceManager.GetString("WsUnitsView_ExportTT", resourceCulture);
            }
        }

        public static string WsUnitsView_f {
            get {
                return ResourceManager.GetString("WsUnitsView_f", resourceCulture);
            }
        }

        public static string WsUnitsView_fTT {
            get {
                return ResourceManager.GetString("WsUnitsView_fTT", resourceCulture);
            }
        }

        public static string WsUnitsView_Import {
            get {
                return ResourceManager.GetString("WsUnitsView_Import", resourceCulture);
            }
        }

        public static string WsUnitsView_ImportTT {
            get {
                return ResourceManager.GetString("WsUnitsView_ImportTT", resourceCulture);
            }
        }

        public static string WsUnitsView_p {
            get {
                return ResourceManager.GetString("WsUnitsView_p", resourceCulture);
            }
        }

        public static string WsUnitsView_pTT {
            get {
                return ResourceManager.GetString("WsUnitsView_pTT", resourceCulture);
            }
        }

        public static string WsUnitsView_tp {
            get {
                return ResourceManager.GetString("WsUnitsView_tp", resourceCulture);
            }
        }

        public static string WsUnitsView_u {
            get {
                return ResourceManager.GetString("WsUnitsView_u", resourceCulture);
            }
        }

        public static string WsUnitsView_uTT {
            get {
                return ResourceManager.GetString("WsUnitsView_uTT", resourceCulture);
            }
        }

        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }

        public static string YesNoControl_tt {
            get {
                return ResourceManager.GetString("YesNoControl_tt", resourceCulture);
            }
        }

        public static string YieldStrength {
            get {
                return ResourceManager.GetString("YieldStrength", resourceCulture);
            }
        }

        public static string Zone1DControl_zonesTT {
            get {
                return ResourceManager.GetString("Zone1DControl_zonesTT", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_checkPosTT {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_checkPosTT", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_deletePosition {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_deletePosition", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_name {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_name", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_nameTT {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_nameTT", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_position {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_position", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_positionTT {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_positionTT", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_ReferencePointPosTT {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_ReferencePointPosTT", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_sectionsHead {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_sectionsHead", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_sectionsTT {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_sectionsTT", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_totalPosition {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_totalPosition", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_totalPositionTT {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_totalPositionTT", resourceCulture);
            }
        }

        public static string Zone1DSectionsControl_zonesTT {
            get {
                return ResourceManager.GetString("Zone1DSectionsControl_zonesTT", resourceCulture);
            }
        }

        public static string ZonesGroup_Zones {
            get {
                return ResourceManager.GetString("ZonesGroup_Zones", resourceCulture);
            }
        }
    }
}
