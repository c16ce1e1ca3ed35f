/*
 * Carries the eight-value TTBase concrete cross-section, extending the ShapeConcreteTT1 fields
 * with Bwh1 between Hfh1 and Bwh2. Like the other TT records it lists only the Concrete material
 * slot and names itself "TT Shape" from H and B, so the name cannot separate it from TT or TT1;
 * its Id does. Equality covers all eight values, so two shapes differing only in Bwh1 are unequal.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using PrideZa.UserMprl.CssData;

namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTTBase : ICssShape
    {
        public static readonly Guid Id = new("{18d3092c-f3c7-4a88-992f-25783aeacf1d}");
        public static readonly ShapeConcreteTTBase Default = new ShapeConcreteTTBase(0, 0, 0, 0, 0, 0, 0, 0);
        public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
        public static readonly string TypeName = "";

        public ShapeConcreteTTBase(double B, double H, double Hf, double Bw, double Hfh1, double Bwh1, double Bwh2, double S)
        {
            this.B = B;
            this.H = H;
            this.Hf = Hf;
            this.Bw = Bw;
            this.Hfh1 = Hfh1;
            this.Bwh1 = Bwh1;
            this.Bwh2 = Bwh2;
            this.S = S;
        }

        public double B { get; init; }
        public double H { get; init; }
        public double Hf { get; init; }
        public double Bw { get; init; }
        public double Hfh1 { get; init; }
        public double Bwh1 { get; init; }
        public double Bwh2 { get; init; }
        public double S { get; init; }
        public string GetDefaultName(CssStringFormatter f) => f.Format($"TT Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");

        /// <summary>
        /// Hands back the values in constructor order, so a deconstruction needs eight targets and
        /// Bwh1 lands sixth.
        /// </summary>
        public void Deconstruct(out double B, out double H, out double Hf, out double Bw, out double Hfh1, out double Bwh1, out double Bwh2, out double S)
        {
            B = this.B;
            H = this.H;
            Hf = this.Hf;
            Bw = this.Bw;
            Hfh1 = this.Hfh1;
            Bwh1 = this.Bwh1;
            Bwh2 = this.Bwh2;
            S = this.S;
        }
    }
}
