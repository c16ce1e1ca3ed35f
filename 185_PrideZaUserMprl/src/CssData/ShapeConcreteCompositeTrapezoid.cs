/*
 * Stores one concrete composite shape as an immutable ICssShape record, with six double dimensions
 * and two integers. Static members give a fixed Guid, a default instance and two concrete material
 * slots. Unlike the other shapes here, its type name is read from translated resources.
 */
namespace PrideZa.UserMprl.CssData
{
    using System;

    using PrideZa.Translation;

    public sealed record ShapeConcreteCompositeTrapezoid : ICssShape
    {
        public static readonly Guid Id = new Guid("{1107e6d0-2926-4fe0-bbfb-9603873620ca}");

        /// <summary>
        /// Six zero dimensions, then Phase1 0 and Phase2 1.
        /// </summary>
        public static readonly ShapeConcreteCompositeTrapezoid Default = new ShapeConcreteCompositeTrapezoid(0d, 0d, 0d, 0d, 0d, 0d, 0, 1);
 
        public static readonly MaterialSlotType[] MaterialSlots = new []
        {
             MaterialSlotType.Concrete,
              MaterialSlotType.Concrete,
        };

        /// <summary>
        /// Read once from the Resources class imported through PrideZa.Translation.
        /// </summary>
        public static readonly String TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamTrapezoid;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeConcreteCompositeTrapezoid" /> class.
        /// </summary> 
        public ShapeConcreteCompositeTrapezoid(Double Bb, Double Bt, Double H2, Double Hc, Double L, Double R, Int32 Phase1, Int32 Phase2)
        {
             // `this.` is needed because each parameter shadows the property of the same name.
             this.Bb=Bb;
             this.Bt=Bt;
             this.H2=H2;
             this.Hc=Hc;
             this.L=L;
             this.R=R;
             this.Phase1=Phase1;
             this.Phase2=Phase2;
        }

        public Double Bb { get; init; }

        public Double Bt { get; init; }

        public Double H2 { get; init; }

        public Double Hc { get; init; }

        public Double L { get; init; }

        public Double R { get; init; }

        public Int32 Phase1 { get; init; }

        public Int32 Phase2 { get; init; }

        /// <inheritdoc />
        public String GetDefaultName(CssStringFormatter f)
        {
            // Every instance gets this literal; the translated TypeName is not used.
            return "Cross-Section";
        }
    }
}
