/*
 * Holds the TT1 concrete cross-section as an immutable record of seven doubles, adding Hfh1 and
 * Bwh2 to the fields of ShapeConcreteTT. It reuses the same TypeName resource and "TT Shape" name
 * prefix, so only Id tells the two types apart. Init-only setters mean changes go through
 * with-expressions, leaving the shared Default untouched.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using PrideZa.UserMprl.CssData;

namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTT1 : ICssShape
    {
        public static readonly Guid Id = new("{3bde8871-af3b-4c23-924e-591ca9042852}");
        public static readonly ShapeConcreteTT1 Default = new ShapeConcreteTT1(0, 0, 0, 0, 0, 0, 0);
        public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
        public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_ttshape;

        public ShapeConcreteTT1(double B, double H, double Hf, double Bw, double Hfh1, double Bwh2, double S)
        {
            this.B = B;
            this.H = H;
            this.Hf = Hf;
            this.Bw = Bw;
            this.Hfh1 = Hfh1;
            this.Bwh2 = Bwh2;
            this.S = S;
        }

        public double B { get; init; }
        public double H { get; init; }
        public double Hf { get; init; }
        public double Bw { get; init; }
        public double Hfh1 { get; init; }
        public double Bwh2 { get; init; }
        public double S { get; init; }
        public string GetDefaultName(CssStringFormatter f) => f.Format($"TT Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");

        /// <summary>
        /// Outputs follow constructor order, with Hfh1 and Bwh2 between Bw and S, so a
        /// deconstruction such as var (b, h, hf, bw, h1, w2, s) = shape needs seven targets in that
        /// order.
        /// </summary>
        public void Deconstruct(out double B, out double H, out double Hf, out double Bw, out double Hfh1, out double Bwh2, out double S)
        {
            B = this.B;
            H = this.H;
            Hf = this.Hf;
            Bw = this.Bw;
            Hfh1 = this.Hfh1;
            Bwh2 = this.Bwh2;
            S = this.S;
        }
    }
}
