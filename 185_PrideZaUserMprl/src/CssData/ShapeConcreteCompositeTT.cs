/*
 * Stores one concrete composite shape as an immutable ICssShape record, with nine double
 * dimensions and two integers. The shape is identified by a fixed Guid. Static members give a
 * default instance, two concrete material slots and an empty type name. Record value equality
 * means two instances match when all eleven properties are equal.
 */
namespace PrideZa.UserMprl.CssData
{
    using System;

    public sealed record ShapeConcreteCompositeTT : ICssShape
    {
        public static readonly Guid Id = new Guid("{06b9722a-5291-45fb-a5af-16cedf095c5d}");

        /// <summary>
        /// Nine zero dimensions followed by Phase1 0 and Phase2 1; unlike the other shapes this one
        /// has no L argument.
        /// </summary>
        public static readonly ShapeConcreteCompositeTT Default = new ShapeConcreteCompositeTT(0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0, 1);
 
        public static readonly MaterialSlotType[] MaterialSlots = new []
        {
             MaterialSlotType.Concrete,
              MaterialSlotType.Concrete,
        };

        public static readonly String TypeName = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeConcreteCompositeTT" /> class.
        /// </summary> 
        public ShapeConcreteCompositeTT(Double Bw, Double Bwh, Double Bwh2, Double Bs, Double Hf, Double Htf, Double H2, Double B, Double Hc, Int32 Phase1, Int32 Phase2)
        {
             // `this.` separates each property from the constructor parameter that has the same
             // name.
             this.Bw=Bw;
             this.Bwh=Bwh;
             this.Bwh2=Bwh2;
             this.Bs=Bs;
             this.Hf=Hf;
             this.Htf=Htf;
             this.H2=H2;
             this.B=B;
             this.Hc=Hc;
             this.Phase1=Phase1;
             this.Phase2=Phase2;
        }

        public Double Bw { get; init; }

        public Double Bwh { get; init; }

        public Double Bwh2 { get; init; }

        public Double Bs { get; init; }

        public Double Hf { get; init; }

        public Double Htf { get; init; }

        public Double H2 { get; init; }

        public Double B { get; init; }

        public Double Hc { get; init; }

        public Int32 Phase1 { get; init; }

        public Int32 Phase2 { get; init; }

        /// <inheritdoc />
        public String GetDefaultName(CssStringFormatter f)
        {
            // Returns a constant regardless of the formatter or the dimensions.
            return "Cross-Section";
        }
    }
}
