/*
 * Describes a chamfered concrete T cross-section as a record of seven lengths, one more than the
 * six-length variant (Bwh2). It keeps the same static Id, Default, TypeName and single concrete
 * slot pattern.
 */
using PrideZa.Translation;
using System;

namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTChamfer2(double B, double H, double Hf, double Bw, double Hfh2, double Bwh1, double Bwh2) : ICssShape
    {
        /// <summary>
        /// Shape Id in Connection/Member section database.
        /// </summary>
        public static readonly Guid Id = new Guid("{5412a373-4f31-4464-96cb-e11f25b072a7}");

        /// <summary>
        /// All seven dimensions are zero; record equality compares every parameter.
        /// </summary>
        public static readonly ShapeConcreteTChamfer2 Default = new ShapeConcreteTChamfer2(0, 0, 0, 0, 0, 0, 0);

        /// <summary>
        /// Css xml file item name.
        /// </summary>
        public static readonly string TypeName = Resources.CssTypeNavigator_thaunchwall;

        public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

        public string GetDefaultName(CssStringFormatter f)
        {
            // Only H and B are used, so this label is identical to the six-length variant's for
            // equal height and width.
            return f.Format($"T Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
        }
    }
}
