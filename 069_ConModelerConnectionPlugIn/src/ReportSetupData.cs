/*
 * Holds the switches that choose which sections go into a connection report, plus the report
 * range, formula detail, paragraph order and language. There are three presets: the constructor's
 * values, Default, and CreateBOMReportSetup. Default starts from the constructor's values and
 * changes four flags; CreateBOMReportSetup turns almost everything off for a bill of materials.
 * Copy moves every setting into an existing instance and reuses that instance's paragraph list.
 * CreateDefaultParagraphOrder supplies the seven-entry order used by the constructor, Default and
 * Copy.
 */
using System;
using System.Collections.Generic;
using SyneLin.Common;
using SyneLin.WsBasicTypes.Report;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

[DataContract]
[WsDataRecord]
[Serializable]
public class ReportSetupData
{
    #region Enums

    /// <summary>
    /// Every preset here chooses Current.
    /// </summary>
    public enum eReportRange
    {
        Current,
        All,
        Selected
    }

    /// <summary>
    /// Disabled is the value in every preset.
    /// </summary>
    public enum eFormulas
    {
        Disabled,
        Extreme,
        All,
    }

    #endregion Enums

    #region Constructors

    /// <summary>
    /// Sets every property, so a new instance has no unset member. DataContractSerializer does not
    /// run this constructor, so members missing from stored data keep CLR defaults such as false
    /// rather than these values.
    /// </summary>
    public ReportSetupData()
    {
        // set default values
        this.ConnData = true;
        this.Geometry = true;
        this.GTable = true;
        this.GPictureAxo = true;
        this.GPictureXY = false;
        this.GPictureXZ = false;
        this.GPictureYZ = false;
        this.GPictureWB = false;
        this.Css = true;
        this.CssList = false;
        this.CssList2 = true;
        this.Materials = true;
        this.Bolts = true;
        this.Loads = true;
        this.Results = true;
        this.ResPlates = true;
        this.ResPTable = true;
        this.ResPDrawingSCh = true;
        this.ResPDrawingEqS = true;
        this.ResBolts = true;
        this.ResBTable = true;
        this.ResBDrawing = true;
        this.ResWelds = true;
        this.ResWTable = true;
        this.ResWDrawing = true;
        this.ResConcBlock = true;
        this.ResCBTable = true;
        this.ResCBDrawing = true;
        this.ResContactPlane = true;
        this.Explanation = true;
        this.ProjData = true;
        this.CodeSetup = true;
        this.Bom = false;
        this.BomThumbnail = true;
        this.BomDrawing = false;
        this.CostEstimation = false;
        this.ExplanationTableType = 0;
        this.ResStiffness = false;
        this.ResBuckling = false;
        // TheoreticalBckg, GGallery and ResGallery start off here and stay off in both other
        // presets.
        this.TheoreticalBckg = false;
        this.GGallery = false;
        this.ResGallery = false;
        this.SoftwareInfo = true;
        this.ReportRange = eReportRange.Current;
        // Each instance gets its own list, so when Copy clears one instance's order the others are
        // untouched.
        this.ParagraphsOrder = CreateDefaultParagraphOrder();
        this.Formulas = eFormulas.Disabled;
        this.ResPDrawingOverallCheck = true;
        this.ClipBox = false;
        this.ReportLanguage = string.Empty; // set empty by default which means use current localization of BASE
    }

    #endregion Constructors

    #region Public Properties

    /// <summary>
    /// Off in the constructor and in the BOM preset, on in Default.
    /// </summary>
    [DataMember]
    public bool ClipBox { get; set; }

    /// <summary>
    /// CodeSetup, ProjData and Explanation follow one pattern: on in both general presets and off
    /// in the BOM preset.
    /// </summary>
    [DataMember]
    public bool CodeSetup { get; set; }

    /// <summary>
    /// ConnData and BomThumbnail are the only flags that are true in all three presets.
    /// </summary>
    [DataMember]
    public bool ConnData { get; set; }


    [DataMember]
    public bool Explanation { get; set; }

    [DataMember]
    public bool Geometry { get; set; }

    /// <summary>
    /// On in both general presets and off in the BOM preset, the same as Geometry.
    /// </summary>
    [DataMember]
    public bool GTable { get; set; }

    /// <summary>
    /// GPictureAxo is the only picture flag on in the constructor and in Default;
    /// CreateBOMReportSetup turns all five picture flags off.
    /// </summary>
    [DataMember]
    public bool GPictureAxo { get; set; }

    [DataMember]
    public bool GPictureXY { get; set; }

    [DataMember]
    public bool GPictureXZ { get; set; }

    [DataMember]
    public bool GPictureYZ { get; set; }

    [DataMember]
    public bool GPictureWB { get; set; }

    /// <summary>
    /// CssList and CssList2 are swapped between presets: the constructor has CssList off and
    /// CssList2 on, Default has the reverse, and the BOM preset has both off.
    /// </summary>
    [DataMember]
    public bool Css { get; set; }

    /// <summary>
    /// Only for compatibility with reports up to CBFEM 6.1.
    /// </summary>
    [DataMember]
    public bool CssList { get; set; }

    /// <summary>
    /// From CBFEM 6.2.
    /// </summary>
    [DataMember]
    public bool CssList2 { get; set; }

    [DataMember]
    public bool Bolts { get; set; }

    [DataMember]
    public bool Loads { get; set; }

    /// <summary>
    /// Materials, Bolts and Loads are on in both general presets and off for the BOM report.
    /// </summary>
    [DataMember]
    public bool Materials { get; set; }

    [DataMember]
    public bool ProjData { get; set; }

    [DataMember]
    public bool ResContactPlane { get; set; }

    [DataMember]
    public bool ResPlates { get; set; }

    /// <summary>
    /// In both general presets, Results and the Res flags are on except ResStiffness, ResBuckling
    /// and ResGallery; the BOM preset turns all of them off.
    /// </summary>
    [DataMember]
    public bool Results { get; set; }

    [DataMember]
    public bool ResPTable { get; set; }

    [DataMember]
    public bool ResPDrawingSCh { get; set; }

    [DataMember]
    public bool ResPDrawingEqS { get; set; }

    [DataMember]
    public bool ResBolts { get; set; }

    [DataMember]
    public bool ResBTable { get; set; }

    [DataMember]
    public bool ResBDrawing { get; set; }

    [DataMember]
    public bool ResWelds { get; set; }

    [DataMember]
    public bool ResWTable { get; set; }

    [DataMember]
    public bool ResWDrawing { get; set; }

    [DataMember]
    public bool ResConcBlock { get; set; }

    [DataMember]
    public bool ResCBTable { get; set; }

    [DataMember]
    public bool ResCBDrawing { get; set; }

    /// <summary>
    /// Off in every preset.
    /// </summary>
    [DataMember]
    public bool ResStiffness { get; set; }

    [DataMember]
    public bool ResBuckling { get; set; }

    /// <summary>
    /// Bom and BomDrawing are on only in CreateBOMReportSetup, while BomThumbnail is on in all
    /// three presets.
    /// </summary>
    [DataMember]
    public bool Bom { get; set; }

    [DataMember]
    public bool BomThumbnail { get; set; }

    [DataMember]
    public bool BomDrawing { get; set; }

    /// <summary>
    /// Off in every preset, including the BOM one.
    /// </summary>
    [DataMember]
    public bool CostEstimation { get; set; }

    /// <summary>
    /// New in CBFEM 5.2.71
    /// 0 = Include Utilization > 10%
    /// 1 = Include Utilization > 1%
    /// 2 = Include ALL
    /// </summary>
    [DataMember]
    public int ExplanationTableType { get; set; }

    /// <summary>
    /// New in CBFEM 7.0.4.
    /// </summary>
    [DataMember]
    public bool TheoreticalBckg { get; set; }

    /// <summary>
    /// New in CBFEM 7.0.4.
    /// </summary>
    [DataMember]
    public bool GGallery { get; set; }

    /// <summary>
    /// New in CBFEM 7.0.4.
    /// </summary>
    [DataMember]
    public bool ResGallery { get; set; }

    [DataMember]
    public eReportRange ReportRange { get; set; }

    /// <summary>
    /// New in ConnectionModelPlugin v1.0.20
    /// </summary>
    [DataMember]
    public List<ReportParagraph> ParagraphsOrder { get; set; }

    /// <summary>
    /// True in the constructor but false in Default and in the BOM preset, so the two general
    /// presets differ here.
    /// </summary>
    [DataMember]
    public bool SoftwareInfo { get; set; }

    [DataMember]
    public eFormulas Formulas { get; set; }

    /// <summary>
    /// On in both general presets and off in the BOM preset.
    /// </summary>
    [DataMember]
    public bool ResPDrawingOverallCheck { get; set; }

    /// <summary>
    /// Empty in every preset; Copy assigns the same string reference.
    /// </summary>
    [DataMember]
    public string ReportLanguage { get; set; }

    #endregion Public Properties

    #region Static Methods

    /// <summary>
    /// The object initializer runs after the constructor, so Default matches the constructor's
    /// values with four changes: CssList true, CssList2 false, SoftwareInfo false and ClipBox true.
    /// ParagraphsOrder is built twice and the constructor's list is dropped. Each access returns a
    /// new instance.
    /// </summary>
    public static ReportSetupData Default
    {
        get
        {
            return new ReportSetupData
            {
                ConnData = true,
                Geometry = true,
                GTable = true,
                GPictureAxo = true,
                GPictureXY = false,
                GPictureXZ = false,
                GPictureYZ = false,
                GPictureWB = false,
                Css = true,
                CssList = true,
                CssList2 = false,
                Materials = true,
                Bolts = true,
                Loads = true,
                Results = true,
                ResPlates = true,
                ResPTable = true,
                ResPDrawingEqS = true,
                ResPDrawingSCh = true,
                ResBolts = true,
                ResBTable = true,
                ResBDrawing = true,
                ResWelds = true,
                ResWTable = true,
                ResWDrawing = true,
                ResConcBlock = true,
                ResCBTable = true,
                ResCBDrawing = true,
                ResContactPlane = true,
                Explanation = true,
                ProjData = true,
                CodeSetup = true,
                Bom = false,
                BomThumbnail = true,
                BomDrawing = false,
                CostEstimation = false,
                ExplanationTableType = 0,
                ResStiffness = false,
                ResBuckling = false,
                TheoreticalBckg = false,
                GGallery = false,
                ResGallery = false,
                SoftwareInfo = false,
                ReportRange = eReportRange.Current,
                ParagraphsOrder = CreateDefaultParagraphOrder(),
                Formulas = eFormulas.Disabled,
                ResPDrawingOverallCheck = true,
                ClipBox = true, // as in 6.2
                ReportLanguage = string.Empty
            };
        }
    }

    /// <summary>
    /// Overwrites every property of an existing target. Plain values are assigned directly, while
    /// the paragraph order is copied into the target's own list, so the target keeps its list
    /// object.
    /// </summary>
    public static void Copy(ReportSetupData from, ReportSetupData to)
    {
        to.ConnData = from.ConnData;
        to.Geometry = from.Geometry;
        to.GTable = from.GTable;
        to.GPictureAxo = from.GPictureAxo;
        to.GPictureXY = from.GPictureXY;
        to.GPictureXZ = from.GPictureXZ;
        to.GPictureYZ = from.GPictureYZ;
        to.GPictureWB = from.GPictureWB;
        to.Css = from.Css;
        to.CssList = from.CssList;
        to.CssList2 = from.CssList2;
        to.Materials = from.Materials;
        to.Bolts = from.Bolts;
        to.Loads = from.Loads;
        to.Results = from.Results;
        to.ResPlates = from.ResPlates;
        to.ResPTable = from.ResPTable;
        to.ResPDrawingEqS = from.ResPDrawingEqS;
        to.ResPDrawingSCh = from.ResPDrawingSCh;
        to.ResBolts = from.ResBolts;
        to.ResBTable = from.ResBTable;
        to.ResBDrawing = from.ResBDrawing;
        to.ResWelds = from.ResWelds;
        to.ResWTable = from.ResWTable;
        to.ResWDrawing = from.ResWDrawing;
        to.ResConcBlock = from.ResConcBlock;
        to.ResCBTable = from.ResCBTable;
        to.ResCBDrawing = from.ResCBDrawing;
        to.Explanation = from.Explanation;
        to.ProjData = from.ProjData;
        to.CodeSetup = from.CodeSetup;
        to.ResContactPlane = from.ResContactPlane;
        to.Bom = from.Bom;
        to.BomThumbnail = from.BomThumbnail;
        to.BomDrawing = from.BomDrawing;
        to.CostEstimation = from.CostEstimation;
        to.ExplanationTableType = from.ExplanationTableType;
        to.ResStiffness = from.ResStiffness;
        to.ResBuckling = from.ResBuckling;
        to.TheoreticalBckg = from.TheoreticalBckg;
        to.GGallery = from.GGallery;
        to.ResGallery = from.ResGallery;
        to.ReportRange = from.ReportRange;
        to.SoftwareInfo = from.SoftwareInfo;
        to.ClipBox = from.ClipBox;
        // Runs before the source check, so the target never ends with a null list. When both the
        // source and target lists are null, the target gets the seven default paragraphs.
        if (to.ParagraphsOrder == null)
        {
            to.ParagraphsOrder = CreateDefaultParagraphOrder();
        }
        if (from.ParagraphsOrder != null)
        {
            // The target's list is emptied and refilled with the source's ReportParagraph objects,
            // which are shared rather than cloned. Anything else holding the target's list sees
            // the change.
            to.ParagraphsOrder.Clear();
            for (int i = 0, n = from.ParagraphsOrder.Count; i < n; i++)
            {
                to.ParagraphsOrder.Add(from.ParagraphsOrder[i]);
            }
        }
        to.Formulas = from.Formulas;
        to.ResPDrawingOverallCheck = from.ResPDrawingOverallCheck;
        to.ReportLanguage = from.ReportLanguage;
    }

    /// <summary>
    /// Creates the ReportSetup for BoM report.
    /// </summary>
    /// <returns></returns>
    public static ReportSetupData CreateBOMReportSetup()
    {
        // Only ConnData, Bom, BomThumbnail and BomDrawing end up true, and ParagraphsOrder is an
        // empty list rather than the default seven. ExplanationTableType is not listed, so it
        // keeps the constructor's 0.
        return new ReportSetupData
        {
            ConnData = true,
            Geometry = false,
            GTable = false,
            GPictureAxo = false,
            GPictureXY = false,
            GPictureXZ = false,
            GPictureYZ = false,
            GPictureWB = false,
            Css = false,
            CssList = false,
            CssList2 = false,
            Materials = false,
            Bolts = false,
            Loads = false,
            Results = false,
            ResPlates = false,
            ResPTable = false,
            ResPDrawingSCh = false,
            ResPDrawingEqS = false,
            ResBolts = false,
            ResBTable = false,
            ResBDrawing = false,
            ResWelds = false,
            ResWTable = false,
            ResWDrawing = false,
            ResConcBlock = false,
            ResCBTable = false,
            ResCBDrawing = false,
            ResContactPlane = false,
            Explanation = false,
            ProjData = false,
            CodeSetup = false,
            Bom = true,
            BomThumbnail = true,
            BomDrawing = true,
            CostEstimation = false,
            ResStiffness = false,
            ResBuckling = false,
            TheoreticalBckg = false,
            GGallery = false,
            ResGallery = false,
            SoftwareInfo = false,
            ReportRange = eReportRange.Current,
            ParagraphsOrder = new List<ReportParagraph>(),
            Formulas = eFormulas.Disabled,
            ResPDrawingOverallCheck = false,
            ClipBox = false,
            ReportLanguage = string.Empty
        };
    }

    /// <summary>
    /// Returns a new list on each call, holding seven paragraph ids in a fixed order from
    /// RP_ProjectData to RP_SoftwareInfo, so no two callers share one list.
    /// </summary>
    private static List<ReportParagraph> CreateDefaultParagraphOrder()
    {
        return new List<ReportParagraph>
        {
            new ReportParagraph{ID = "RP_ProjectData"},
            new ReportParagraph{ID = "RP_Paragraph"},
            new ReportParagraph{ID = "RP_ProjectMaterials"},
            new ReportParagraph{ID = "RP_ProjectItems"},
            new ReportParagraph{ID = "RP_ProjectSettings"},
            new ReportParagraph{ID = "RP_TheoreticalBackground"},
            new ReportParagraph{ID = "RP_SoftwareInfo"}
        };
    }

    #endregion Static Methods
}
