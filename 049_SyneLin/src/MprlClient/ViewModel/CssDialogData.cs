/*
 * Static lookup tables describe the cross-section shape picker: one array lists the dialog's tabs,
 * and another lists every shape button together with the tab it belongs to. Buttons are tied to
 * tabs only by a shared CssDialogTabs value, not by their position, so reordering either array
 * leaves the pairing intact. Each of the eight tab values is used once in Tabs, and every button
 * names one of those eight values. Nearly all button ids and captions come from static Id and
 * TypeName members of shape classes. The two exceptions get their caption from a Resources string,
 * and one of them also takes its id from the Guid declared here.
 */
using PrideZa.LibItemsInProjectEditor.ViewModels;
using System;
using System.Windows;
using PrideZa.Translation;
using PrideZa.UserMprl.CssData;

namespace SyneLin.MprlClient.ViewModel
{
    /// <summary>
    /// Cross Section shape dialog data about tabs and available buttons on those tabs.
    /// </summary>
    internal static class CssDialogData
    {
        /// <summary>
        /// Fixed identifier for the general concrete cross-section entry on the ConcreteAdvanced
        /// tab. It is passed where the other buttons pass a shape class's Id, because no shape
        /// class supplies it. A matching Resources string, CssTypeNavigator_gcssC, supplies the
        /// caption in place of a TypeName. The steel and cold-formed general entries do not use
        /// this value; they use ShapeSteelGcss.Id and ShapeThinWalledGeneral.Id. Changing this Guid
        /// changes the id that the button carries, so any stored or compared value that relies on
        /// it would no longer match.
        /// </summary>
        public static readonly Guid GeneralConcreteCss = new Guid("{7CD10851-28B7-4212-887F-B0E2D23BA13D}");

        /// <summary>
        /// Eight tab descriptors, one per CssDialogTabs value used by the buttons below. Each
        /// descriptor has a localized caption from Resources and a distinct camel-case string such
        /// as "steelRolledTab". Adding a button with a new tab value needs a matching entry here,
        /// or nothing in this file lists a descriptor for that tab. The field is readonly, but that
        /// only stops the array reference from being reassigned. Its elements can still be
        /// overwritten, and the one array is shared by every caller, so writing into it would
        /// change what every user of the field sees.
        /// </summary>
        public static readonly CssDialogTab[] Tabs = new CssDialogTab[]
        {
            new CssDialogTab(CssDialogTabs.ConcreteBasic, Resources.CssTypeNavigator_basic, "concreteBasicTab"),
            new CssDialogTab(CssDialogTabs.ConcreteAdvanced, Resources.CssTypeNavigator_advanced, "concreteAdvancedTab"),
            new CssDialogTab(CssDialogTabs.SteelRolled, Resources.CssTypeNavigator_rolled, "steelRolledTab"),
            new CssDialogTab(CssDialogTabs.SteelWeldedComposed, Resources.CssTypeNavigator_rolled_c, "steelWeldedComposedTab"),
            new CssDialogTab(CssDialogTabs.ColdFormed, Resources.CssTypeNavigator_coldformed, "coldFormedTab"),
            new CssDialogTab(CssDialogTabs.Composite, Resources.CssTypeNavigator_composite, "compositeTab"),
            new CssDialogTab(CssDialogTabs.DRD, Resources.CssTypeNavigator_drdCss, "drdTab"),
            new CssDialogTab(CssDialogTabs.Timber, Resources.CssTypeNavigator_timber, "timberTab"), 
        };

        /// <summary>
        /// Flat list of shape buttons. Each button holds a tab value, a shape id, a caption and an
        /// image path relative to some base folder. An id is not unique here. All DRD buttons
        /// except the last reuse ids and images from the ConcreteBasic or ConcreteAdvanced entries,
        /// so a search by id alone finds the first match, which is the concrete entry.
        /// ShapeConcreteIHaunchChamfer appears only on DRD, while ConcreteAdvanced has the Assym
        /// variant. Image paths repeat as well: the timber rectangle reuses Geom/REC.png, and
        /// ColdFormed's circular hollow draws from the Rolled folder.
        /// </summary>
        public static readonly CssDialogButton[] Buttons = new CssDialogButton[]
        {
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteRectangle.Id, ShapeConcreteRectangle.TypeName, @"Geom/REC.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteO.Id, ShapeConcreteO.TypeName, @"Geom/CIRC.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteI.Id, ShapeConcreteI.TypeName, @"Geom/ISHAPE.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteT.Id, ShapeConcreteT.TypeName, @"Geom/TSHAPE.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteTInverted.Id, ShapeConcreteTInverted.TypeName, @"Geom/TSHAPE-.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteL.Id, ShapeConcreteL.TypeName, @"Geom/LSHAPE.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteLInverted.Id, ShapeConcreteLInverted.TypeName, @"Geom/LSHAPE-.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteS.Id, ShapeConcreteS.TypeName, @"Geom/SSHAPE.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteZ.Id, ShapeConcreteZ.TypeName, @"Geom/ZSHAPE.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteU.Id, ShapeConcreteU.TypeName, @"Geom/USHAPE.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteRectangleHollow.Id, ShapeConcreteRectangleHollow.TypeName, @"Geom/ROSHAPE.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteOHollow.Id, ShapeConcreteOHollow.TypeName, @"Geom/OSHAPE.png"),
            new CssDialogButton(CssDialogTabs.ConcreteBasic, ShapeConcreteOval.Id, ShapeConcreteOval.TypeName, @"Geom/OVALSHAPE.png"),

            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteIHaunched.Id, ShapeConcreteIHaunched.TypeName, @"Bridge/BeamShapeIgen.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTChamfer1.Id, ShapeConcreteTChamfer1.TypeName, @"Bridge/BeamShapeTChamf1.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTChamfer2.Id, ShapeConcreteTChamfer2.TypeName, @"Bridge/BeamShapeTChamf2.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTrapezoid.Id, ShapeConcreteTrapezoid.TypeName, @"Bridge/BeamShapeTrapezoid.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTrev1.Id, ShapeConcreteTrev1.TypeName, @"Bridge/BeamShapeTrev1.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTrev2.Id, ShapeConcreteTrev2.TypeName, @"Bridge/BeamShapeTrev2.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTT.Id, ShapeConcreteTT.TypeName, @"Bridge/BeamShapeTT.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTT1.Id, ShapeConcreteTT1.TypeName, @"Bridge/BeamShapeTT1.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteT1.Id, ShapeConcreteT1.TypeName, @"Bridge/BeamShapeTtfh.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteT2.Id, ShapeConcreteT2.TypeName, @"Bridge/BeamShapeTwh.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteBox.Id, ShapeConcreteBox.TypeName, @"Composite/BeamShapeBoxWs.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteBox1.Id, ShapeConcreteBox1.TypeName, @"Composite/BeamShapeBox1Ws.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteRevU.Id, ShapeConcreteRevU.TypeName, @"Composite/BeamShapeRevUWs.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteIHaunchChamferAssym.Id, ShapeConcreteIHaunchChamferAssym.TypeName, @"Composite/BeamShapeIHaunchChamferAssymWs.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteRectOnTrapezoidSheet.Id, ShapeConcreteRectOnTrapezoidSheet.TypeName, @"Geom/SlabOnTrapezoidSheet.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, ShapeConcreteRectOnTrapezoidSheetNeg.Id, ShapeConcreteRectOnTrapezoidSheetNeg.TypeName, @"Geom/SlabOnTrapezoidSheetNeg.png"),
            new CssDialogButton(CssDialogTabs.ConcreteAdvanced, GeneralConcreteCss, Resources.CssTypeNavigator_gcssC, @"Gcss/Gcss_concrete.png"),

            new CssDialogButton(CssDialogTabs.SteelRolled, ShapeSteelI.Id, ShapeSteelI.TypeName, @"Rolled/ISection.png"),
            new CssDialogButton(CssDialogTabs.SteelRolled, ShapeSteelChannel.Id, ShapeSteelChannel.TypeName, @"Rolled/Channel.png"),
            new CssDialogButton(CssDialogTabs.SteelRolled, ShapeSteelAngle.Id, ShapeSteelAngle.TypeName, @"Rolled/Angle.png"),
            new CssDialogButton(CssDialogTabs.SteelRolled, ShapeSteelRectangularHollow.Id, ShapeSteelRectangularHollow.TypeName, @"Rolled/SquareHollow.png"),
            new CssDialogButton(CssDialogTabs.SteelRolled, ShapeSteelCircularHollow.Id, ShapeSteelCircularHollow.TypeName, @"Rolled/CircularHollow.png"),
            new CssDialogButton(CssDialogTabs.SteelRolled, ShapeSteelRectangle.Id, ShapeSteelRectangle.TypeName, @"Rolled/WideFlatPlate.png"),
            new CssDialogButton(CssDialogTabs.SteelRolled, ShapeSteelTICut.Id, ShapeSteelTICut.TypeName, @"Rolled/RolledTI.png"),
            new CssDialogButton(CssDialogTabs.SteelRolled, ShapeSteelRound.Id, ShapeSteelRound.TypeName, @"Rolled/STEELCIRCLE.png"),

            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelPairI.Id, ShapeSteelPairI.TypeName, @"Pair/_2I.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelPairUo.Id, ShapeSteelPairUo.TypeName, @"Pair/_2Uo.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelPairUc.Id, ShapeSteelPairUc.TypeName, @"Pair/_2Uc.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelPairLt.Id, ShapeSteelPairLt.TypeName, @"Pair/_2Lt.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelPairLu.Id, ShapeSteelPairLu.TypeName, @"Pair/_2Lu.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelWeldedI.Id, ShapeSteelWeldedI.TypeName, @"Welded/Iw.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelWeldedIAsym.Id, ShapeSteelWeldedIAsym.TypeName, @"Welded/Iwn.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelWeldedT.Id, ShapeSteelWeldedT.TypeName, @"Welded/Tw.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelBoxFl.Id, ShapeSteelBoxFl.TypeName, @"Box/BoxFl.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelBoxWeb.Id, ShapeSteelBoxWeb.TypeName, @"Box/BoxWeb.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelBox2I.Id, ShapeSteelBox2I.TypeName, @"Box/Box2I.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelBox2U.Id, ShapeSteelBox2U.TypeName, @"Box/Box2U.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelBox2L.Id, ShapeSteelBox2L.TypeName, @"Box/Box2L.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelBox4L.Id, ShapeSteelBox4L.TypeName, @"Box/Box4L.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelBoxDelta.Id, ShapeSteelBoxDelta.TypeName, @"Box/BoxDelta.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelBoxTriangle.Id, ShapeSteelBoxTriangle.TypeName, @"Box/BoxTriangle.png"),
            new CssDialogButton(CssDialogTabs.SteelWeldedComposed, ShapeSteelGcss.Id, ShapeSteelGcss.TypeName, @"Gcss/Gcss_steel.png"),
            
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledOmega.Id, ShapeThinWalledOmega.TypeName, @"ColdFormed/CFOmega.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledC.Id, ShapeThinWalledC.TypeName, @"ColdFormed/CFC.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledCp.Id, ShapeThinWalledCp.TypeName, @"ColdFormed/CFCp.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledL.Id, ShapeThinWalledL.TypeName, @"ColdFormed/CFL.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledLgen.Id, ShapeThinWalledLgen.TypeName, @"ColdFormed/CFLgen.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledZ.Id, ShapeThinWalledZ.TypeName, @"ColdFormed/CFZ.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledRegPolygon.Id, ShapeThinWalledRegPolygon.TypeName, @"ColdFormed/CFRegPolygon.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledSigma.Id, ShapeThinWalledSigma.TypeName, @"ColdFormed/CFSigma.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledU.Id, ShapeThinWalledU.TypeName, @"ColdFormed/CFU.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledZed.Id, ShapeThinWalledZed.TypeName, @"ColdFormed/CFZed.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledRectangularHollow.Id, ShapeThinWalledRectangularHollow.TypeName, @"ColdFormed/CFRhs.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledCircularHollow.Id, ShapeThinWalledCircularHollow.TypeName, @"Rolled/CircularHollow2.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalled2Co.Id, ShapeThinWalled2Co.TypeName, @"ColdFormed/CF2Co.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalled2Cpo.Id, ShapeThinWalled2Cpo.TypeName, @"ColdFormed/CF2Cpo.png"),
            new CssDialogButton(CssDialogTabs.ColdFormed, ShapeThinWalledGeneral.Id, ShapeThinWalledGeneral.TypeName, @"ColdFormed/CFGeneral.png"),

            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositeBox.Id, ShapeConcreteCompositeBox.TypeName, @"Composite/CompositeBeamBoxWs.png"),
            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositeBox1.Id, ShapeConcreteCompositeBox1.TypeName, @"Composite/CompositeBeamBox1Ws.png"),
            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositeIgenT.Id, ShapeConcreteCompositeIgenT.TypeName, @"Composite/CompositeBeamIgenTWs.png"),
            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositePlate.Id, ShapeConcreteCompositePlate.TypeName, @"Composite/CompositeBeamPlateWs.png"),
            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositeChamf.Id, ShapeConcreteCompositeChamf.TypeName, @"Composite/CompositeBeamShapeChamfWs.png"),
            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositeChamfAssym.Id, ShapeConcreteCompositeChamfAssym.TypeName, @"Composite/CompositeBeamShapeChamfAssymWs.png"),
            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositeIgen.Id, ShapeConcreteCompositeIgen.TypeName, @"Composite/CompositeBeamShapeIgenWs.png"),
            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositeIT.Id, ShapeConcreteCompositeIT.TypeName, @"Composite/CompositeBeamShapeITWs.png"),
            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositeITAssym.Id, ShapeConcreteCompositeITAssym.TypeName, @"Composite/CompositeBeamShapeITAssymWs.png"),
            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositeTrapezoid.Id, ShapeConcreteCompositeTrapezoid.TypeName, @"Composite/CompositeBeamTrapezoidWs.png"),
            new CssDialogButton(CssDialogTabs.Composite, ShapeConcreteCompositeTresT.Id, ShapeConcreteCompositeTresT.TypeName, @"Composite/CompositeBeamTresTWs.png"),

            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteRectangle.Id, ShapeConcreteRectangle.TypeName, @"Geom/REC.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteI.Id, ShapeConcreteI.TypeName, @"Geom/ISHAPE.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteT.Id, ShapeConcreteT.TypeName, @"Geom/TSHAPE.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteTInverted.Id, ShapeConcreteTInverted.TypeName, @"Geom/TSHAPE-.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteIHaunched.Id, ShapeConcreteIHaunched.TypeName, @"Bridge/BeamShapeIgen.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteTChamfer1.Id, ShapeConcreteTChamfer1.TypeName, @"Bridge/BeamShapeTChamf1.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteTChamfer2.Id, ShapeConcreteTChamfer2.TypeName, @"Bridge/BeamShapeTChamf2.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteTrapezoid.Id, ShapeConcreteTrapezoid.TypeName, @"Bridge/BeamShapeTrapezoid.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteTrev1.Id, ShapeConcreteTrev1.TypeName, @"Bridge/BeamShapeTrev1.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteTrev2.Id, ShapeConcreteTrev2.TypeName, @"Bridge/BeamShapeTrev2.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteT1.Id, ShapeConcreteT1.TypeName, @"Bridge/BeamShapeTtfh.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteT2.Id, ShapeConcreteT2.TypeName, @"Bridge/BeamShapeTwh.png"),
            new CssDialogButton(CssDialogTabs.DRD, ShapeConcreteIHaunchChamfer.Id, ShapeConcreteIHaunchChamfer.TypeName, @"Composite/BeamShapeIHaunchChamferWs.png"),

            new CssDialogButton(CssDialogTabs.Timber, ShapeTimberRectangle.Id, Resources.UserMprl_TimberRect, @"Geom/REC.png"),
        };
    }
}
