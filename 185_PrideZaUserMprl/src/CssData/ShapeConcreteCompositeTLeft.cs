/*
 * Stores one concrete composite shape as an immutable ICssShape record, with ten double dimensions
 * and two integers set through the constructor. Static members give its Guid, a default instance
 * and its material slots. As a record it compares equal by property values, and `with` expressions
 * make altered copies.
 */
namespace PrideZa.UserMprl.CssData
{
    using System;

    public sealed record ShapeConcreteCompositeTLeft : ICssShape
    {
        public static readonly Guid Id = new Guid("{a7f2ac0a-9dd8-4649-9993-2e11ef4a60ff}");

        /// <summary>
        /// Every dimension is zero, Phase1 is 0 and Phase2 is 1, so the two integers are the only
        /// values that differ from one another.
        /// </summary>
        public static readonly ShapeConcreteCompositeTLeft Default = new ShapeConcreteCompositeTLeft(0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0, 1);
 
        public static readonly MaterialSlotType[] MaterialSlots = new []
        {
             MaterialSlotType.Concrete,
              MaterialSlotType.Concrete,
        };

        public static readonly String TypeName = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeConcreteCompositeTLeft" /> class.
        /// </summary> 
        public ShapeConcreteCompositeTLeft(Double Bw, Double H, Double H2, Double Bw2, Double Bw3, Double Bw4, Double Hn, Double Hc, Double Bn2, Double L, Int32 Phase1, Int32 Phase2)
        {
             // Parameters share the property names, so `this.` is required; a bare `Bw=Bw` would
             // only assign the parameter to itself.
             this.Bw=Bw;
             this.H=H;
             this.H2=H2;
             this.Bw2=Bw2;
             this.Bw3=Bw3;
             this.Bw4=Bw4;
             this.Hn=Hn;
             this.Hc=Hc;
             this.Bn2=Bn2;
             this.L=L;
             this.Phase1=Phase1;
             this.Phase2=Phase2;
        }

        public Double Bw { get; init; }

        public Double H { get; init; }

        public Double H2 { get; init; }

        public Double Bw2 { get; init; }

        public Double Bw3 { get; init; }

        public Double Bw4 { get; init; }

        public Double Hn { get; init; }

        public Double Hc { get; init; }

        public Double Bn2 { get; init; }

        public Double L { get; init; }

        public Int32 Phase1 { get; init; }

        public Int32 Phase2 { get; init; }

        /// <inheritdoc />
        public String GetDefaultName(CssStringFormatter f)
        {
            // The formatter is ignored, so every instance reports the same fixed name.
            return "Cross-Section";
        }
    }
}
