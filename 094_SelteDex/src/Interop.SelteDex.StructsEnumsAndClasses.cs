#pragma warning disable 1591

namespace SelteDex
{
    
    
    /// <summary>
    /// SECTIONS Structure
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    [System.Runtime.InteropServices.GuidAttribute("418AEEB3-E636-401A-B155-9B7B20DE1727")]
    public struct SSECTIONS
    {
        /// sbyte[16]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=16, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I1)]
        public sbyte[] SectionName;
        
        /// int
        public int Shape;
        
        /// float
        public float Width;
        
        /// float
        public float Depth;
        
        /// float
        public float FlangeThickness;
        
        /// float
        public float WebThickness;
        
        /// float
        public float Area;
        
        /// float
        public float Ix;
        
        /// float
        public float Iy;
        
        /// float
        public float J;
        
        /// float
        public float SAx;
        
        /// float
        public float SAy;
        
        /// float
        public float fCrackedFlexureFactor;
        
        /// int
        public int Counter;
        
        /// int
        public int bUseFlangeThick;
        
        /// int
        public int bUseWidth;
        
        /// int
        public int bForRent1;
        
        /// float
        public float fRightOH;
        
        /// double
        public double dPanDepth;
        
        /// double
        public double dForRent2;
        
        /// int
        public int nForRent1;
        
        /// int
        public int nForRent2;
        
        /// sbyte[20]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=20, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I1)]
        public sbyte[] achPanLabelLeft;
        
        /// sbyte[20]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=20, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I1)]
        public sbyte[] achPanLabelRight;
        
        /// int
        public int lUniqueID;
        
        /// float
        public float fCrackedAxialFactor;
        
        /// float
        public float fCrackedTorsionFactor;
        
        /// float
        public float fForRent1;
        
        /// float
        public float fForRent2;

        /// double
        public double dForRent1;
    }
    
    /// <summary>
    /// SlabProp Structure
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    [System.Runtime.InteropServices.GuidAttribute("F6D48F8E-8408-4B72-BBC3-6FB8EC86930D")]
    public struct SSlabProp
    {
        /// BSTR->OLECHAR*
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string bstrLabel;
        
        /// BSTR->OLECHAR*
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string bstrForRent;
        
        /// int
        public int lUniqueID;
        
        /// double
        public double dThickness;
        
        /// double
        public double dSelfWeight;
        
        /// double
        public double dAngle;
        
        /// double
        public double dOffsetFromTOS;
        
        /// double
        public double dForRent4;
        
        /// double
        public double dForRent5;
        
        /// int
        public int nCounter;
        
        /// int
        public int nForRent2;
        
        /// int
        public int nForRent3;
        
        /// int
        public int bForRent1;
        
        /// int
        public int bForRent2;
    }

    /// <summary>
    /// WHICHMODULE Enumeration
    /// </summary>
    public enum WHICHMODULE
    {

        /// AllModules -> 0
        AllModules = 0,

        /// IAmFramingTables -> 1
        IAmFramingTables = 1,

        /// IAmRamManager -> 2
        IAmRamManager = 2,

        /// IAmRamModeler -> 3
        IAmRamModeler = 3,

        /// IAmRamSteelBeam -> 4
        IAmRamSteelBeam = 4,

        /// IAmRamSteelColumn -> 5
        IAmRamSteelColumn = 5,

        /// IAmRamFrameAnalysis -> 6
        IAmRamFrameAnalysis = 6,

        /// IAmRamFrameLCombo -> 7
        IAmRamFrameLCombo = 7,

        /// IAmRamFrameStandard -> 8
        IAmRamFrameStandard = 8,

        /// IAmRamFrameSpecial -> 9
        IAmRamFrameSpecial = 9,

        /// IAmRamFrameDrift -> 10
        IAmRamFrameDrift = 10,

        /// IAmRamFoundation -> 11
        IAmRamFoundation = 11,

        /// IAmRamConcreteAnalysis -> 12
        IAmRamConcreteAnalysis = 12,

        /// IAmRamConcreteColumn -> 13
        IAmRamConcreteColumn = 13,

        /// IAmRamConcreteBeam -> 14
        IAmRamConcreteBeam = 14,

        /// IAmRamConcreteShearWall -> 15
        IAmRamConcreteShearWall = 15,
    }
    
    /// <summary>
    /// WallBarPatternTemplate Class
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("98A21FD5-F216-43A7-AE57-F893D9E9870A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class WallBarPatternTemplateClass : IWallBarPatternTemplate, WallBarPatternTemplate
    {
        /// Return Type: IWallBarPatterns*
        ///pRetVal: IWallBarPatterns**
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IWallBarPatterns GetVerticalBarPatterns();
        
        /// Return Type: IWallBarPatterns*
        ///pRetVal: IWallBarPatterns**
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IWallBarPatterns GetHorizontalBarPatterns();
    }
    
    /// <summary>
    /// WallBarPatternTemplates Class
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7BC77E8D-F22A-4417-BF1C-913B0E64E205")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class WallBarPatternTemplatesClass : IWallBarPatternTemplates, WallBarPatternTemplates
    {
        /// Return Type: int
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int GetCount();
        
        /// Return Type: WallBarPatternTemplate*
        ///lIndex: int
        ///pRetVal: WallBarPatternTemplate**
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern WallBarPatternTemplate GetAt([System.Runtime.InteropServices.InAttribute()] int lIndex);
        
        /// Return Type: WallBarPatternTemplate*
        ///lTemplateUID: int
        ///pRetVal: WallBarPatternTemplate**
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern WallBarPatternTemplate Get([System.Runtime.InteropServices.InAttribute()] int lTemplateUID);
        
        /// Return Type: WallBarPatternTemplate*
        ///strLabel: BSTR->OLECHAR*
        ///lNumCurtains: int
        ///strMinVerticalBarSize: BSTR->OLECHAR*
        ///strMaxVerticalBarSize: BSTR->OLECHAR*
        ///dMinVerticalBarSpacing: double
        ///dMaxVerticalBarSpacing: double
        ///dVerticalSpacingIncrement: double
        ///strMinHorizontalBarSize: BSTR->OLECHAR*
        ///strMaxHorizontalBarSize: BSTR->OLECHAR*
        ///dMinHorizontalBarSpacing: double
        ///dMaxHorizontalBarSpacing: double
        ///dHorizontalSpacingIncrement: double
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern WallBarPatternTemplate Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLabel, [System.Runtime.InteropServices.InAttribute()] int lNumCurtains, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMinVerticalBarSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMaxVerticalBarSize, [System.Runtime.InteropServices.InAttribute()] double dMinVerticalBarSpacing, [System.Runtime.InteropServices.InAttribute()] double dMaxVerticalBarSpacing, double dVerticalSpacingIncrement, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMinHorizontalBarSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMaxHorizontalBarSize, [System.Runtime.InteropServices.InAttribute()] double dMinHorizontalBarSpacing, [System.Runtime.InteropServices.InAttribute()] double dMaxHorizontalBarSpacing, [System.Runtime.InteropServices.InAttribute()] double dHorizontalSpacingIncrement);
        
        /// Return Type: void
        ///lTemplateUID: int
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void Delete(int lTemplateUID);
        
        /// Return Type: void
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void Clear();
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0000_0000_0001 Enumeration
    public enum __MIDL___MIDL_itf_PrinoLio_0000_0000_0001
    {
        
        /// GapUseDefault -> 0
        GapUseDefault = 0,
        
        /// GapUserDefined -> 1
        GapUserDefined = 1,
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0000_0000_0002 Enumeration
    public enum __MIDL___MIDL_itf_PrinoLio_0000_0000_0002
    {
        
        /// LinkSpacingUseDefault -> 0
        LinkSpacingUseDefault = 0,
        
        /// LinkSpacingUserDefined -> 1
        LinkSpacingUserDefined = 1,
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0000_0000_0003 Enumeration
    public enum __MIDL___MIDL_itf_PrinoLio_0000_0000_0003
    {
        
        /// BarSizeUseDefault -> 0
        BarSizeUseDefault = 0,
        
        /// BarSizeUserDefined -> 1
        BarSizeUserDefined = 1,
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0000_0000_0004 Enumeration
    public enum __MIDL___MIDL_itf_PrinoLio_0000_0000_0004
    {
        
        /// CoverUseDefault -> 0
        CoverUseDefault = 0,
        
        /// CoverUserDefined -> 1
        CoverUserDefined = 1,
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0000_0000_0005 Enumeration
    public enum __MIDL___MIDL_itf_PrinoLio_0000_0000_0005
    {
        
        /// StirrupsUseDefault -> 0
        StirrupsUseDefault = 0,
        
        /// StirrupsOpen -> 1
        StirrupsOpen = 1,
        
        /// StirrupsClose -> 2
        StirrupsClose = 2,
        
        /// Stirrups135Hook -> 3
        Stirrups135Hook = 3,
        
        /// StirrupsHoop -> 4
        StirrupsHoop = 4,
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0000_0000_0006 Enumeration
    public enum __MIDL___MIDL_itf_PrinoLio_0000_0000_0006
    {
        
        /// BarLayersUseDefault -> 0
        BarLayersUseDefault = 0,
        
        /// BarLayers1Only -> 1
        BarLayers1Only = 1,
        
        /// BarLayers2Allowed -> 2
        BarLayers2Allowed = 2,
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0000_0000_0007 Enumeration
    public enum __MIDL___MIDL_itf_PrinoLio_0000_0000_0007
    {
        
        /// ShearLegsUseDefault -> 0
        ShearLegsUseDefault = 0,
        
        /// ShearLegsUserDefined -> 1
        ShearLegsUserDefined = 1,
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0001_0064_0001 Structure
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct __MIDL___MIDL_itf_PrinoLio_0001_0064_0001
    {
        
        /// float[10]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=10, ArraySubType=System.Runtime.InteropServices.UnmanagedType.R4)]
        public float[] fValues;
        
        /// int
        public int nComboBoxIndex;
        
        /// int
        public int nNumVarsFor2;
        
        /// int[10]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=10, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I4)]
        public int[] bCheckBoxArray;
        
        /// int
        public int bUseOnly;
        
        /// int
        public int bLCaseSpcSetting;
        
        /// float
        public float fLCaseSpc1;
        
        /// float
        public float fLCaseSpc2;
        
        /// int
        public int nComboBox5Index;
        
        /// int
        public int nNumVarsFor5;
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0001_0064_0002 Structure
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct __MIDL___MIDL_itf_PrinoLio_0001_0064_0002
    {
        
        /// int
        public int NumTerms;
        
        /// float[25]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=25, ArraySubType=System.Runtime.InteropServices.UnmanagedType.R4)]
        public float[] Factors;
        
        /// int[25]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=25, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I4)]
        public int[] LoadCase;
        
        /// int
        public int bUseFlag;
        
        /// sbyte[255]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=255, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I1)]
        public sbyte[] cComboString;
        
        /// int
        public int bTensionOnly;
        
        /// int
        public int nComboNum;
        
        /// sbyte[100]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=100, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I1)]
        public sbyte[] cComboIncludes;
        
        /// int
        public int nStatus;
        
        /// int
        public int nUniqueID;
        
        /// int
        public int bHoldAdvAnalyzeSucceededFlag;
        
        /// int
        public int bHoldSelectedInConcreteFlag;
        
        /// int
        public int nType;
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0001_0064_0003 Structure
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct __MIDL___MIDL_itf_PrinoLio_0001_0064_0003
    {
        
        /// sbyte[16]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=16, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I1)]
        public sbyte[] cLabel;
        
        /// sbyte[40]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=40, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I1)]
        public sbyte[] cType;
        
        /// sbyte[8]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=8, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I1)]
        public sbyte[] cSymbol;
        
        /// sbyte[8]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=8, ArraySubType=System.Runtime.InteropServices.UnmanagedType.I1)]
        public sbyte[] cTmpleCaseCode;
        
        /// int
        public int bUseFlag;
        
        /// int
        public int nLCaseIndex;
        
        /// int
        public int nDirOfLoadInX;
        
        /// int
        public int nDirOfLoadInY;
        
        /// float
        public float fLoadCaseAngle;
        
        /// float
        public float fLCaseSpecific;
        
        /// float
        public float fLCaseSpecificX;
        
        /// float
        public float fLCaseSpecificY;
        
        /// int
        public int nAnalyzeNo;
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0001_0064_0004 Enumeration
    public enum __MIDL___MIDL_itf_PrinoLio_0001_0064_0004
    {
        
        /// NONE_DEFINED -> -1
        NONE_DEFINED = -1,
        
        /// STEEL_STAND -> 0
        STEEL_STAND = 0,
        
        /// STEEL_SPEC -> 1
        STEEL_SPEC = 1,
        
        /// STEEL_CUSTOM -> 2
        STEEL_CUSTOM = 2,
        
        /// FND_CONCRETE -> 3
        FND_CONCRETE = 3,
        
        /// FND_SOIL -> 4
        FND_SOIL = 4,
        
        /// FND_CUSTOM_CONC -> 5
        FND_CUSTOM_CONC = 5,
        
        /// FND_CUSTOM_SOIL -> 6
        FND_CUSTOM_SOIL = 6,
        
        /// RAM_CONCRETE -> 7
        RAM_CONCRETE = 7,
        
        /// RAM_CONCRETE_CUSTOM -> 8
        RAM_CONCRETE_CUSTOM = 8,
        
        /// STEEL_SPEC_CUSTOM -> 9
        STEEL_SPEC_CUSTOM = 9,
        
        /// ANALYSIS_CUSTOM -> 10
        ANALYSIS_CUSTOM = 10,
        
        /// GRAV_STEEL -> 11
        GRAV_STEEL = 11,
        
        /// CONC_SHEARWALL_GEN -> 12
        CONC_SHEARWALL_GEN = 12,
        
        /// CONC_SHEAR_WALL_CUSTOM -> 13
        CONC_SHEAR_WALL_CUSTOM = 13,
        
        /// ADVANCED_ANALYSIS_STRENGTH -> 14
        ADVANCED_ANALYSIS_STRENGTH = 14,
        
        /// ADVANCED_ANALYSIS_SERVICE -> 15
        ADVANCED_ANALYSIS_SERVICE = 15,
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0001_0064_0006 Enumeration
    public enum __MIDL___MIDL_itf_PrinoLio_0001_0064_0006
    {
        
        /// E_DB_FIELD_LONG -> 3
        E_DB_FIELD_LONG = 3,
        
        /// E_DB_FIELD_DOUBLE -> 5
        E_DB_FIELD_DOUBLE = 5,
        
        /// E_DB_FIELD_STRING -> 202
        E_DB_FIELD_STRING = 202,
        
        /// E_DB_FIELD_BOOL -> 11
        E_DB_FIELD_BOOL = 11,
        
        /// E_DB_FIELD_DATE -> 7
        E_DB_FIELD_DATE = 7,
    }
    
    /// __MIDL___MIDL_itf_PrinoLio_0001_0064_0007 Enumeration
    public enum __MIDL___MIDL_itf_PrinoLio_0001_0064_0007
    {
        
        /// DB_RELATION_NONE -> 0
        DB_RELATION_NONE = 0,
        
        /// DB_RELATION_CASCADE -> 1
        DB_RELATION_CASCADE = 1,
        
        /// DB_RELATION_NULL -> 2
        DB_RELATION_NULL = 2,
        
        /// DB_RELATION_DEFAULT -> 3
        DB_RELATION_DEFAULT = 3,
    }

    /// eAxis Enumeration
    [System.Runtime.InteropServices.GuidAttribute("DF7ECEF2-1BF1-4116-B92F-51C574E7E05F")]
    public enum eAxis
    {

        /// eMajorAxis -> 0
        EMajorAxis = 0,

        /// eMinorAxis -> 1
        EMinorAxis = 1,
    }

    /// model_status Enumeration
    public enum model_status
    {
        
        /// ModelFailedToLoad -> -1
        ModelFailedToLoad = -1,
        
        /// ModHadNO_CHANGE -> 0
        ModHadNO_CHANGE = 0,
        
        /// ModIsVALID -> 1
        ModIsVALID = 1,
        
        /// ModIsINVALID -> 2
        ModIsINVALID = 2,
        
        /// ModIsNOTAVAIL -> 3
        ModIsNOTAVAIL = 3,
        
        /// ModIsNotReady -> 4
        ModIsNotReady = 4,
        
        /// NoRelevantMembers -> 5
        NoRelevantMembers = 5,
    }

    /// module_status_light Enumeration
    public enum module_status_light
    {
        
        /// NO_LIGHT_COLOR -> -2
        NO_LIGHT_COLOR = -2,
        
        /// LIGHT_IS_GREY -> -1
        LIGHT_IS_GREY = -1,
        
        /// LIGHT_IS_LGHTBLUE -> 0
        LIGHT_IS_LGHTBLUE = 0,
        
        /// LIGHT_IS_RED -> 1
        LIGHT_IS_RED = 1,
        
        /// LIGHT_IS_YELLOW -> 2
        LIGHT_IS_YELLOW = 2,
        
        /// LIGHT_IS_GREEN -> 3
        LIGHT_IS_GREEN = 3,
    }

    /// rein_change_type Enumeration
    public enum rein_change_type
    {
        
        /// Rein_NoChange -> 0
        Rein_NoChange = 0,
        
        /// Rein_NameChange -> 1
        Rein_NameChange = 1,
        
        /// Rein_ContentsChange -> 2
        Rein_ContentsChange = 2,
    }
}
#pragma warning restore 1591
