namespace PrideZa.Translation
{
    public partial class Resources
    {
        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tt6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_ttt6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_DesignDataViewSettingsGroup_tx6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_____DesignDataViewSettingsGroup_DesignDataViewSettingGroup_Header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_____DesignDataViewSettingsGroup_DesignDataViewSett" +
                        "ingGroup_Header", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_____LTBRestrainsRibbonGroup_LTBRestrainsGroup_Header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_____LTBRestrainsRibbonGroup_LTBRestrainsGroup_Head" +
                        "er", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_____MemberDataRibbonGroup_MemberDataGroup_Header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_____MemberDataRibbonGroup_MemberDataGroup_Header", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent______DesignDataViewSettingGroupF_DesignDataViewSettingGroup_Header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent______DesignDataViewSettingGroupF_DesignData" +
                        "ViewSettingGroup_Header", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent______LTBRestraintRibbonGroupF_LTBRestrainsGroup_Header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent______LTBRestraintRibbonGroupF_LTBRestrainsG" +
                        "roup_Header", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent______MemberDataRibbonGroupF_MemberDataGroup_Header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent______MemberDataRibbonGroupF_MemberDataGroup" +
                        "_Header", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tt3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tt3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tt4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tt4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_ttt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_ttt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_ttt3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_ttt3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_ttt4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_ttt4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_ttt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_ttt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tx1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tx1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tx3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tx3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tx4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tx4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tx5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_MemberDataRibbonGroup_tx5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tt6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_ttt6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_DesignDataViewSettingGroupF_tx6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tt2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tt2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tt6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tt6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_ttt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_ttt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_ttt2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_ttt2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_ttt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_ttt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_ttt6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_ttt6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tx1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tx1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tx2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tx2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tx5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tx5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tx6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_LTBRestraintRibbonGroupF_tx6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tt3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tt3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tt4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tt4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_ttt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_ttt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_ttt3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_ttt3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_ttt4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_ttt4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_ttt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_ttt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tx1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tx1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tx3
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tx3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tx4
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tx4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tx5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_Fluent_MemberDataRibbonGroupF_tx5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tt2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tt2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tt6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tt6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_ttt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_ttt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_ttt2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_ttt2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_ttt5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_ttt5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_ttt6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_ttt6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tx1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tx1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tx2
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tx2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tx5
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tx5", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tx6
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_Ribbon_LTBRestrainsRibbonGroup_tx6", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBLineRestraintListControl_side
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBLineRestraintListControl_side", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBLineRestraintListControl_restrType
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBLineRestraintListControl_restrType", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBLineRestraintListControl_id
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBLineRestraintListControl_id", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBLineRestraintListControl_header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBLineRestraintListControl_header", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBPointRestraintListControl_restrType
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBPointRestraintListControl_restrType", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBPointRestraintListControl_position
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBPointRestraintListControl_position", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBPointRestraintListControl_id
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBPointRestraintListControl_id", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBPointRestraintListControl_deleteTT
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBPointRestraintListControl_deleteTT", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBPointRestraintListControl_header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBPointRestraintListControl_header", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBPointRestraintListControl_side
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBPointRestraintListControl_side", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_MemberListControl_header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_MemberListControl_header", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_MemberListControl_id
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_MemberListControl_id", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_MemberListControl_name
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_MemberListControl_name", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_MemberListControl_offset
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_MemberListControl_offset", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_MemberListControl_length
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_MemberListControl_length", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Main_View_Ribbon_DesignMemberGroup_tt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Main_View_Ribbon_DesignMemberGroup_tt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Main_View_Ribbon_DesignMemberGroup_ttt1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Main_View_Ribbon_DesignMemberGroup_ttt1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Main_View_Ribbon_DesignMemberGroup_tx1
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Main_View_Ribbon_DesignMemberGroup_tx1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Main_View_Ribbon_____DesignMemberGroup_designMemberGroup_Header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Main_View_Ribbon_____DesignMemberGroup_designMemberGroup_Header", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Main_View_Ribbon_Fluent______DesignMemberGroupFluent_designMemberGroup_Header
        {
            get
            {
                return ResourceManager.GetString("PlugInSteelClient_Main_View_Ribbon_Fluent______DesignMemberGroupFluent_designMemberGroup" +
                        "_Header", resourceCulture);
            }
        }
    }
}
