/*
 * Holds the identifiers a Tortetra data exchange uses to address containers and their tables: each
 * container is a fixed GUID-formatted constant, and each table id is a static field that stays
 * null until a version class fills it in. ContainerIDs_2010 and ContainerIDs_2009 inherit the
 * constants, and each of their constructors writes its own table ids into the shared static
 * fields. The object they create carries no data of its own. Construct one of them before reading
 * any TblId field, and construct it again after the other has run, because the last constructor
 * called sets the values everyone sees.
 */
using System;
using Ralnelix.Common.Utilities;

namespace Ralnelix.EsaPT.FemData
{
    /// <summary>
    /// This class represents all the container ids
    /// </summary>
    public class ContainerIDs
    {
        // General - Document
        public const string COID_PROJECTDATA = "AC021036-C943-4B46-88E4-72CFB9D9391C";
        /// <summary>
        /// Shared by every caller and written only by the version constructors, so it reads null
        /// until ContainerIDs_2010 or ContainerIDs_2009 has been constructed at least once.
        /// </summary>
        public static string TblID_PROJECTDATA;

        // General - Materials and Cross-sections
        public const string COID_CrossSection = "2127A9B3-36BD-11D4-B337-00104BC3B531";
        /// <summary>
        /// Table id within the COID_CrossSection container; both version constructors give it the
        /// same value.
        /// </summary>
        public static string TblId_CrossSection;
        /// <summary>
        /// Only the ContainerIDs_2010 constructor writes this field. If ContainerIDs_2009 is the
        /// only one constructed, it stays null. If 2010 ran first and 2009 ran after, it keeps the
        /// 2010 value, because the 2009 constructor never clears it.
        /// </summary>
        public static string TblId_NumericalCrossSection;
        public const string COID_Material = "77705284-EEB9-11D4-B450-00104BC3B531";
        public static string TblId_Material;
        /// <summary>
        /// This value is the same as COID_MaterialConcreteBS, so a lookup by container id alone
        /// cannot tell the two apart. Their table ids, TblId_MaterialCrtBS and
        /// TblId_MaterialConcreteBS, are set to different values, and only those distinguish them.
        /// </summary>
        public const string COID_MaterialCrtBS = "E15067BF-2651-440E-96C2-6C006F1DB47E"; // 2009 and 2010
        public static string TblId_MaterialCrtBS;

        // General- Load Cases
        public const string COID_LoadCase = "0908D21F-481F-11D4-AB84-00C06C452330";
        /// <summary>
        /// Each load-related table id below pairs with the container constant just above it, and
        /// both versions give it the same value.
        /// </summary>
        public static string TblId_LoadCase;
        public const string COID_LoadGroup = "F9D4AA72-49D5-11D4-A3CF-000000000000";
        public static string TblId_LoadGroup;
        public const string COID_LoadCombination = "C0FBF7E1-4A71-11D4-AB86-00C06C452330";
        public static string TblId_LoadCombination;

        // Geometry - Loads
        public const string COID_PointForceFree = "E03984FC-B420-4C03-8D2F-72EA2FAB147D";
        /// <summary>
        /// The force load table ids from here to TblId_SurfaceForceFree are the same in both
        /// version constructors.
        /// </summary>
        public static string TblId_PointForceFree;
        public const string COID_LineForceMember = "BC16B3C6-F464-11D4-94D3-000000000000";
        public static string TblId_LineForceMember;
        public const string COID_LineForceMember2d = "BC16B3C8-F464-11D4-94D3-000000000000";
        public static string TblId_LineForceMember2d;
        public const string COID_LineForceFree = "F1A8072A-7476-4C66-AB95-27AEE497E75C";
        public static string TblId_LineForceFree;
        /// <summary>
        /// COID_ForceOnSurface further down has this same value, while their table ids differ, so
        /// pick the table id by which member is meant, not by the container id.
        /// </summary>
        public const string COID_SurfaceForceMember = "BC16B3CA-F464-11D4-94D3-000000000000";
        public static string TblId_SurfaceForceMember;
        public const string COID_SurfaceForceFree = "3E5FFA16-D1A4-4589-AD5A-4A0FC555E8B8";
        public static string TblId_SurfaceForceFree;

        // Geometry - Nodes & Members - Structures
        public const string COID_Node = "39A7F468-A0D4-4DFF-8E5C-5843E1807D13";
        /// <summary>
        /// The node, member and opening table ids are filled in identically by both version
        /// constructors.
        /// </summary>
        public static string TblId_Node;
        public const string COID_Beam = "ECB5D684-7357-11D4-9F6C-00104BC3B443";
        public static string TblId_Beam;
        public const string COID_Member2d = "8708ED31-8E66-11D4-AD94-F6F5DE2BE344";
        public static string TblId_Member2d;
        public const string COID_Member2dOpening = "EBA9B148-F564-4DB1-9E2D-F1937FFA4523";
        public static string TblId_Member2dOpening;
        public const string COID_MemberOpening = "ADE30797-5B7D-4776-B41E-209B0D792EDC";
        public static string TblId_MemberOpening;

        // Geometry -  Supports
        public const string COID_NodalSupport = "1CBCA4DE-355B-40F7-A91D-8EFD26A6404D";
        /// <summary>
        /// Nodal support table id; both versions give it the same value.
        /// </summary>
        public static string TblId_NodalSupport;

        // Geometry -  Line Support On Beams - 2016 Version only
        public const string COID_LineSupportOnBeam = "61FC64DE-5B75-4074-BF61-DA1AAA0A194C";

        // Geometry -  Line Support which is Line Support on Free line
        public const string COID_LineSupport = "24449635-FE8C-46B5-8C97-9E0CA33F0E70"; // 2016 Version Line Support
        /// <summary>
        /// This is the only table id whose value differs between ContainerIDs_2010 and
        /// ContainerIDs_2009, so code that reads line supports depends on which constructor ran
        /// last.
        /// </summary>
        public static string TblId_LineSupport;

        // Geometry - Foundation
        public const string COID_FoundationBlock = "606E4A47-7762-11D4-A3FA-000000000000";
        /// <summary>
        /// The foundation block and surface support table ids are the same for both versions.
        /// </summary>
        public static string TblId_FoundationBlock;
        public const string COID_SurfaceSupportSurface = "1F4C3BA2-9235-4C0B-A940-4C72C9B59C30";
        public static string TblId_SurfaceSupportSurface;

        // Geometry - Internal Edge
        public const string COID_MemberHinge = "56DE8D92-C9D3-11D4-A46B-00C06C542707";
        /// <summary>
        /// Hinge table id; the same in both version constructors.
        /// </summary>
        public static string TblId_MemberHinge;

        // Geometry - Stiffners (2011 and fuither version)
        public const string COID_SectionOnSlab = "96ACB475-E405-42E9-B2A9-682ADC4F94C7";
        /// <summary>
        /// The stiffener table id on slabs; the same in both version constructors.
        /// </summary>
        public static string TblId_SectionOnSlab;

        // Results - Sen Results
        public const string COID_ResultsTable = "5E047655-38D6-11D5-A97E-000000000000";
        /// <summary>
        /// The results table id for the results container; both versions set the same value.
        /// </summary>
        public static string TblId_ResultsTable;
        /// <summary>
        /// Shares its container value with COID_SurfaceForceMember, but its table id,
        /// TblId_ForceOnSurface, has a value of its own.
        /// </summary>
        public const string COID_ForceOnSurface = "BC16B3CA-F464-11D4-94D3-000000000000";
        public static string TblId_ForceOnSurface;
        /// <summary>
        /// COID_ResultsTable, this constant and COID_ResultsContainer all hold one value, so the
        /// results data is told apart by the table ids alone.
        /// </summary>
        public const string COID_Member2dInternalForces = "5E047655-38D6-11D5-A97E-000000000000";
        public static string TblId_Member2dInternalForces;

        // Subregions
        public const string COID_MaterialConcreteBS = "E15067BF-2651-440E-96C2-6C006F1DB47E"; // 2009 and 2010
        /// <summary>
        /// Paired with a container value equal to COID_MaterialCrtBS; see TblId_MaterialCrtBS for
        /// the different table id.
        /// </summary>
        public static string TblId_MaterialConcreteBS;
        public const string COID_Subregions = "574D0077-2B60-47EB-AF81-F06E54C7BB1A"; // 2009 and 2010
        public static string TblId_Subregions;
        public const string COID_InternalEdge = "4FCA60AD-9308-468B-BD02-3D4E17830029"; // 2009 and 2010
        public static string TblId_InternalEdge;
        /// <summary>
        /// Stiffener container, separate from COID_SectionOnSlab; each has its own table id field.
        /// </summary>
        public const string COID_Stiffener = "2870EBCA-D1B1-4CE8-B77A-12E618AE5FE0"; // 2015 and 2016
        public static string TblId_Stiffener;

        // Loads
        public const string COID_ForceOnNode = "F8371A21-F459-11D4-94D3-000000000000";
        /// <summary>
        /// Nodal and beam force table ids are set identically by both version constructors.
        /// </summary>
        public static string TblId_ForceOnNode;
        public const string COID_ForceOnBeam = "BC16B3C2-F464-11D4-94D3-000000000000";
        public static string TblId_ForceOnBeam;
        public const string COID_ArbitraryProfile = "88B256F1-527E-4CC8-B78F-87BE44CF2E04";

        // Results
        public const string COID_ResultsContainer = "5E047655-38D6-11D5-A97E-000000000000";
    }

    /// <summary>
    /// This class represents all the container ids
    /// </summary>
    public class ContainerIDs_2010 : ContainerIDs
    {
        /// <summary>
        /// Writes all 34 static table ids, including TblId_NumericalCrossSection, so after this
        /// runs every TblId field is non-null and holds the 2010 set. Calling it again rewrites the
        /// same values, so repeated construction is harmless, but any earlier ContainerIDs_2009
        /// values are overwritten.
        /// </summary>
        public ContainerIDs_2010()
        {
            // Assignments follow the order and grouping of the field declarations in ContainerIDs,
            // which makes it easier to check that each field is covered.
            ContainerIDs.TblID_PROJECTDATA = "B4391140-E6DB-4BFA-89B0-40951E059053";
            ContainerIDs.TblId_CrossSection = "94B09309-7A24-4052-AB74-0DA64917CFA1";
            ContainerIDs.TblId_NumericalCrossSection = "9F7C120E-95D9-4ACF-A5F4-CE284ADCEEFC";
            ContainerIDs.TblId_Material = "7FF8FE32-8EC3-4BA2-ABEA-9D3F16EC12BB";
            ContainerIDs.TblId_MaterialCrtBS = "096F816C-4636-4D03-B578-718861D4BE70";

            ContainerIDs.TblId_LoadCase = "280E1835-252A-4FC9-A0A8-0456612C0B7F";
            ContainerIDs.TblId_LoadGroup = "7BA1D3B6-E58F-44F6-832C-BD1DBF902EF1";
            ContainerIDs.TblId_LoadCombination = "93EF6040-AF33-4317-BFD5-40660715DBC8";

            ContainerIDs.TblId_PointForceFree = "9CD061A1-DD1E-4036-9BF5-B8A9B2940A5E";
            ContainerIDs.TblId_LineForceMember = "CFA8D02A-AFCB-4A72-98C7-CF454B1D3BD7";
            ContainerIDs.TblId_LineForceMember2d = "A937A721-0D2F-418D-9572-37192B826088";
            ContainerIDs.TblId_LineForceFree = "949A296B-20C7-44B4-AE9B-363A6CAB2CD7";
            ContainerIDs.TblId_SurfaceForceMember = "F7B9EBA4-21D7-45DB-B94B-83D46920C9E4";
            ContainerIDs.TblId_SurfaceForceFree = "5534D293-EEC9-4C20-A175-DA0919E27053";

            ContainerIDs.TblId_Node = "770BB6FB-B921-4EDA-A63B-554DBBE9A860";
            ContainerIDs.TblId_Beam = "10D7D063-597F-4469-A959-BD4D2E587450";
            ContainerIDs.TblId_Member2d = "71491E9B-6479-4A37-911C-534DB556190D";
            ContainerIDs.TblId_Member2dOpening = "A369CBB3-7F4A-4B15-85B8-0417F246EA91";
            ContainerIDs.TblId_MemberOpening = "7BC73E09-A151-4F47-A76C-12E04D8A0B91";
            ContainerIDs.TblId_NodalSupport = "DA8176BC-4D4A-43D0-8C62-09DC6B32E290";
            // This line support value is the one that differs from ContainerIDs_2009.
            ContainerIDs.TblId_LineSupport = "C739EA3E-27A8-47F0-A247-BD3E315C67D7";
            ContainerIDs.TblId_FoundationBlock = "021CA8C3-66F3-4C01-9C67-2A32C0F9312B";
            ContainerIDs.TblId_SurfaceSupportSurface = "D16884CD-F972-42D4-8438-345ED15508FE";

            ContainerIDs.TblId_MemberHinge = "E27AC7FE-3EE9-40C6-9157-E35FD462D1CD";
            ContainerIDs.TblId_SectionOnSlab = "DE1F9466-F15A-49A8-B588-3AB0E5D6BB48";

            // The result table ids all sit under the one shared results container value, so each
            // must stay distinct.
            ContainerIDs.TblId_ResultsTable = "7220A224-B5AF-433C-914B-AF652BCBACBB";
            ContainerIDs.TblId_ForceOnSurface = "9E04B8B2-125D-46C8-AAD9-29E24C1A65C3";
            ContainerIDs.TblId_Member2dInternalForces = "6FBE8BC6-FED5-4CB3-82A2-3DF1F119B545";

            ContainerIDs.TblId_MaterialConcreteBS = "A181D668-2477-4960-AFC0-1F363F927F1B";
            ContainerIDs.TblId_Subregions = "FD8CF6D1-B00C-41BA-941A-64A25828B115";
            ContainerIDs.TblId_InternalEdge = "53709A57-D531-43B5-922B-E09C7A921394";
            ContainerIDs.TblId_Stiffener = "176FED5A-F222-4750-A42E-F7281AE59B89";

            ContainerIDs.TblId_ForceOnNode = "D34EEB7C-2DFF-4978-995A-537DA7AD37CA";
            ContainerIDs.TblId_ForceOnBeam = "6B7E0DA9-5998-481C-BA78-D92776B997CF";
        }
    }

    /// <summary>
    /// This class represents all the container ids
    /// </summary>
    public class ContainerIDs_2009 : ContainerIDs
    {
        /// <summary>
        /// Writes 33 of the 34 static table ids, all to the same values as ContainerIDs_2010 except
        /// TblId_LineSupport. It leaves TblId_NumericalCrossSection untouched, so that field
        /// depends on whether the 2010 constructor ran earlier.
        /// </summary>
        public ContainerIDs_2009()
        {
            // Same values as the 2010 constructor from here on, except for the line support entry
            // below.
            ContainerIDs.TblID_PROJECTDATA = "B4391140-E6DB-4BFA-89B0-40951E059053";
            ContainerIDs.TblId_CrossSection = "94B09309-7A24-4052-AB74-0DA64917CFA1";
            ContainerIDs.TblId_Material = "7FF8FE32-8EC3-4BA2-ABEA-9D3F16EC12BB";
            ContainerIDs.TblId_MaterialCrtBS = "096F816C-4636-4D03-B578-718861D4BE70";

            ContainerIDs.TblId_LoadCase = "280E1835-252A-4FC9-A0A8-0456612C0B7F";
            ContainerIDs.TblId_LoadGroup = "7BA1D3B6-E58F-44F6-832C-BD1DBF902EF1";
            ContainerIDs.TblId_LoadCombination = "93EF6040-AF33-4317-BFD5-40660715DBC8";

            ContainerIDs.TblId_PointForceFree = "9CD061A1-DD1E-4036-9BF5-B8A9B2940A5E";
            ContainerIDs.TblId_LineForceMember = "CFA8D02A-AFCB-4A72-98C7-CF454B1D3BD7";
            ContainerIDs.TblId_LineForceMember2d = "A937A721-0D2F-418D-9572-37192B826088";
            ContainerIDs.TblId_LineForceFree = "949A296B-20C7-44B4-AE9B-363A6CAB2CD7";
            ContainerIDs.TblId_SurfaceForceMember = "F7B9EBA4-21D7-45DB-B94B-83D46920C9E4";
            ContainerIDs.TblId_SurfaceForceFree = "5534D293-EEC9-4C20-A175-DA0919E27053";

            ContainerIDs.TblId_Node = "770BB6FB-B921-4EDA-A63B-554DBBE9A860";
            ContainerIDs.TblId_Beam = "10D7D063-597F-4469-A959-BD4D2E587450";
            ContainerIDs.TblId_Member2d = "71491E9B-6479-4A37-911C-534DB556190D";
            ContainerIDs.TblId_Member2dOpening = "A369CBB3-7F4A-4B15-85B8-0417F246EA91";
            ContainerIDs.TblId_MemberOpening = "7BC73E09-A151-4F47-A76C-12E04D8A0B91";
            ContainerIDs.TblId_NodalSupport = "DA8176BC-4D4A-43D0-8C62-09DC6B32E290";
            // This line support value differs from the one ContainerIDs_2010 writes; the last
            // constructor called decides which value callers read.
            ContainerIDs.TblId_LineSupport = "89106047-9D6A-479D-A283-62A44A3D2654";
            ContainerIDs.TblId_FoundationBlock = "021CA8C3-66F3-4C01-9C67-2A32C0F9312B";
            ContainerIDs.TblId_SurfaceSupportSurface = "D16884CD-F972-42D4-8438-345ED15508FE";

            ContainerIDs.TblId_MemberHinge = "E27AC7FE-3EE9-40C6-9157-E35FD462D1CD";
            ContainerIDs.TblId_SectionOnSlab = "DE1F9466-F15A-49A8-B588-3AB0E5D6BB48";

            ContainerIDs.TblId_ResultsTable = "7220A224-B5AF-433C-914B-AF652BCBACBB";
            ContainerIDs.TblId_ForceOnSurface = "9E04B8B2-125D-46C8-AAD9-29E24C1A65C3";
            ContainerIDs.TblId_Member2dInternalForces = "6FBE8BC6-FED5-4CB3-82A2-3DF1F119B545";

            ContainerIDs.TblId_MaterialConcreteBS = "A181D668-2477-4960-AFC0-1F363F927F1B";
            ContainerIDs.TblId_Subregions = "FD8CF6D1-B00C-41BA-941A-64A25828B115";
            ContainerIDs.TblId_InternalEdge = "53709A57-D531-43B5-922B-E09C7A921394";
            ContainerIDs.TblId_Stiffener = "176FED5A-F222-4750-A42E-F7281AE59B89";

            ContainerIDs.TblId_ForceOnNode = "D34EEB7C-2DFF-4978-995A-537DA7AD37CA";
            // The last assignment; the fields after it in ContainerIDs are container constants
            // only, with no table id to set.
            ContainerIDs.TblId_ForceOnBeam = "6B7E0DA9-5998-481C-BA78-D92776B997CF";
        }
    }
}
