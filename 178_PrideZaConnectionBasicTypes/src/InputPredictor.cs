using SyneLin.Connections.Model;
using GALVENO.Geometry3D;
using CI.Maths;
using GALVENO.Units;
using PrideZa.ConnectionBasicTypes;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// InputPredictor
    /// </summary>
    public record InputPredictor
    {
        /// <summary>
        /// Header
        /// </summary>
        public Header Header { get; set; } = new Header();

        /// <summary>
        /// Projectdata
        /// </summary>
        public ProjectData Projectdata { get; set; } = new ProjectData();

    }


    /// <summary>
    /// Header
    /// </summary>
    public class Header
    {

    }

    /// <summary>
    /// ProjectData
    /// </summary>
    public class ProjectData
    {
        /// <summary>
        /// Header
        /// </summary>
        public Dictionary<string, object> Header { get; set; } = new Dictionary<string, object>();
        /// <summary>
        /// OperationProperties
        /// </summary>
        public Dictionary<string, object> OperationProperties { get; set; } = new Dictionary<string, object>();
        /// <summary>
        /// Members
        /// </summary>
        public Dictionary<string, Member> Members { get; set; } = new Dictionary<string, Member>();
        /// <summary>
        /// LoadEffects
        /// </summary>
        public Dictionary<string, IList<MemberLoading>> LoadEffects { get; set; } = new Dictionary<string, IList<MemberLoading>>();
        /// <summary>
        /// Parameters
        /// </summary>
        public Dictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();
    }

    /// <summary>
    /// Member
    /// </summary>
    public class Member
    {
        /// <summary>
        /// Properties
        /// </summary>
        public Dictionary<string, object> Properties { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// CrossSection
        /// </summary>
        public CrossSection CrossSection { get; set; } = new CrossSection();
    }

    /// <summary>
    /// CrossSection
    /// </summary>
    public class CrossSection
    {
        /// <summary>
        /// Properties
        /// </summary>
        public Dictionary<string, object> Properties { get; set; } = new Dictionary<string, object>();
    }

    /// <summary>
    /// MemberLoading
    /// </summary>
    public class MemberLoading
    {
        /// <summary>
        /// MemberName
        /// </summary>
        public string MemberName { get; set; } = string.Empty;

        /// <summary>
        /// Position
        /// </summary>
        public string Position { get; set; } = string.Empty;

        /// <summary>
        /// Impuls
        /// </summary>
        public Dictionary<string, double> Impuls { get; set; } = new Dictionary<string, double>();
    }
}
