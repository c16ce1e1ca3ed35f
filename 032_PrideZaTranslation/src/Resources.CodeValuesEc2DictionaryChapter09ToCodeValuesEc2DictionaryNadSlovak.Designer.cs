namespace PrideZa.Translation {
    public partial class Resources {

        public static string CodeValuesEc2DictionaryChapter09_MaxSpacingOfTorsionStirrups_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryChapter09_MaxSpacingOfTorsionStirrups_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryChapter09_MaxVertReinfPercWall_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryChapter09_MaxVertReinfPercWall_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryChapter09_MinHorReinfPercWall_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryChapter09_MinHorReinfPercWall_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryChapter09_MinMainReinfPercSlab_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryChapter09_MinMainReinfPercSlab_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryChapter09_MinTransReinfPercSlab_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryChapter09_MinTransReinfPercSlab_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryChapter12_CoeffKp_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryChapter12_CoeffKp_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_DecompressionLimit_2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_DecompressionLimit_2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_MaxMainReinfDistSlab_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_MaxMainReinfDistSlab_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_MaxShearReinfDistBeam_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_MaxShearReinfDistBeam_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_MaxShearReinfDistColumn_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_MaxShearReinfDistColumn_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_MaxShearReinfTransDist_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_MaxShearReinfTransDist_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_MinHorReinfPercWall_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_MinHorReinfPercWall_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_MinLongReinfDiamColumn_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_MinLongReinfDiamColumn_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_MinLongReinfDiamColumnPre2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_MinLongReinfDiamColumnPre2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_MinLongReinfPercColumn_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_MinLongReinfPercColumn_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_MinShearReinfPercBeam_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_MinShearReinfPercBeam_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_5_10_3_2_K7Austrian_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_5_10_3_2_K7Austrian_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_5_10_3_2_K8Austrian_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_5_10_3_2_K8Austrian_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_5_10_9_r_inf_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_5_10_9_r_inf_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_5_10_9_r_inf_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_5_10_9_r_inf_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_5_10_9_r_sup_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_5_10_9_r_sup_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_5_10_9_r_sup_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_5_10_9_r_sup_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_5_8_6_3_GammaCe_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_5_8_6_3_GammaCe_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_7_3_1_Wmax_Ec2_2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_7_3_1_Wmax_Ec2_2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_7_3_4_K3_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_7_3_4_K3_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_7_3_4_K4_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_7_3_4_K4_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_Table74N_1992_1_1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_Table74N_1992_1_1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_TableFatigue63N_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_TableFatigue63N_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_NA_TableFatigue64N_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_NA_TableFatigue64N_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadAustrian_ThetaMin_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadAustrian_ThetaMin_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_CoeffCrdc_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_CoeffCrdc_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_CoeffK1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_CoeffK1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_MaxTransReinfDistSlab_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_MaxTransReinfDistSlab_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_NA_5_10_9_r_inf_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_NA_5_10_9_r_inf_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_NA_5_10_9_r_inf_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_NA_5_10_9_r_inf_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_NA_5_10_9_r_sup_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_NA_5_10_9_r_sup_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_NA_5_10_9_r_sup_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_NA_5_10_9_r_sup_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_NA_7_2_K1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_NA_7_2_K1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_NA_Alphacc_92_1_1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_NA_Alphacc_92_1_1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_NA_CoeffEpsudByEpsuk_p_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_NA_CoeffEpsudByEpsuk_p_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBelgium_NA_CoeffEpsudByEpsuk_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBelgium_NA_CoeffEpsudByEpsuk_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBritish_NA_5_10_9_r_inf_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBritish_NA_5_10_9_r_inf_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBritish_NA_5_10_9_r_inf_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBritish_NA_5_10_9_r_inf_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBritish_NA_5_10_9_r_sup_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBritish_NA_5_10_9_r_sup_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadBritish_NA_5_10_9_r_sup_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadBritish_NA_5_10_9_r_sup_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_MaxMainReinfDistSlab_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_MaxMainReinfDistSlab_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_MaxShearReinfDistBeam_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_MaxShearReinfDistBeam_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_MaxShearReinfDistColumn_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_MaxShearReinfDistColumn_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_MinLongReinfDiamColumn_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_MinLongReinfDiamColumn_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_MinLongReinfDiamColumnPre2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_MinLongReinfDiamColumnPre2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_MinLongReinfDiamColumnPre3_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_MinLongReinfDiamColumnPre3_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_NA_7_3_1_Wmax_Ec2_2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_NA_7_3_1_Wmax_Ec2_2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_NA_7_3_4_K3_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_NA_7_3_4_K3_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_NA_EN1992_3_CrackWidthName_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_NA_EN1992_3_CrackWidthName_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_NA_EN1992_3_CrackWidthPrefix_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_NA_EN1992_3_CrackWidthPrefix_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadCzech_NA_EN1992_3_CrackWidthPrefix2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadCzech_NA_EN1992_3_CrackWidthPrefix2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_CoeffCrdc_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_CoeffCrdc_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_CoeffCrdcPre1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_CoeffCrdcPre1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_CoeffCrdcPre2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_CoeffCrdcPre2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_MaxShearReinfTransDist_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_MaxShearReinfTransDist_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_MinHorReinfPercWall_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_MinHorReinfPercWall_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_MinVertReinfPercWall_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_MinVertReinfPercWall_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_5_10_2_1_1_K1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_5_10_2_1_1_K1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_5_10_2_1_1_K2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_5_10_2_1_1_K2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_5_10_9_r_inf_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_5_10_9_r_inf_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_5_10_9_r_inf_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_5_10_9_r_inf_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_5_10_9_r_sup_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_5_10_9_r_sup_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_5_10_9_r_sup_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_5_10_9_r_sup_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_5_2_5_Theta0_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_5_2_5_Theta0_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_7_2_K3_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_7_2_K3_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_7_2_K4_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_7_2_K4_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_7_2_K5_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_7_2_K5_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_7_3_1_Wmax_Ec2_1_1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_7_3_1_Wmax_Ec2_1_1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_7_3_1_Wmax_Ec2_2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_7_3_1_Wmax_Ec2_2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_7_3_4_K3_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_7_3_4_K3_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_7_3_4_K4_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_7_3_4_K4_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_CoeffEpsudByEpsuk_p_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_CoeffEpsudByEpsuk_p_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_GammaCfatDutch_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_GammaCfatDutch_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_GammaSPDutch_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_GammaSPDutch_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_GammaSPDutchPrefix2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_GammaSPDutchPrefix2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_k_p_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_k_p_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadDutch_NA_TableFatigue6101N_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadDutch_NA_TableFatigue6101N_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_CoeffNi_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_CoeffNi_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_DecompressionLimit_3_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_DecompressionLimit_3_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_5_10_2_1_1_K1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_5_10_2_1_1_K1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_5_10_2_1_1_K2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_5_10_2_1_1_K2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_5_10_3_2_K7_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_5_10_3_2_K7_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_5_10_3_2_K8_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_5_10_3_2_K8_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_5_10_9_r_inf_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_5_10_9_r_inf_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_5_10_9_r_inf_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_5_10_9_r_inf_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_5_10_9_r_sup_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_5_10_9_r_sup_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_5_10_9_r_sup_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_5_10_9_r_sup_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_7_2_K1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_7_2_K1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_7_2_K2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_7_2_K2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_7_2_K3_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_7_2_K3_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_7_2_K4_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_7_2_K4_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_7_2_K5_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_7_2_K5_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_GammaCfat_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_GammaCfat_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_Table7_101DE_1992_2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_Table7_101DE_1992_2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_Table7_102DE_1992_2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_Table7_102DE_1992_2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadGerman_NA_Table7_103DE_1992_2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadGerman_NA_Table7_103DE_1992_2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadPolish_NA_7_2_K1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadPolish_NA_7_2_K1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadPolish_NA_GammaC_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadPolish_NA_GammaC_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadPolish_NA_GammaCPrefix2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadPolish_NA_GammaCPrefix2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSingapore_AlphaCw_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSingapore_AlphaCw_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSingapore_CoeffNi_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSingapore_CoeffNi_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSingapore_CoeffNi1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSingapore_CoeffNi1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSingapore_CoeffVmin_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSingapore_CoeffVmin_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSingapore_MinReinfPercDeepBeam_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSingapore_MinReinfPercDeepBeam_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSingapore_NA_5_10_9_r_inf_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSingapore_NA_5_10_9_r_inf_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSingapore_NA_5_10_9_r_inf_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSingapore_NA_5_10_9_r_inf_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSingapore_NA_5_10_9_r_sup_post_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSingapore_NA_5_10_9_r_sup_post_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSingapore_NA_5_10_9_r_sup_pre_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSingapore_NA_5_10_9_r_sup_pre_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSingapore_NA_Alphacc_92_1_1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSingapore_NA_Alphacc_92_1_1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSlovak_MaxMainReinfDistSlab_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSlovak_MaxMainReinfDistSlab_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSlovak_MaxShearReinfDistBeam_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSlovak_MaxShearReinfDistBeam_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSlovak_MaxShearReinfDistColumn_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSlovak_MaxShearReinfDistColumn_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2DictionaryNadSlovak_MinLongReinfDiamColumn_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSlovak_MinLongReinfDiamColumn_Text", resourceCulture);
            }
        }
    }
}
