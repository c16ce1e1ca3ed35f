/*
 * Describes one connection as a whole. It holds the connection's identity and node, descriptive
 * text, and flags for bolting, 3D, external use, reporting, buckling, equilibrium and percentage
 * loads. It also holds the analysis check, fire calculation mode, design code and optional
 * code-specific data. Default yields a fully set instance, Copy moves the settings into an
 * existing instance, and IsEqual compares two instances setting by setting.
 * CreateCodeDependentDataDefault reads DesignCode to set CodeDependentData and
 * InitialAutodesignType, so DesignCode has to be set before it is called.
 */
using System;
using GALVENO;
using AmericanSubcode = GALVENO.StructModel.CodeEditions.AmericanSubcode;
using CanadianCodeEdition = GALVENO.StructModel.CodeEditions.CanadianCodeEdition;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.WsTypes;
using SyneLin.Common;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.WsLibCssService;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn
{
    [Serializable]
    [WsDataRecord]
    [DataContract]
    public class ConnectionHeaderData
    {
        /// <summary>
        /// Stays null until Position is set, and the getter hides that null from callers.
        /// </summary>
        private Point3D _position;

        /// <summary>
        /// The plain constructor sets only the design code and an empty commentary. Unlike Default,
        /// it leaves ConnectionID as Guid.Empty and the other members at their type defaults.
        /// </summary>
        public ConnectionHeaderData()
        {
            DesignCode = CodeType.csEU;
            ReportCommentary = string.Empty;
        }

        [DataMember]
        public int NodeId
        {
            get; set;
        }

        [DataMember]
        public Guid ConnectionID
        {
            get; set;
        }

        [DataMember]
        public string Name
        {
            get; set;
        }

        [DataMember]
        public string Description
        {
            get; set;
        }

        [DataMember]
        public bool IsBolted
        {
            get; set;
        }

        [DataMember]
        public bool Is3D
        {
            get; set;
        }

        [DataMember]
        public double Weight
        {
            get; set;
        }

        [DataMember]
        public Point3D Position
        {
            // When nothing is stored, each read returns a new Point3D that is not kept, so
            // changing the coordinates of that returned object does not alter the header. Assign a
            // point to keep it.
            get => _position ?? new Point3D();
            set => _position = value;
        }

        [DataMember]
        public bool IsExternal
        {
            get; set;
        }

        [DataMember]
        public bool IsReportON
        {
            get; set;
        }

        [DataMember]
        public AnalysisCheckType AnalysisCheck
        {
            get; set;
        }

        [DataMember]
        public FireDesignCalculationMode FdCalcMode
        {
            get; set;
        }

        [DataMember]
        public bool CalculateBucklingAnalysis
        {
            get; set;
        }

        [DataMember]
        public bool CheckEquilibrium
        {
            get; set;
        }

        [DataMember]
        public bool PercentageLoad
        {
            get; set;
        }

        [DataMember]
        public int DefaultMaterialID
        {
            get; set;
        }

        [DataMember]
        public CodeType DesignCode
        {
            get; set;
        }

        [DataMember]
        [Obsolete("This property is obsolete. Do not use it! It is only for backward compatibility of old projects.")]
        public AmericanSubcode DesignSubcode
        {
            get; set;
        }

        [DataMember]
        public string ReportCommentary
        {
            get; set;
        }

        [DataMember]
        public string Thumbnail
        {
            get; set;
        }

        /// <summary>
        /// CreateCodeDependentDataDefault sets this to AISC data for csUS, CSA data for csCanada
        /// and null for any other code.
        /// </summary>
        [DataMember]
        public ConnectionHeaderDataCodeBase CodeDependentData
        {
            get; set;
        }

        [DataMember]
        public InitialAutodesignType InitialAutodesignType
        {
            get; set;
        }

        /// <summary>
        /// Each read builds a new instance with a newly generated ConnectionID, so two reads give
        /// different IDs. CodeDependentData stays null and DesignCode is csEU.
        /// </summary>
        public static ConnectionHeaderData Default =>
            new ConnectionHeaderData
            {
                ConnectionID = Guid.NewGuid(),
                Name = string.Empty,
                NodeId = 0,
                Description = string.Empty,
                Is3D = false,
                Position = new Point3D(),
                IsExternal = false,
                Weight = 0,
                IsBolted = false,
                IsReportON = true,
                AnalysisCheck = AnalysisCheckType.eStress,
                FdCalcMode = FireDesignCalculationMode.eStaticFire,
                CalculateBucklingAnalysis = false,
                CheckEquilibrium = false,
                DesignCode = CodeType.csEU,
                ReportCommentary = string.Empty,
                PercentageLoad = false,
                InitialAutodesignType = InitialAutodesignType.CBFEM,
            };

        /// <summary>
        /// Copies the fields one by one. Position and the string fields are assigned as references.
        /// CodeDependentData is the only field that gets its own copy, through its Clone.
        /// DesignSubcode and Thumbnail are not copied, and DefaultMaterialID is not copied either.
        /// </summary>
        public static void Copy(ConnectionHeaderData from, ConnectionHeaderData to)
        {
            to.ConnectionID = from.ConnectionID;
            to.Name = from.Name;
            to.Description = from.Description;
            to.Is3D = from.Is3D;
            to.Weight = from.Weight;
            to.Position = from.Position;
            to.IsExternal = from.IsExternal;
            to.IsBolted = from.IsBolted;
            to.IsReportON = from.IsReportON;
            to.AnalysisCheck = from.AnalysisCheck;
            to.FdCalcMode = from.FdCalcMode;
            to.CalculateBucklingAnalysis = from.CalculateBucklingAnalysis;
            to.CheckEquilibrium = from.CheckEquilibrium;
            to.PercentageLoad = from.PercentageLoad;
            to.DesignCode = from.DesignCode;
            to.ReportCommentary = from.ReportCommentary;
            to.NodeId = from.NodeId;
            // Clone is shallow but for the code edition data, so any other reference-type members
            // inside the code-specific data are still shared with the source.
            to.CodeDependentData = from.CodeDependentData?.Clone() as ConnectionHeaderDataCodeBase;
            to.InitialAutodesignType = from.InitialAutodesignType;
        }

        /// <summary>
        /// Returns false at the first setting that differs. The connection ID counts only when
        /// withoutID is false: two headers that differ only in ConnectionID are equal with the
        /// default true and unequal with false. Both arguments must be non-null.
        /// </summary>
        public static bool IsEqual(ConnectionHeaderData dt1, ConnectionHeaderData dt2, bool withoutID = true)
        {
            // Weight is compared exactly, so 1.0 and 1.0000000001 count as different, while
            // Position below is compared with a tolerance.
            if (dt1.Weight != dt2.Weight)
            {
                return false;
            }

            if (dt1.IsBolted != dt2.IsBolted)
            {
                return false;
            }

            // String comparisons are ordinal and case-sensitive, and null and an empty string
            // count as different.
            if (dt1.Name != dt2.Name)
            {
                return false;
            }

            if (dt1.Description != dt2.Description)
            {
                return false;
            }

            if (dt1.Is3D != dt2.Is3D)
            {
                return false;
            }

            if (dt1.IsExternal != dt2.IsExternal)
            {
                return false;
            }

            // Position never returns null, so an unset position is compared as a new default
            // point.
            if (!PointsAreEqual(dt1.Position, dt2.Position))
            {
                return false;
            }

            if (dt1.IsReportON != dt2.IsReportON)
            {
                return false;
            }

            if (dt1.AnalysisCheck != dt2.AnalysisCheck)
            {
                return false;
            }

            if (dt1.FdCalcMode != dt2.FdCalcMode)
            {
                return false;
            }

            if (dt1.CalculateBucklingAnalysis != dt2.CalculateBucklingAnalysis)
            {
                return false;
            }

            if (dt1.CheckEquilibrium != dt2.CheckEquilibrium)
            {
                return false;
            }

            if (dt1.PercentageLoad != dt2.PercentageLoad)
            {
                return false;
            }

            if (dt1.ReportCommentary != dt2.ReportCommentary)
            {
                return false;
            }

            // This compares contents through the data's own Equals. Two nulls are equal, and a
            // null against a non-null value is different.
            if (!Equals(dt1.CodeDependentData, dt2.CodeDependentData))
            {
                return false;
            }

            if (dt1.InitialAutodesignType != dt2.InitialAutodesignType)
            {
                return false;
            }

            // The ID check comes last, so with withoutID false an ID mismatch is reported only
            // once all other settings match.
            if (!withoutID && dt1.ConnectionID != dt2.ConnectionID)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The points are converted to the GALVENO geometry type so that its IsEqualWithTolerance
        /// can be used with a tolerance of 1e-9.
        /// </summary>
        private static bool PointsAreEqual(Point3D point1, Point3D point2)
        {
            var dPoint1 = new GALVENO.Geometry3D.Point3D(point1.X, point1.Y, point1.Z);
            var dPoint2 = new GALVENO.Geometry3D.Point3D(point2.X, point2.Y, point2.Z);
            return dPoint1.IsEqualWithTolerance(dPoint2, 1e-9);
        }

        /// <summary>
        /// The optional codeEditionData only chooses the code edition stored in the new AISC or CSA
        /// data; without it, the editions from their Default stay. Example: with DesignCode
        /// csCanada and no edition data, CodeDependentData becomes ConnectionHeaderDataCSA.Default
        /// and InitialAutodesignType becomes None.
        /// </summary>
        public void CreateCodeDependentDataDefault(CodeEditionData codeEditionData = null)
        {
            if (DesignCode == CodeType.csUS)
            {
                ConnectionHeaderDataAISC aiscData = ConnectionHeaderDataAISC.Default;
                if (codeEditionData != null)
                {
                    AmericanSubcode subcode = CodeEditionDataHelper.GetCodeEditionDataAmerica(codeEditionData).SteelCodeEdition;
                    aiscData.DesignSubcode = subcode;
                }

                CodeDependentData = aiscData;
            }
            else if (DesignCode == CodeType.csCanada)
            {
                ConnectionHeaderDataCSA csaData = ConnectionHeaderDataCSA.Default;
                if (codeEditionData != null)
                {
                    CanadianCodeEdition codeEdition = CodeEditionDataHelper.GetCodeEditionDataCanada(codeEditionData).SteelCodeEdition;
                    csaData.CodeEdition = codeEdition;
                }

                CodeDependentData = csaData;
            }
            else
            {
                CodeDependentData = null;
            }

            // Only csEU keeps CBFEM. Every other code gets None, including codes with no
            // code-specific data.
            if (DesignCode != CodeType.csEU)
            {
                InitialAutodesignType = InitialAutodesignType.None;
                return;
            }

            InitialAutodesignType = InitialAutodesignType.CBFEM;
        }

        /// <summary>
        /// Explicit numbers fix each member's value, and ConnectionHeaderDataExtensions maps each
        /// member onto the analysis model's check type.
        /// </summary>
        public enum AnalysisCheckType
        {
            eStress = 0,
            eStiffness = 1,
            eMaxCapacity = 2,
            eTotalCapacity = 3,
            eFatigue = 4,
            eFireResistance = 5,
            eHorizontalTying = 6,
            eTotalCapacityLoadLevels = 7,
        }
    }
}
