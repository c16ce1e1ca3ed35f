/*
 * Describes a chamfered concrete T cross-section as an immutable record of six lengths. It also
 * holds static lookup data: a fixed Id, an all-zero Default, a resource-based TypeName and one
 * concrete material slot. GetDefaultName builds a display label from the height and width.
 */
using PrideZa.Translation;
using System;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;

namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTChamfer1(double B, double H, double Hf, double Bw, double Hfh2, double Bwh1) : ICssShape
    {
        /// <summary>
        /// ShapeProfTChamfer1 Id in Connection/Member section database.
        /// </summary>
        public static readonly Guid Id = new Guid("{f3ede858-91fd-4168-a34c-c7d925578c21}");

        /// <summary>
        /// All six dimensions are zero, and record value equality makes any other all-zero instance
        /// compare equal to it.
        /// </summary>
        public static readonly ShapeConcreteTChamfer1 Default = new ShapeConcreteTChamfer1(0, 0, 0, 0, 0, 0);

        /// <summary>
        /// Css xml file item name.
        /// </summary>
        public static readonly string TypeName = Resources.CssTypeNavigator_thaunch;

        /// <summary>
        /// A single entry, so the shape is filled by one concrete material.
        /// </summary>
        public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

        public string GetDefaultName(CssStringFormatter f)
        {
            // Height comes before width, each with F0 format, and only H and B appear, so the four
            // chamfer and web dimensions never affect the label.
            return f.Format($"T Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
        }
    }
}
