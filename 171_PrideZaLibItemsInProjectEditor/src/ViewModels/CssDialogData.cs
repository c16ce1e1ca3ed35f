/*
 * Static tables describing a dialog for choosing a cross-section type: a fixed list of tabs and a
 * fixed list of buttons, each button tied to one tab by a CssDialogTabs value. Nothing here
 * filters or reacts to input; a consumer pairs the two arrays by that shared value to fill each
 * tab with its buttons. Both arrays and the Guid are built once, when the class is first touched,
 * and are then shared by every reader for the life of the process. Each of the eight tab values
 * used in Buttons also appears in Tabs, so no button points at a tab that is not listed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using PrideZa.UserMprl.CssData;
using PrideZa.Translation;
using System;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	/// <summary>
	/// Holds only static readonly data and no methods, so the content is fixed at type
	/// initialization. Static field initializers run in the order they are written, which is why
	/// GeneralConcreteCss sits above Buttons: the Buttons table reads it, and moving it below would
	/// leave that entry holding an unset default value when the table is built. The readonly
	/// modifier fixes only each array reference; the element slots can still be assigned, and any
	/// such write would be seen by every other user, so treat the entries as read-only.
	/// </summary>
	public static class CssDialogData
	{
		/// <summary>
		/// Fixed identifier for the general concrete section button on the ConcreteAdvanced tab. It
		/// fills the Id position where other entries take the Id of a shape class, and its label
		/// comes from a Resources string rather than a TypeName. Because the Guid is written as a
		/// literal, it is the same on every run, so any value compared against it stays equal
		/// between runs; changing the literal would make values taken from the old one stop
		/// matching this button.
		/// </summary>
		public static readonly Guid GeneralConcreteCss = new Guid("{7cd10851-28b7-4212-887f-b0e2d23ba13d}");

		/// <summary>
		/// Eight tabs, each built from a CssDialogTabs value, a label read from Resources and a
		/// string identifier. Array order is the order anyone enumerating it sees: the two concrete
		/// tabs first, then the two steel tabs, cold-formed, composite, DRD and timber. The
		/// Resources values are read once when the class initializes, so each entry keeps whatever
		/// that property returned at that moment. A tab and its buttons are linked only through the
		/// CssDialogTabs value; every tab here currently has at least one button, and a new tab
		/// with no matching entry in Buttons would have nothing to show.
		/// </summary>
		public static readonly CssDialogTab[] Tabs = new CssDialogTab[]
		{
      new(CssDialogTabs.ConcreteBasic, Resources.CssTypeNavigator_basic, "concreteBasicTab"),
      new(CssDialogTabs.ConcreteAdvanced, Resources.CssTypeNavigator_advanced, "concreteAdvancedTab"),

      new(CssDialogTabs.SteelRolled, Resources.CssTypeNavigator_rolled, "steelRolledTab"),
      new(CssDialogTabs.SteelWeldedComposed, Resources.CssTypeNavigator_rolled_c, "steelWeldedComposedTab"),
      new(CssDialogTabs.ColdFormed, Resources.CssTypeNavigator_coldformed, "coldFormedTab"),
      new(CssDialogTabs.Composite, Resources.CssTypeNavigator_composite, "compositeTab"),

      new(CssDialogTabs.DRD, Resources.CssTypeNavigator_drdCss, "drdTab"),
      new(CssDialogTabs.Timber, Resources.CssTypeNavigator_timber, "timberTab"),
		};

		public static readonly CssDialogButton[] Buttons = new CssDialogButton[]
		{
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteRectangle.Id, ShapeConcreteRectangle.TypeName, "Geom/REC.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteO.Id, ShapeConcreteO.TypeName, "Geom/CIRC.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteI.Id, ShapeConcreteI.TypeName, "Geom/ISHAPE.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteT.Id, ShapeConcreteT.TypeName, "Geom/TSHAPE.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteTInverted.Id, ShapeConcreteTInverted.TypeName, "Geom/TSHAPE-.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteL.Id, ShapeConcreteL.TypeName, "Geom/LSHAPE.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteLInverted.Id, ShapeConcreteLInverted.TypeName, "Geom/LSHAPE-.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteS.Id, ShapeConcreteS.TypeName, "Geom/SSHAPE.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteZ.Id, ShapeConcreteZ.TypeName, "Geom/ZSHAPE.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteU.Id, ShapeConcreteU.TypeName, "Geom/USHAPE.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteRectangleHollow.Id, ShapeConcreteRectangleHollow.TypeName, "Geom/ROSHAPE.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteOHollow.Id, ShapeConcreteOHollow.TypeName, "Geom/OSHAPE.png"),
				new(CssDialogTabs.ConcreteBasic, ShapeConcreteOval.Id, ShapeConcreteOval.TypeName, "Geom/OVALSHAPE.png"),

				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteIHaunched.Id, ShapeConcreteIHaunched.TypeName, "Bridge/BeamShapeIgen.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTChamfer1.Id, ShapeConcreteTChamfer1.TypeName, "Bridge/BeamShapeTChamf1.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTChamfer2.Id, ShapeConcreteTChamfer2.TypeName, "Bridge/BeamShapeTChamf2.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTrapezoid.Id, ShapeConcreteTrapezoid.TypeName, "Bridge/BeamShapeTrapezoid.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTrev1.Id, ShapeConcreteTrev1.TypeName, "Bridge/BeamShapeTrev1.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTrev2.Id, ShapeConcreteTrev2.TypeName, "Bridge/BeamShapeTrev2.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTT.Id, ShapeConcreteTT.TypeName, "Bridge/BeamShapeTT.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteTT1.Id, ShapeConcreteTT1.TypeName, "Bridge/BeamShapeTT1.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteT1.Id, ShapeConcreteT1.TypeName, "Bridge/BeamShapeTtfh.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteT2.Id, ShapeConcreteT2.TypeName, "Bridge/BeamShapeTwh.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteBox.Id, ShapeConcreteBox.TypeName, "Composite/BeamShapeBoxWs.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteBox1.Id, ShapeConcreteBox1.TypeName, "Composite/BeamShapeBox1Ws.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteRevU.Id, ShapeConcreteRevU.TypeName, "Composite/BeamShapeRevUWs.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteIHaunchChamferAssym.Id, ShapeConcreteIHaunchChamferAssym.TypeName, "Composite/BeamShapeIHaunchChamferAssymWs.png"),

				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteRectOnTrapezoidSheet.Id, ShapeConcreteRectOnTrapezoidSheet.TypeName, "Geom/SlabOnTrapezoidSheet.png"),
				new(CssDialogTabs.ConcreteAdvanced, ShapeConcreteRectOnTrapezoidSheetNeg.Id, ShapeConcreteRectOnTrapezoidSheetNeg.TypeName, "Geom/SlabOnTrapezoidSheetNeg.png"),

				new(CssDialogTabs.ConcreteAdvanced, GeneralConcreteCss, Resources.CssTypeNavigator_gcssC, "Gcss/Gcss_concrete.png"),

				new(CssDialogTabs.SteelRolled, ShapeSteelI.Id, ShapeSteelI.TypeName, "Rolled/ISection.png", "cssRolledIBtn"),
				new(CssDialogTabs.SteelRolled, ShapeSteelChannel.Id, ShapeSteelChannel.TypeName, "Rolled/Channel.png", "cssRolledCBtn"),
				new(CssDialogTabs.SteelRolled, ShapeSteelAngle.Id, ShapeSteelAngle.TypeName, "Rolled/Angle.png", "cssRolledAngleBtn"),
				new(CssDialogTabs.SteelRolled, ShapeSteelRectangularHollow.Id, ShapeSteelRectangularHollow.TypeName, "Rolled/SquareHollow.png", "cssRolledSquareHollowBtn"),
				new(CssDialogTabs.SteelRolled, ShapeSteelCircularHollow.Id, ShapeSteelCircularHollow.TypeName, "Rolled/CircularHollow.png","cssRolledCircHollowBtn"),
				new(CssDialogTabs.SteelRolled, ShapeSteelRectangle.Id, ShapeSteelRectangle.TypeName, "Rolled/WideFlatPlate.png", "cssRolledPlateBtn"),
				new(CssDialogTabs.SteelRolled, ShapeSteelTICut.Id, ShapeSteelTICut.TypeName, "Rolled/RolledTI.png", "cssTIbtn"),
				new(CssDialogTabs.SteelRolled, ShapeSteelRound.Id, ShapeSteelRound.TypeName, "Rolled/STEELCIRCLE.png", "cssCircleSteelBtn"),

				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelPairI.Id, ShapeSteelPairI.TypeName, "Pair/_2I.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelPairUo.Id, ShapeSteelPairUo.TypeName, "Pair/_2Uo.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelPairUc.Id, ShapeSteelPairUc.TypeName, "Pair/_2Uc.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelPairLt.Id, ShapeSteelPairLt.TypeName, "Pair/_2Lt.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelPairLu.Id, ShapeSteelPairLu.TypeName,  "Pair/_2Lu.png"),

				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelWeldedI.Id, ShapeSteelWeldedI.TypeName, "Welded/Iw.png", "IwBtn"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelWeldedIAsym.Id, ShapeSteelWeldedIAsym.TypeName, "Welded/Iwn.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelWeldedT.Id, ShapeSteelWeldedT.TypeName, "Welded/Tw.png"),

				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelBoxFl.Id, ShapeSteelBoxFl.TypeName, "Box/BoxFl.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelBoxWeb.Id, ShapeSteelBoxWeb.TypeName, "Box/BoxWeb.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelBox2I.Id, ShapeSteelBox2I.TypeName, "Box/Box2I.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelBox2U.Id, ShapeSteelBox2U.TypeName, "Box/Box2U.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelBox2L.Id, ShapeSteelBox2L.TypeName, "Box/Box2L.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelBox4L.Id, ShapeSteelBox4L.TypeName, "Box/Box4L.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelBoxDelta.Id, ShapeSteelBoxDelta.TypeName, "Box/BoxDelta.png"),
				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelBoxTriangle.Id, ShapeSteelBoxTriangle.TypeName, "Box/BoxTriangle.png"),

				new(CssDialogTabs.SteelWeldedComposed, ShapeSteelGcss.Id, ShapeSteelGcss.TypeName, "Gcss/Gcss_steel.png", "GeneeralSteelCss"),

				new(CssDialogTabs.ColdFormed, ShapeThinWalledOmega.Id, ShapeThinWalledOmega.TypeName, "ColdFormed/CFOmega.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledC.Id, ShapeThinWalledC.TypeName, "ColdFormed/CFC.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledCp.Id, ShapeThinWalledCp.TypeName, "ColdFormed/CFCp.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledL.Id, ShapeThinWalledL.TypeName, "ColdFormed/CFL.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledLgen.Id, ShapeThinWalledLgen.TypeName, "ColdFormed/CFLgen.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledZ.Id, ShapeThinWalledZ.TypeName, "ColdFormed/CFZ.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledRegPolygon.Id, ShapeThinWalledRegPolygon.TypeName, "ColdFormed/CFRegPolygon.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledSigma.Id, ShapeThinWalledSigma.TypeName, "ColdFormed/CFSigma.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledU.Id, ShapeThinWalledU.TypeName, "ColdFormed/CFU.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledZed.Id, ShapeThinWalledZed.TypeName, "ColdFormed/CFZed.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledRectangularHollow.Id, ShapeThinWalledRectangularHollow.TypeName, "ColdFormed/CFRhs.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledCircularHollow.Id, ShapeThinWalledCircularHollow.TypeName, "Rolled/CircularHollow2.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalled2Co.Id, ShapeThinWalled2Co.TypeName, "ColdFormed/CF2Co.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalled2Cpo.Id, ShapeThinWalled2Cpo.TypeName, "ColdFormed/CF2Cpo.png"),
				new(CssDialogTabs.ColdFormed, ShapeThinWalledGeneral.Id, ShapeThinWalledGeneral.TypeName, "ColdFormed/CFGeneral.png"),

				new(CssDialogTabs.Composite, ShapeConcreteCompositeBox.Id, ShapeConcreteCompositeBox.TypeName, "Composite/CompositeBeamBoxWs.png"),
				new(CssDialogTabs.Composite, ShapeConcreteCompositeBox1.Id, ShapeConcreteCompositeBox1.TypeName, "Composite/CompositeBeamBox1Ws.png"),
				new(CssDialogTabs.Composite, ShapeConcreteCompositeIgenT.Id, ShapeConcreteCompositeIgenT.TypeName, "Composite/CompositeBeamIgenTWs.png"),
				new(CssDialogTabs.Composite, ShapeConcreteCompositePlate.Id, ShapeConcreteCompositePlate.TypeName, "Composite/CompositeBeamPlateWs.png"),
				new(CssDialogTabs.Composite, ShapeConcreteCompositeChamf.Id, ShapeConcreteCompositeChamf.TypeName, "Composite/CompositeBeamShapeChamfWs.png"),
				new(CssDialogTabs.Composite, ShapeConcreteCompositeChamfAssym.Id, ShapeConcreteCompositeChamfAssym.TypeName, "Composite/CompositeBeamShapeChamfAssymWs.png"),
				new(CssDialogTabs.Composite, ShapeConcreteCompositeIgen.Id, ShapeConcreteCompositeIgen.TypeName, "Composite/CompositeBeamShapeIgenWs.png"),
				new(CssDialogTabs.Composite, ShapeConcreteCompositeIT.Id, ShapeConcreteCompositeIT.TypeName, "Composite/CompositeBeamShapeITWs.png"),
				new(CssDialogTabs.Composite, ShapeConcreteCompositeITAssym.Id, ShapeConcreteCompositeITAssym.TypeName, "Composite/CompositeBeamShapeITAssymWs.png"),
				new(CssDialogTabs.Composite, ShapeConcreteCompositeTrapezoid.Id, ShapeConcreteCompositeTrapezoid.TypeName, "Composite/CompositeBeamTrapezoidWs.png"),
				new(CssDialogTabs.Composite, ShapeConcreteCompositeTresT.Id, ShapeConcreteCompositeTresT.TypeName, "Composite/CompositeBeamTresTWs.png"),

				new(CssDialogTabs.DRD, ShapeConcreteRectangle.Id, ShapeConcreteRectangle.TypeName, "Geom/REC.png"),
				new(CssDialogTabs.DRD, ShapeConcreteI.Id, ShapeConcreteI.TypeName, "Geom/ISHAPE.png"),
				new(CssDialogTabs.DRD, ShapeConcreteT.Id, ShapeConcreteT.TypeName, "Geom/TSHAPE.png"),
				new(CssDialogTabs.DRD, ShapeConcreteTInverted.Id, ShapeConcreteTInverted.TypeName, "Geom/TSHAPE-.png"),

				new(CssDialogTabs.DRD, ShapeConcreteIHaunched.Id, ShapeConcreteIHaunched.TypeName, "Bridge/BeamShapeIgen.png"),
				new(CssDialogTabs.DRD, ShapeConcreteTChamfer1.Id, ShapeConcreteTChamfer1.TypeName, "Bridge/BeamShapeTChamf1.png"),
				new(CssDialogTabs.DRD, ShapeConcreteTChamfer2.Id, ShapeConcreteTChamfer2.TypeName, "Bridge/BeamShapeTChamf2.png"),
				new(CssDialogTabs.DRD, ShapeConcreteTrapezoid.Id, ShapeConcreteTrapezoid.TypeName, "Bridge/BeamShapeTrapezoid.png"),
				new(CssDialogTabs.DRD, ShapeConcreteTrev1.Id, ShapeConcreteTrev1.TypeName, "Bridge/BeamShapeTrev1.png"),
				new(CssDialogTabs.DRD, ShapeConcreteTrev2.Id, ShapeConcreteTrev2.TypeName, "Bridge/BeamShapeTrev2.png"),
				new(CssDialogTabs.DRD, ShapeConcreteT1.Id, ShapeConcreteT1.TypeName, "Bridge/BeamShapeTtfh.png"),
				new(CssDialogTabs.DRD, ShapeConcreteT2.Id, ShapeConcreteT2.TypeName, "Bridge/BeamShapeTwh.png"),
				new(CssDialogTabs.DRD, ShapeConcreteIHaunchChamfer.Id, ShapeConcreteIHaunchChamfer.TypeName, "Composite/BeamShapeIHaunchChamferWs.png"),

				new(CssDialogTabs.Timber, ShapeTimberRectangle.Id, Resources.UserMprl_TimberRect , "Geom/REC.png")
		};
	}
}
