using PrideZa.Translation;
using System;

namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTISection(double B, double H, double H2, double Tw, double Tf, double TapperF, double Rw, double R1, bool MirrorY) : ICssShape
    {
        /// <summary>
        /// Shape Id in Connection/Member section database.
        /// </summary>
        public static readonly Guid Id = new Guid("{b8cc003b-b3a5-410c-93df-50dca3907c9b}");

        /// <summary>
        /// Every number is zero and MirrorY is false.
        /// </summary>
        public static readonly ShapeConcreteTISection Default = new ShapeConcreteTISection(0, 0,0,0,0,0,0,0,false);

        /// <summary>
        /// Css xml file item name.
        /// </summary>
        public static readonly string TypeName = "";

        public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

        public string GetDefaultName(CssStringFormatter f)
        {
            // The formatter and every dimension are ignored, so all instances get this same fixed
            // label.
            return "Cross-Section";
        }
    }
}
