/*
 * Describes the TT concrete cross-section as an immutable value: five double dimensions, one
 * Concrete material slot, a fixed type Guid and a shared all-zero Default. As a record, two
 * instances compare equal when all five values match, and init-only setters mean variants come
 * from with-expressions rather than by changing Default.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using PrideZa.UserMprl.CssData;

namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTT : ICssShape
    {
        public static readonly Guid Id = new("{e6b2db5f-4a87-4d4c-be27-b3531f387e3e}");
        public static readonly ShapeConcreteTT Default = new ShapeConcreteTT(0, 0, 0, 0, 0);
        public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
        public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_ttshape;

        public ShapeConcreteTT(double B, double H, double Hf, double Bw, double S)
        {
            this.B = B;
            this.H = H;
            this.Hf = Hf;
            this.Bw = Bw;
            this.S = S;
        }

        public double B { get; init; }
        public double H { get; init; }
        public double Hf { get; init; }
        public double Bw { get; init; }
        public double S { get; init; }
        /// <summary>
        /// Builds the display name from H and then B, each passed through UnitsStringFormats.Length
        /// with F0, and hands the text to the caller's formatter.
        /// </summary>
        public string GetDefaultName(CssStringFormatter f) => f.Format($"TT Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");

        public void Deconstruct(out double B, out double H, out double Hf, out double Bw, out double S)
        {
            B = this.B;
            H = this.H;
            Hf = this.Hf;
            Bw = this.Bw;
            S = this.S;
        }
    }
}
