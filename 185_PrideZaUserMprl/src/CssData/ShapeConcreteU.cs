/*
 * Models the U concrete cross-section as an immutable record of B, H, Tb, Tl and Tr, with one
 * Concrete material slot, its own Id and an all-zero Default. Its default name uses the "U Shape"
 * prefix with H before B.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using PrideZa.UserMprl.CssData;

namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteU : ICssShape
    {
        public static readonly Guid Id = new("{ff442464-46cf-49ed-9697-928d1928f80c}");
        public static readonly ShapeConcreteU Default = new ShapeConcreteU(0, 0, 0, 0, 0);
        public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
        public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_ushape;

        public ShapeConcreteU(double B, double H, double Tb, double Tl, double Tr)
        {
            this.B = B;
            this.H = H;
            this.Tb = Tb;
            this.Tl = Tl;
            this.Tr = Tr;
        }

        public double B { get; init; }
        public double H { get; init; }
        public double Tb { get; init; }
        public double Tl { get; init; }
        public double Tr { get; init; }
        public string GetDefaultName(CssStringFormatter f) => f.Format($"U Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");

        /// <summary>
        /// Returns the five values in constructor order, letting callers write var (b, h, tb, tl,
        /// tr) = shape; since all are double, swapping Tl and Tr in such a pattern would compile
        /// and silently mix them up.
        /// </summary>
        public void Deconstruct(out double B, out double H, out double Tb, out double Tl, out double Tr)
        {
            B = this.B;
            H = this.H;
            Tb = this.Tb;
            Tl = this.Tl;
            Tr = this.Tr;
        }
    }
}
