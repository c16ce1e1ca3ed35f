/*
 * Supplies a default cross-section for a requested shape type, chosen by the country code of the
 * given material handler. GetDefault first looks the type up in a table of catalogue-backed
 * defaults. There, a per-country switch yields a section name and id, and the injected
 * IMprlService resolves them into an element that is then converted. Failing that, it looks in a
 * table of parametric builders, which create a CrossSection from fixed dimensions and the
 * country's default steel, concrete or timber before converting it with FromSM. Both tables and
 * the logger are static, so every instance shares them; only the catalogue path uses the
 * instance's service. An unknown shape type, or a country code the switches do not list, ends in
 * NotImplementedException.
 */
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.CrossSection.ThinWall;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.MPRL;
using SyneLin.MprlManager;
using PrideZa.UserMprl.Conversion;
using System;
using System.Windows;
using System.Collections.Generic;
using PrideZa.UserMprl;
using PrideZa.Diagnostics;
using PrideZa.CssDialogService.Models;
using static PrideZa.UserMprl.CssData;
using PrideZa.LibItemsInProjectEditor.Conversion;

namespace PrideZa.LibItemsInProjectEditor.Services
{
	/// <summary>
	/// Apart from the injected service, the class holds no per-instance state. Parametric defaults
	/// are built anew from new factories on every call, so nothing is cached between requests.
	/// </summary>
	internal class CssDefaultsService : ICssDefaultsService
	{
		/// <summary>
		/// Used only on the catalogue path of GetDefault. The parametric builders are static and
		/// never reach it.
		/// </summary>
		private readonly IMprlService _mprlService;
		/// <summary>
		/// Static, so one logger serves every instance. GetDefault records which table, if any,
		/// matched the requested type.
		/// </summary>
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("CssDefaultMprlValueService");

		/// <summary>
		/// Maps shape types whose default is a catalogue section to a function of the country code
		/// returning a (name, id) pair. Lookup uses the exact Type as key, so a type deriving from
		/// a listed one is not found here and falls through to the parametric table.
		/// </summary>
		private static readonly Dictionary<Type, Func<CountryCode, (string, Guid)>> _defaultsInMprl =
			new Dictionary<Type, Func<CountryCode, (string, Guid)>>()
			{
				{ typeof(ShapeSteelI), GetDefaultSteelI},
				{ typeof(ShapeSteelTICut), GetDefaultSteelT},
				{ typeof(ShapeSteelChannel), GetDefaultSteelChannel},
				{ typeof(ShapeSteelAngle), GetDefaultSteelAngle},
				{ typeof(ShapeSteelRectangularHollow), GetDefaultSteelRectangularHollow},
				{ typeof(ShapeSteelCircularHollow), GetDefaultSteelCircularHollow},
				{ typeof(ShapeSteelRectangle), GetDefaultSteelRectangle},
			};

		/// <summary>
		/// Maps shape types whose default is built in code from literal dimensions and the
		/// country's default material. GetDefault checks this table only after _defaultsInMprl
		/// misses, so a type listed in both would always take the catalogue path.
		/// </summary>
		private static readonly Dictionary<Type, Func<CountryCode, CrossSection>> _defaultsParametric =
			new Dictionary<Type, Func<CountryCode, CrossSection>>()
			{
				{ typeof(ShapeSteelRound), GetDefaultCircle},
				{ typeof(ShapeThinWalledOmega), GetDefaultThinWalledOmega},
				{ typeof(ShapeThinWalledC), GetDefaultThinWalledC},
				{ typeof(ShapeThinWalledCp), GetDefaultThinWalledCp},
				{ typeof(ShapeThinWalledL), GetDefaultThinWalledL},
				{ typeof(ShapeThinWalledLgen), GetDefaultThinWalledLgen},
				{ typeof(ShapeThinWalledZ), GetDefaultThinWalledZ},
				{ typeof(ShapeThinWalledZed), GetDefaultThinWalledZed},
				{ typeof(ShapeThinWalledRegPolygon), GetDefaultThinWalledRegPolygon},
				{ typeof(ShapeThinWalledSigma), GetDefaultThinWalledSigma},
				{ typeof(ShapeThinWalledU), GetDefaultThinWalledU},
				{ typeof(ShapeThinWalledCircularHollow), GetDefaultThinWalledCircularHollow},
				{ typeof(ShapeThinWalled2Co), GetDefaultThinWalled2Co},
				{ typeof(ShapeThinWalled2Cpo), GetDefaultThinWalled2Cpo},
				{ typeof(ShapeThinWalledGeneral), GetDefaultThinWalledGeneral},
				{ typeof(ShapeThinWalledRectangularHollow), GetDefaultThinWalledRectangularHollow},
				{ typeof(ShapeSteelPairI), GetDefaultSteelPairl},
				{ typeof(ShapeSteelPairUo), GetDefaultSteelPairUo},
				{ typeof(ShapeSteelPairLt), GetDefaultSteelPairLt},
				{ typeof(ShapeSteelPairLu), GetDefaultSteelPairLu},
				{ typeof(ShapeSteelPairUc), GetDefaultSteelPairUc},
				{ typeof(ShapeSteelWeldedI), GetDefaultSteelWeldedI},
				{ typeof(ShapeSteelWeldedIAsym), GetDefaultSteelWeldedIAsym},
				{ typeof(ShapeSteelWeldedT), GetDefaultSteelWeldedT},
				{ typeof(ShapeSteelBoxFl), GetDefaultSteelBoxFl},
				{ typeof(ShapeSteelBox2I), GetDefaultSteelBox2I},
				{ typeof(ShapeSteelBox2L), GetDefaultSteelBox2L},
				{ typeof(ShapeSteelBox2U), GetDefaultSteelBox2U},
				{ typeof(ShapeSteelBox4L), GetDefaultSteelBox4L},
				{ typeof(ShapeSteelBoxWeb), GetDefaultSteelBoxWeb},
				{ typeof(ShapeSteelBoxDelta), GetDefaultSteelBoxDelta},
				{ typeof(ShapeSteelBoxTriangle), GetDefaultSteelBoxTriangle},
				{ typeof(ShapeTimberRectangle), GetDefaultTimberRectangle},
				{ typeof(ShapeConcreteRectangle), GetDefaultConcreteRectangle},
				{ typeof(ShapeConcreteO), GetDefaultConcreteO},
				{ typeof(ShapeConcreteI), GetDefaultConcreteI},
				{ typeof(ShapeConcreteT), GetDefaultConcreteT},
				{ typeof(ShapeConcreteTInverted), GetDefaultConcreteTInverted},
				{ typeof(ShapeConcreteL), GetDefaultConcreteL},
				{ typeof(ShapeConcreteLInverted), GetDefaultConcreteLInverted},
				{ typeof(ShapeConcreteS), GetDefaultConcreteS},
				{ typeof(ShapeConcreteZ), GetDefaultConcreteZ},
				{ typeof(ShapeConcreteU), GetDefaultConcreteU},
				{ typeof(ShapeConcreteRectangleHollow), GetDefaultConcreteRectangleHollow},
				{ typeof(ShapeConcreteOHollow), GetDefaultConcreteOHollow},
				{ typeof(ShapeConcreteOval), GetDefaultConcreteOval},
				{ typeof(ShapeConcreteIHaunched), GetDefaultConcreteIHaunched},
				{ typeof(ShapeConcreteIHaunchChamferAssym), GetDefaultConcreteIHaunchedAssym},
				{ typeof(ShapeConcreteTChamfer1), GetDefaultConcreteTChamfer1},
				{ typeof(ShapeConcreteTChamfer2), GetDefaultConcreteTChamfer2},
				{ typeof(ShapeConcreteTrapezoid), GetDefaultConcreteTrapezoid},
				{ typeof(ShapeConcreteTrev1), GetDefaultConcreteTrev1},
				{ typeof(ShapeConcreteTrev2), GetDefaultConcreteTrev2},
				{ typeof(ShapeConcreteTT), GetDefaultConcreteTT},
				{ typeof(ShapeConcreteTT1), GetDefaultConcreteTT1},
				{ typeof(ShapeConcreteT1), GetDefaultConcreteT1},
				{ typeof(ShapeConcreteT2), GetDefaultConcreteT2},
				{ typeof(ShapeConcreteBox), GetDefaultConcreteBox},
				{ typeof(ShapeConcreteBox1), GetDefaultConcreteBox1},
				{ typeof(ShapeConcreteRevU), GetDefaultConcreteRevU},
				{ typeof(ShapeConcreteRectOnTrapezoidSheet), GetDefaultConcreteRectOnTrapezoidSheet},
				{ typeof(ShapeConcreteRectOnTrapezoidSheetNeg), GetDefaultConcreteRectOnTrapezoidSheetNeg},
			};

		/// <summary>
		/// The service is stored without a null check. A null service only surfaces when a
		/// catalogue default is requested and GetElement is called on it.
		/// </summary>
		public CssDefaultsService(IMprlService mprlService)
		{
			_mprlService = mprlService;
		}

		/// <summary>
		/// Example: typeof(ShapeSteelI) with cc_cs finds GetDefaultSteelI, which returns ("IPE240",
		/// its id). The service element for that pair is converted and paired with a reference
		/// holding the same id and name. A type found only in the parametric table yields a
		/// converted section with a null reference instead.
		/// </summary>
		public CssDefault GetDefault(Type shapeType, MaterialHandler materialHandler)
		{
			// The switch function may itself throw for a country it has no case for, and this
			// happens before the service is asked for anything.
			if (_defaultsInMprl.TryGetValue(shapeType, out var getMprlElement))
			{
				ideaLogger.LogInformation("Found MPRL default for shapeType " + shapeType.FullName);
				// Item1 is the section name and Item2 its id, in the order the country switches
				// below return them.
				var x = getMprlElement.Invoke(materialHandler.CountryCode);
				var guid = x.Item2;
				var name = x.Item1;
				// A null element from the service is turned into NotImplementedException rather
				// than a null default, so Convert only ever runs on a real element.
				var usermprl = (_mprlService.GetElement(guid, name) ?? throw new NotImplementedException()).Convert();
				// The reference carries the same id and name that were used for the lookup, tying
				// the returned default to its catalogue entry.
				var cssRefNamed = new CssRefNamed(new CssRef.Mprl(guid, name));
				return new CssDefault(usermprl, cssRefNamed);
			}

			if (_defaultsParametric.TryGetValue(shapeType, out var getShape))
			{
				ideaLogger.LogInformation("Found SM constructor for default of shapeType " + shapeType.FullName);
				// The builder returns a model CrossSection, which FromSM converts. The out value
				// FromSM also produces is discarded here.
				var converted = getShape.Invoke(materialHandler.CountryCode).FromSM(out _);

				// Parametric defaults have no catalogue entry, so the reference half of the result
				// is null and callers must handle that.
				return new CssDefault(converted, null);
			}

			// Reached only when the type is in neither table. Logging before the throw keeps the
			// unmatched type's full name on record.
			ideaLogger.LogInformation("Not found default for shapeType " + shapeType.FullName);
			throw new NotImplementedException();
		}

		/// <summary>
		/// Takes the same dimensions as GetDefaultConcreteRectOnTrapezoidSheet and differs only in
		/// the factory method called. Both get an identical display name, so the name does not tell
		/// the two variants apart.
		/// </summary>
		private static CrossSection GetDefaultConcreteRectOnTrapezoidSheetNeg(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateRectOnTrapezoidSheetNeg(1.035, 0.2, 0.035, 0.112, 0.035, 0.095, GetConcreteDefault(countryCode), -1);



			// The name is built from integer literals, not from the arguments. Here they equal the
			// first two dimensions times 1000 (1.035 to 1035, 0.2 to 200), giving "Slab on
			// trapezoidal steel sheet 1035,200". Editing a dimension does not update the name.
			shape.Name = $"Slab on trapezoidal steel sheet {1035:F0},{200:F0}";
			return shape;
		}

		/// <summary>
		/// Like the other concrete builders, it creates a fresh CssFactory with a new MprlManager
		/// and passes the country's default concrete from GetConcreteDefault.
		/// </summary>
		private static CrossSection GetDefaultConcreteRectOnTrapezoidSheet(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateRectOnTrapezoidSheet(1.035, 0.2, 0.035, 0.112, 0.035, 0.095, GetConcreteDefault(countryCode), -1);



			shape.Name = $"Slab on trapezoidal steel sheet {1035:F0},{200:F0}";
			return shape;
		}

		/// <summary>
		/// CreateBeamShapeRevU takes no trailing -1, unlike CreateShapeU below, which receives the
		/// same five dimensions. The name lists 800 before 600, the reverse of the argument order
		/// 0.6, 0.8.
		/// </summary>
		private static CrossSection GetDefaultConcreteRevU(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateBeamShapeRevU(0.6, 0.8, 0.2, 0.2, 0.2, GetConcreteDefault(countryCode));



			shape.Name = $"CCSS inv U {800:F0}, {600:F0}";
			return shape;
		}

		/// <summary>
		/// Differs from GetDefaultConcreteBox in the third value (0.4 against 0.8) and takes eleven
		/// dimensions against ten. Both get the name "CCSS I 650, 1100", whose numbers are literals
		/// independent of the arguments.
		/// </summary>
		private static CrossSection GetDefaultConcreteBox1(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateBeamShapeBox1(1.0, 0.6, 0.4, 0.5, 0.05, 0.05, 0.05, 0.05, 0.15, 0.05, 0.3, GetConcreteDefault(countryCode));



			shape.Name = $"CCSS I {650:F0}, {1100:F0}";
			return shape;
		}

		/// <summary>
		/// Ten dimensions, then the material, with no trailing -1. The display name is shared with
		/// the Box1 variant.
		/// </summary>
		private static CrossSection GetDefaultConcreteBox(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateBeamShapeBox(1.0, 0.6, 0.8, 0.5, 0.05, 0.05, 0.05, 0.15, 0.05, 0.3, GetConcreteDefault(countryCode));



			shape.Name = $"CCSS I {650:F0}, {1100:F0}";
			return shape;
		}

		/// <summary>
		/// Same first four dimensions as GetDefaultConcreteT1; only the fifth differs, 0.05 here
		/// against 0.03 there. Both produce "T Shape 600, 450".
		/// </summary>
		private static CrossSection GetDefaultConcreteT2(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeT2(0.45, 0.6, 0.2, 0.16, 0.05, GetConcreteDefault(countryCode), -1);



			shape.Name = $"T Shape {600:F0}, {450:F0}";
			return shape;
		}

		private static CrossSection GetDefaultConcreteT1(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeT1(0.45, 0.6, 0.2, 0.16, 0.03, GetConcreteDefault(countryCode), -1);



			shape.Name = $"T Shape {600:F0}, {450:F0}";
			return shape;
		}

		/// <summary>
		/// Adds two 0.02 values before the final 0.3 compared with GetDefaultConcreteTT; both are
		/// named "TT Shape 600, 1200", listing 0.6 before 1.2.
		/// </summary>
		private static CrossSection GetDefaultConcreteTT1(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeTT1(1.2, 0.6, 0.16, 0.2, 0.02, 0.02, 0.3, GetConcreteDefault(countryCode), -1);



			shape.Name = $"TT Shape {600:F0}, {1200:F0}";
			return shape;
		}

		private static CrossSection GetDefaultConcreteTT(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeTT(1.2, 0.6, 0.16, 0.2, 0.3, GetConcreteDefault(countryCode), -1);



			shape.Name = $"TT Shape {600:F0}, {1200:F0}";
			return shape;
		}

		/// <summary>
		/// The reversed T counterpart of GetDefaultConcreteTrev1, differing only in the fifth value
		/// (0.05 against 0.03).
		/// </summary>
		private static CrossSection GetDefaultConcreteTrev2(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeTrev2(0.45, 0.6, 0.16, 0.2, 0.05, GetConcreteDefault(countryCode), -1);



			shape.Name = $"T Shape rev {600:F0}, {450:F0}";
			return shape;
		}

		private static CrossSection GetDefaultConcreteTrev1(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeTrev1(0.45, 0.6, 0.16, 0.2, 0.03, GetConcreteDefault(countryCode), -1);



			shape.Name = $"T Shape rev {600:F0}, {450:F0}";
			return shape;
		}

		/// <summary>
		/// Three dimensions, each mirrored in the name times 1000: 0.50, 0.40 and 0.30 give
		/// "Trapezoidal Shape 500, 400, 300".
		/// </summary>
		private static CrossSection GetDefaultConcreteTrapezoid(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeTrapezoid1(0.50, 0.40, 0.30, GetConcreteDefault(countryCode), -1);


			shape.Name = $"Trapezoidal Shape {500:F0}, {400:F0}, {300:F0}";
			return shape;
		}

		/// <summary>
		/// Takes one more 0.05 than GetDefaultConcreteTChamfer1; otherwise the two share their
		/// dimensions and display name.
		/// </summary>
		private static CrossSection GetDefaultConcreteTChamfer2(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeTChamfer2(0.45, 0.6, 0.16, 0.2, 0.03, 0.05, 0.05, GetConcreteDefault(countryCode), -1);



			shape.Name = $"T Shape {600:F0}, {450:F0}";
			return shape;
		}

		private static CrossSection GetDefaultConcreteTChamfer1(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeTChamfer1(0.45, 0.6, 0.16, 0.2, 0.03, 0.05, GetConcreteDefault(countryCode), -1);



			shape.Name = $"T Shape {600:F0}, {450:F0}";
			return shape;
		}

		/// <summary>
		/// Ten dimensions with no trailing -1. The name "CCSS I 160 800" echoes the 0.16 and 0.8
		/// arguments times 1000.
		/// </summary>
		private static CrossSection GetDefaultConcreteIHaunchedAssym(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateBeamShapeIHaunchChamferAssym(0.25, 0.18, 0.03, 0.16, 0.05, 0.8, 0.05, 0.18, 0.10, 0.20, GetConcreteDefault(countryCode));

			shape.Name = $"CCSS I {160:F0} {800:F0}";
			return shape;
		}

		/// <summary>
		/// The name "I Shape with haunch 800 450 450" matches the 0.8 height and the two 0.45
		/// values in the argument list.
		/// </summary>
		private static CrossSection GetDefaultConcreteIHaunched(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateBeamShapeIHaunchChamfer(0.45, 0.18, 0.03, 0.16, 0.8, 0.03, 0.18, 0.45, 0.16, GetConcreteDefault(countryCode));



			shape.Name = $"I Shape with haunch {800:F0} {450:F0} {450:F0}";
			return shape;
		}

		/// <summary>
		/// 0.30 and 0.50 become "Oval 300,500" in the same order as the arguments.
		/// </summary>
		private static CrossSection GetDefaultConcreteOval(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeOval(0.30, 0.50, GetConcreteDefault(countryCode), -1);



			shape.Name = $"Oval {300:F0},{500:F0}";
			return shape;
		}

		/// <summary>
		/// The name is fixed text with a literal 500 and is not derived from the 0.25 and 0.15
		/// arguments.
		/// </summary>
		private static CrossSection GetDefaultConcreteOHollow(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateMassiveOHollow(0.25, 0.15, GetConcreteDefault(countryCode), -1);



			shape.Name = $"O Shape 500 {500:F0}";
			return shape;
		}

		/// <summary>
		/// A 0.30 by 0.50 outline with four 0.1 values; the name lists 500 before 300.
		/// </summary>
		private static CrossSection GetDefaultConcreteRectangleHollow(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateRectangleHollow(0.30, 0.50, 0.1, 0.1, 0.1, 0.1, GetConcreteDefault(countryCode), -1);



			shape.Name = $"RO Shape {500:F0},{300:F0}";
			return shape;
		}

		/// <summary>
		/// The name follows the argument order, 0.6 and 0.8 giving "U Shape 600,800".
		/// </summary>
		private static CrossSection GetDefaultConcreteU(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeU(0.6, 0.8, 0.2, 0.2, 0.2, GetConcreteDefault(countryCode), -1);



			shape.Name = $"U Shape {600:F0},{800:F0}";
			return shape;
		}

		/// <summary>
		/// Uses the same six dimensions as GetDefaultConcreteS, so the two shapes differ only in
		/// the factory method.
		/// </summary>
		private static CrossSection GetDefaultConcreteZ(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeZ(0.8, 0.4, 0.4, 0.2, 0.2, 0.2, GetConcreteDefault(countryCode), -1);



			shape.Name = $"Z Shape {800:F0},{400:F0}";
			return shape;
		}

		private static CrossSection GetDefaultConcreteS(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeS(0.8, 0.4, 0.4, 0.2, 0.2, 0.2, GetConcreteDefault(countryCode), -1);



			shape.Name = $"S Shape 800 {800:F0}";
			return shape;
		}

		/// <summary>
		/// Same four dimensions as GetDefaultConcreteL, built with CreateShapeLref instead of
		/// CreateShapeL.
		/// </summary>
		private static CrossSection GetDefaultConcreteLInverted(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeLref(0.6, 0.45, 0.18, 0.16, GetConcreteDefault(countryCode), -1);



			shape.Name = $"L Shape rev {600:F0}, {450:F0}";
			return shape;
		}

		private static CrossSection GetDefaultConcreteL(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeL(0.6, 0.45, 0.18, 0.16, GetConcreteDefault(countryCode), -1);



			shape.Name = $"L Shape {600:F0}, {450:F0}";
			return shape;
		}

		/// <summary>
		/// Same dimensions as GetDefaultConcreteT, built with CreateShapeTrev, and named with the
		/// "rev" suffix.
		/// </summary>
		private static CrossSection GetDefaultConcreteTInverted(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeTrev(0.45, 0.6, 0.2, 0.16, GetConcreteDefault(countryCode), -1);



			shape.Name = $"T Shape rev {600:F0}, {450:F0}";
			return shape;
		}

		private static CrossSection GetDefaultConcreteT(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeT(0.45, 0.6, 0.2, 0.16, GetConcreteDefault(countryCode), -1);



			shape.Name = $"T Shape {600:F0}, {450:F0}";
			return shape;
		}

		/// <summary>
		/// The fourth argument .45 equals 0.45; the name takes 800 and 450 from the first two
		/// values.
		/// </summary>
		private static CrossSection GetDefaultConcreteI(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeI(0.8, 0.45, 0.18, .45, 0.18, 0.16, GetConcreteDefault(countryCode), -1);



			shape.Name = $"I Shape {800:F0}, {450:F0}";
			return shape;
		}

		/// <summary>
		/// A single 0.5 dimension gives the name "Circle 500".
		/// </summary>
		private static CrossSection GetDefaultConcreteO(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeO(0.5, GetConcreteDefault(countryCode), -1);



			shape.Name = $"Circle {500:F0}";
			return shape;
		}

		/// <summary>
		/// The name lists 500 before 300, the reverse of the argument order 0.30, 0.50.
		/// </summary>
		private static CrossSection GetDefaultConcreteRectangle(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateRectangle(0.30, 0.50, GetConcreteDefault(countryCode), -1);



			shape.Name = $"Rectangle {500:F0}, {300:F0}";
			return shape;
		}

		/// <summary>
		/// Uses the country's default timber. Unlike the concrete builders, it sets no name, so the
		/// section keeps whatever name the factory assigns.
		/// </summary>
		private static CrossSection GetDefaultTimberRectangle(CountryCode countryCode)
		{
			return (CrossSection)new CssFactory(null, new MprlManager()).CreateTimberRectangle(0.14, 0.18, GetTimberDefault(countryCode), -1);
		}

		/// <summary>
		/// The section comes from the steel rectangular hollow factory method, which takes no
		/// fabrication argument.
		/// </summary>
		private static CrossSection GetDefaultThinWalledRectangularHollow(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
								 .CreateCssSteelRectangularHollow(0.10, 0.10, 0.003, 0.006, 0.009, 0, GetSteelDefault(countryCode), -1);

			// Marks the section as cold formed after creation, so the result matches the
			// thin-walled type it stands for in _defaultsParametric.
			shape.Fabrication = FabricationType.Formed_cold;
			return shape;
		}

		/// <summary>
		/// Builds a general thin-walled section from a one-segment centreline, reusing the new
		/// object's own thickness and radius.
		/// </summary>
		private static CrossSection GetDefaultThinWalledGeneral(CountryCode countryCode)
		{
			var pt = new CrossSectionCFGeneral();

			// The centreline runs straight from (0, 0) to (0.100, 0), a single segment 0.1 long.
			var polyLine = new PolyLine2D();
			polyLine.StartPoint = new IdaComPoint2D(0, 0);
			polyLine.Segments.Add(new LineSegment2D(new Point(0.100, 0)));

			// Passing pt.Thickness and pt.Radius back in keeps the constructor's values, while the
			// material and polyline are replaced.
			pt.SetDimensions(GetSteelDefault(countryCode), pt.Thickness, pt.Radius, polyLine);

			return pt;
		}

		/// <summary>
		/// Re-applies every dimension the constructor set by passing the object's own properties
		/// back, so the only change is the country's default steel.
		/// </summary>
		private static CrossSection GetDefaultThinWalled2Cpo(CountryCode countryCode)
		{
			var pt = new CrossSectionCF2Cpo();
			pt.SetDimensions(GetSteelDefault(countryCode), pt.Width, pt.Thickness, pt.Height, pt.Radius, pt.Lip, pt.Lip2, pt.Lip2Angle, pt.Distance);

			return pt;
		}

		/// <summary>
		/// Same pattern as the 2Cpo builder: SetDimensions receives the current property values, so
		/// only the material is new.
		/// </summary>
		private static CrossSection GetDefaultThinWalled2Co(CountryCode countryCode)
		{
			var pt = new CrossSectionCF2Co();
			pt.SetDimensions(GetSteelDefault(countryCode), pt.Width, pt.Thickness, pt.Height, pt.Radius, pt.Lip, pt.Distance);
			return pt;
		}

		/// <summary>
		/// Returns the constructor's defaults untouched. countryCode is unused, and this code
		/// assigns no material, unlike the builders that call SetDimensions.
		/// </summary>
		private static CrossSection GetDefaultThinWalledU(CountryCode countryCode)
		{
			var pt = new CrossSectionCFU();
			return pt;
		}

		/// <summary>
		/// Like the U builder, relies entirely on the constructor and ignores countryCode.
		/// </summary>
		private static CrossSection GetDefaultThinWalledSigma(CountryCode countryCode)
		{
			var pt = new CrossSectionCFSigma();
			return pt;
		}

		/// <summary>
		/// Passes the object's own radius, thickness, vertex count and fold radius back, so only
		/// the material changes.
		/// </summary>
		private static CrossSection GetDefaultThinWalledRegPolygon(CountryCode countryCode)
		{
			var pt = new CrossSectionCFRegPolygon();
			pt.SetDimensions(GetSteelDefault(countryCode), pt.Radius, pt.Thickness, pt.Vertices, pt.FoldRadius);
			return pt;
		}

		/// <summary>
		/// Constructor defaults only; no material is assigned here.
		/// </summary>
		private static CrossSection GetDefaultThinWalledZed(CountryCode countryCode)
		{
			var pt = new CrossSectionCFZed();
			return pt;
		}

		private static CrossSection GetDefaultThinWalledZ(CountryCode countryCode)
		{
			var pt = new CrossSectionCFZ();
			return pt;
		}

		private static CrossSection GetDefaultThinWalledLgen(CountryCode countryCode)
		{
			var pt = new CrossSectionCFLgen();
			return pt;
		}

		private static CrossSection GetDefaultThinWalledL(CountryCode countryCode)
		{
			var pt = new CrossSectionCFL();
			return pt;
		}

		private static CrossSection GetDefaultThinWalledCp(CountryCode countryCode)
		{
			var pt = new CrossSectionCFCp();
			return pt;
		}

		private static CrossSection GetDefaultThinWalledC(CountryCode countryCode)
		{
			var pt = new CrossSectionCFC();
			return pt;
		}

		/// <summary>
		/// Unlike the other SetDimensions callers, passes explicit literals instead of the object's
		/// current values, so these numbers replace the constructor's.
		/// </summary>
		private static CrossSection GetDefaultThinWalledOmega(CountryCode countryCode)
		{
			var prov = new CrossSectionCFOmega();
			prov.SetDimensions(GetSteelDefault(countryCode), 0.200, 0.003, 0.100, 0.005, 0.100, false);
			return prov;
		}

		/// <summary>
		/// Constructor defaults only; countryCode is not read.
		/// </summary>
		private static CrossSection GetDefaultThinWalledCircularHollow(CountryCode countryCode)
		{
			var pt = new CrossSectionCFCHS();
			return pt;
		}

		/// <summary>
		/// The pair is built by the factory from a named catalogue section ("UNP100") with a 0.01
		/// value. The result is cast to CrossSection, which fails if the factory returns another
		/// type.
		/// </summary>
		private static CrossSection GetDefaultSteelPairUc(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.Create2UcSection(GetSteelDefault(countryCode), "UNP100", 0.01, Guid.Empty, -1);
		}

		/// <summary>
		/// Same arguments as GetDefaultSteelPairLt, including the two flags; only the factory
		/// method differs.
		/// </summary>
		private static CrossSection GetDefaultSteelPairLu(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.Create2LuSection(GetSteelDefault(countryCode), "L120/8", 0.01, true, false, Guid.Empty, -1);
		}

		private static CrossSection GetDefaultSteelPairLt(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.Create2LtSection(GetSteelDefault(countryCode), "L120/8", 0.01, true, false, Guid.Empty, -1);
		}

		private static CrossSection GetDefaultSteelPairUo(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.Create2UoSection(GetSteelDefault(countryCode), "UNP100", 0.01, Guid.Empty, -1);
		}

		/// <summary>
		/// The pair is built from "IPE360" with the same 0.01 value as the other pair builders.
		/// </summary>
		private static CrossSection GetDefaultSteelPairl(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.Create2ISection(GetSteelDefault(countryCode), "IPE360", 0.01, Guid.Empty, -1);
		}

		/// <summary>
		/// Widths and plate designations are passed in pairs (0.200 with "T 16", 0.284 with "T
		/// 14"), followed by a flag.
		/// </summary>
		private static CrossSection GetDefaultSteelWeldedT(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.CreateWeldedT(GetSteelDefault(countryCode), 0.200, "T 16", 0.284, "T 14", false, -1);
		}

		/// <summary>
		/// Three width and plate pairs with no flag, unlike the welded T.
		/// </summary>
		private static CrossSection GetDefaultSteelWeldedIAsym(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.CreateWeldedIAsym(GetSteelDefault(countryCode), 0.250, "T 16", 0.160, "T 14", 0.370, "T 12", -1);
		}

		/// <summary>
		/// Two width and plate pairs with no flag.
		/// </summary>
		private static CrossSection GetDefaultSteelWeldedI(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.CreateWeldedI(GetSteelDefault(countryCode), 0.200, "T 16", 0.368, "T 12", -1);
		}

		/// <summary>
		/// Two widths, two plate designations, one more dimension and a flag, in the order the
		/// factory expects.
		/// </summary>
		private static CrossSection GetDefaultSteelBoxTriangle(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.CreateBoxTriangle(GetSteelDefault(countryCode), 0.200, 0.200, "T 10", "T 6", 0.150, false, -1);
		}

		/// <summary>
		/// The longest argument list in the class: three width and plate pairs, three further
		/// values and a flag.
		/// </summary>
		private static CrossSection GetDefaultSteelBoxDelta(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.CreateBoxDelta(GetSteelDefault(countryCode), 0.180, "T 10", 0.495, "T 10", 0.200, "T 6", 0.300, 0.100, 0, false, -1);
		}

		/// <summary>
		/// Three width and plate pairs, a 0.170 value and a flag.
		/// </summary>
		private static CrossSection GetDefaultSteelBoxWeb(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.CreateBoxWeb(GetSteelDefault(countryCode), 0.300, "T 15", 0.200, "T 15", 0.185, "T 10", 0.170, false, -1);
		}

		/// <summary>
		/// Builds the box from a single catalogue angle name, "L120/10", which GetDefaultSteelBox2L
		/// uses as well.
		/// </summary>
		private static CrossSection GetDefaultSteelBox4L(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.CreateBox4L(GetSteelDefault(countryCode), "L120/10", Guid.Empty, -1);
		}

		/// <summary>
		/// Builds the box from "UNP100", the same catalogue name the Uc and Uo pair builders use.
		/// </summary>
		private static CrossSection GetDefaultSteelBox2U(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.CreateBox2U(GetSteelDefault(countryCode), "UNP100", Guid.Empty, -1);
		}

		private static CrossSection GetDefaultSteelBox2L(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());

			return (CrossSection)prov.CreateBox2L(GetSteelDefault(countryCode), "L120/10", Guid.Empty, -1);
		}

		/// <summary>
		/// Builds the box from the catalogue name "IPE100".
		/// </summary>
		private static CrossSection GetDefaultSteelBox2I(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());
			return (CrossSection)prov.CreateBox2I(GetSteelDefault(countryCode), "IPE100", Guid.Empty, -1);
		}

		/// <summary>
		/// Three width and plate pairs and one more value; unlike the other box builders, there is
		/// no flag.
		/// </summary>
		private static CrossSection GetDefaultSteelBoxFl(CountryCode countryCode)
		{
			var prov = new CssFactory(null, new MprlManager());
			return (CrossSection)prov.CreateBoxFl(GetSteelDefault(countryCode), 0.300, "T 16", 0.200, "T 18", 0.166, "T 10", 0.145, -1);
		}

		/// <summary>
		/// Each of the eight listed countries gets the same (name, id) pair. Codes outside these
		/// cases still throw, so the switch limits which countries have this default.
		/// </summary>
		private static (string, Guid) GetDefaultSteelRectangle(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.cc_cs:
					return ("FLA100/10", Guid.Parse("6e332871-3768-4dc7-a24a-de2b82c17a01")); //CS FLA100/10 6e332871-3768-4dc7-a24a-de2b82c17a01

				case CountryCode.cc_is_isexec:
					return ("FLA100/10", Guid.Parse("6e332871-3768-4dc7-a24a-de2b82c17a01")); //IS EXEC FLA100/10 6e332871-3768-4dc7-a24a-de2b82c17a01

				case CountryCode.cc_fr_:
					return ("FLA100/10", Guid.Parse("6e332871-3768-4dc7-a24a-de2b82c17a01")); //FR1 FLA100/10 6e332871-3768-4dc7-a24a-de2b82c17a01

				case CountryCode.cc_gb_:
					return ("FLA100/10", Guid.Parse("6e332871-3768-4dc7-a24a-de2b82c17a01")); //GB FLA100/10 6e332871-3768-4dc7-a24a-de2b82c17a01

				case CountryCode.cc_in_:
					return ("FLA100/10", Guid.Parse("6e332871-3768-4dc7-a24a-de2b82c17a01")); //IN FLA100/10 6e332871-3768-4dc7-a24a-de2b82c17a01

				case CountryCode.cc_bs_:
					return ("FLA100/10", Guid.Parse("6e332871-3768-4dc7-a24a-de2b82c17a01")); //BS FLA100/10 6e332871-3768-4dc7-a24a-de2b82c17a01

				case CountryCode.cc_nl_:
					return ("FLA100/10", Guid.Parse("6e332871-3768-4dc7-a24a-de2b82c17a01")); //NL FLA100/10 6e332871-3768-4dc7-a24a-de2b82c17a01

				case CountryCode.cc_sw_:
					return ("FLA100/10", Guid.Parse("6e332871-3768-4dc7-a24a-de2b82c17a01")); //SE FLA100/10 6e332871-3768-4dc7-a24a-de2b82c17a01

				// The throw propagates out of GetDefault before the service is called.
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// cc_cs and cc_sw_ share one pair; every other listed country has its own.
		/// </summary>
		private static (string, Guid) GetDefaultSteelCircularHollow(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.cc_cs:
					return ("CHS168.3/5.0", Guid.Parse("4b98cea0-8263-4b12-8994-a45fe913fbfa")); //CS CHS168.3/5.0 4b98cea0-8263-4b12-8994-a45fe913fbfa

				case CountryCode.cc_is_isexec:
					return ("ISTube 175x5.9", Guid.Parse("31bd65bc-bf46-438b-8f9a-9709a35d729b")); //IS EXEC ISTube 175x5.9 31bd65bc-bf46-438b-8f9a-9709a35d729b

				case CountryCode.cc_fr_:
					return ("PIPE(Imp)6STD", Guid.Parse("d70edb1f-893b-473a-ae84-cff99bd83a92")); //FR1 PIPE(Imp)6STD d70edb1f-893b-473a-ae84-cff99bd83a92

				case CountryCode.cc_gb_:
					return ("HS168x4.8", Guid.Parse("f24d8e12-4e2d-4f02-a61d-aecbf44f87a0")); //GB HS168x4.8 f24d8e12-4e2d-4f02-a61d-aecbf44f87a0

				case CountryCode.cc_in_:
					return ("168.3x4.8 CHS", Guid.Parse("25dcf7c7-c0d6-4ec8-ad4b-57815269b27a")); //IN 168.3x4.8 CHS 25dcf7c7-c0d6-4ec8-ad4b-57815269b27a

				case CountryCode.cc_bs_:
					return ("168x5", Guid.Parse("01a0ae2c-a5ce-4a3d-b2d4-dc7ce61862ad")); //BS 168x5 01a0ae2c-a5ce-4a3d-b2d4-dc7ce61862ad

				case CountryCode.cc_nl_:
					return ("GB-SSP168X5", Guid.Parse("cae3d2b4-a2cf-44ee-9d1f-8febbc1a49c4")); //NL GB-SSP168X5 cae3d2b4-a2cf-44ee-9d1f-8febbc1a49c4

				case CountryCode.cc_sw_:
					return ("CHS168.3/5.0", Guid.Parse("4b98cea0-8263-4b12-8994-a45fe913fbfa")); //SE CHS168.3/5.0 4b98cea0-8263-4b12-8994-a45fe913fbfa

				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// cc_cs, cc_nl_ and cc_sw_ share one pair; the others differ.
		/// </summary>
		private static (string, Guid) GetDefaultSteelRectangularHollow(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.cc_cs:
					return ("RHS120/80/8.0", Guid.Parse("08a6f5f1-45bc-4387-92d3-0108e03b2d46")); //CS RHS120/80/8.0 08a6f5f1-45bc-4387-92d3-0108e03b2d46

				case CountryCode.cc_is_isexec:
					return ("ISRHS 122x61x5.4", Guid.Parse("1c69ebd7-2334-4a43-b8cd-90f2f2f16946")); //IS EXEC ISRHS 122x61x5.4 1c69ebd7-2334-4a43-b8cd-90f2f2f16946

				case CountryCode.cc_fr_:
					return ("HSS(Imp)5X3X1/4", Guid.Parse("01c03b58-6e6c-4a9f-8801-cc8916e407fa")); //FR1 HSS(Imp)5X3X1/4  01c03b58-6e6c-4a9f-8801-cc8916e407fa

				case CountryCode.cc_gb_:
					return ("HS127x76x8.0", Guid.Parse("35a61de5-9fad-487a-84d6-4871ab135d07")); //GB HS127x76x8.0 35a61de5-9fad-487a-84d6-4871ab135d07

				case CountryCode.cc_in_:
					return ("75x125x6 RHS", Guid.Parse("862122e2-7f92-459b-88bf-96edb49e92c7")); //IN 75x125x6 RHS 862122e2-7f92-459b-88bf-96edb49e92c7

				case CountryCode.cc_bs_:
					return ("120 x 80 x 6", Guid.Parse("cfc1dcd9-0df3-44de-aaca-c3c25c0bf9df")); //BS 120 x 80 x 6 cfc1dcd9-0df3-44de-aaca-c3c25c0bf9df

				case CountryCode.cc_nl_:
					return ("RHS120/80/8.0", Guid.Parse("08a6f5f1-45bc-4387-92d3-0108e03b2d46")); //NL RHS120/80/8.0 08a6f5f1-45bc-4387-92d3-0108e03b2d46

				case CountryCode.cc_sw_:
					return ("RHS120/80/8.0", Guid.Parse("08a6f5f1-45bc-4387-92d3-0108e03b2d46")); //SE RHS120/80/8.0 08a6f5f1-45bc-4387-92d3-0108e03b2d46
				
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Two pairs are shared: cc_cs with cc_sw_, and cc_bs_ with cc_nl_.
		/// </summary>
		private static (string, Guid) GetDefaultSteelAngle(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.cc_cs:
					return ("L100/8", Guid.Parse("1d72030a-d9d1-4165-98eb-d5deea740a04")); //CS L100/8 1d72030a-d9d1-4165-98eb-d5deea740a04

				case CountryCode.cc_is_isexec:
					return ("ISA 1001008", Guid.Parse("8d9ef9c7-10b9-4410-8d9a-30dbc4dbd15d")); //IS EXEC ISA 1001008 8d9ef9c7-10b9-4410-8d9a-30dbc4dbd15d

				case CountryCode.cc_fr_:
					return ("L(Imp)4X4X5/16", Guid.Parse("ce5a23e9-cd62-4b6e-ac1d-6ebadd4609af")); //FR1 L(Imp)4X4X5/16 ce5a23e9-cd62-4b6e-ac1d-6ebadd4609af

				case CountryCode.cc_gb_:
					return ("L102x102x7.9", Guid.Parse("f5b6cc0f-cddf-4f11-8a71-fa30614d3d6b")); //GB L102x102x7.9 f5b6cc0f-cddf-4f11-8a71-fa30614d3d6b

				case CountryCode.cc_in_:
					return ("100x100x8EA", Guid.Parse("c10d8980-0f11-4f3f-8ca7-b4036b5731ac")); //IN 100x100x8EA c10d8980-0f11-4f3f-8ca7-b4036b5731ac

				case CountryCode.cc_bs_:
					return ("L100x8", Guid.Parse("9adf2b4c-ce89-4f31-b76a-1a42481f4fdf")); //BS L100x8 9adf2b4c-ce89-4f31-b76a-1a42481f4fdf

				case CountryCode.cc_nl_:
					return ("L100x8", Guid.Parse("9adf2b4c-ce89-4f31-b76a-1a42481f4fdf")); //NL L100x8 9adf2b4c-ce89-4f31-b76a-1a42481f4fdf

				case CountryCode.cc_sw_:
					return ("L100/8", Guid.Parse("1d72030a-d9d1-4165-98eb-d5deea740a04")); //SE L100/8 1d72030a-d9d1-4165-98eb-d5deea740a04
				
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// cc_cs and cc_sw_ share a pair; any unlisted code throws as in the other switches.
		/// </summary>
		private static (string, Guid) GetDefaultSteelChannel(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.cc_cs:
					return ("UE240", Guid.Parse("4482b87a-05b7-4a60-bea5-67da751e74b4")); //CS UE240 4482b87a-05b7-4a60-bea5-67da751e74b4

				case CountryCode.cc_is_isexec:
					return ("ISMC 250", Guid.Parse("5ec6359f-2715-42cc-9c8b-a64c356abcff")); //IS EXEC ISMC 250 5ec6359f-2715-42cc-9c8b-a64c356abcff

				case CountryCode.cc_fr_:
					return ("C(Imp)10X20", Guid.Parse("87ab11f5-faad-4884-a8bb-0b6dc1bd861f")); //FR1 C(Imp)10X20 87ab11f5-faad-4884-a8bb-0b6dc1bd861f

				case CountryCode.cc_gb_:
					return ("C250x23", Guid.Parse("0531651b-e196-4cc4-823a-0d81011f0a09")); //GB C250x23 0531651b-e196-4cc4-823a-0d81011f0a09

				case CountryCode.cc_in_:
					return ("250PFC", Guid.Parse("0364b357-a7bd-4e83-b9b6-4a04f0cea4db")); //IN 250PFC 0364b357-a7bd-4e83-b9b6-4a04f0cea4db

				case CountryCode.cc_bs_:
					return ("24С", Guid.Parse("063f8e79-72bb-4bdb-8339-f93cd5371691")); //BS 24С 063f8e79-72bb-4bdb-8339-f93cd5371691

				case CountryCode.cc_nl_:
					return ("GB-C24b", Guid.Parse("3f888657-7ed1-4fc3-a7e0-f343b07f0786")); //NL GB-C24b 3f888657-7ed1-4fc3-a7e0-f343b07f0786

				case CountryCode.cc_sw_:
					return ("UE240", Guid.Parse("4482b87a-05b7-4a60-bea5-67da751e74b4")); //SE UE240 4482b87a-05b7-4a60-bea5-67da751e74b4
							
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Matches GetDefaultSteelI case for case except cc_sw_, which here returns the same pair
		/// as cc_nl_ instead of the cc_cs pair.
		/// </summary>
		private static (string, Guid) GetDefaultSteelT(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.cc_cs:
					return ("IPE240", Guid.Parse("3b31b695-ca01-43b8-be4d-c5bd727a91d9")); //CS IPE240 3b31b695-ca01-43b8-be4d-c5bd727a91d9

				case CountryCode.cc_is_isexec:
					return ("ISMB 250", Guid.Parse("52615f72-5fa5-4497-9825-91733eada961")); //IS EXEC ISMB 250 52615f72-5fa5-4497-9825-91733eada961

				case CountryCode.cc_fr_:
					return ("W(Imp)10X22", Guid.Parse("291df299-384a-4cb2-9295-84bf35980b68")); //FR1 W(Imp)10X22 291df299-384a-4cb2-9295-84bf35980b68

				case CountryCode.cc_gb_:
					return ("W250x22", Guid.Parse("a27769c3-96b9-4331-bff4-88263498ed07")); //GB W250x22 a27769c3-96b9-4331-bff4-88263498ed07

				case CountryCode.cc_in_:
					return ("250UC72.9", Guid.Parse("2fe907e3-4b32-43ce-9a65-6474df0e29f4")); //IN 250UC72.9 2fe907e3-4b32-43ce-9a65-6474df0e29f4

				case CountryCode.cc_bs_:
					return ("23Б1", Guid.Parse("f288954c-e395-4fbc-839f-331f5d43c9f1")); //BS 23Б1 f288954c-e395-4fbc-839f-331f5d43c9f1

				case CountryCode.cc_nl_:
					return ("GB-I25b", Guid.Parse("26dc91e4-aa2c-4f0a-9710-dbf9f020c27e")); //NL GB-I25b 26dc91e4-aa2c-4f0a-9710-dbf9f020c27e

				case CountryCode.cc_sw_:
					return ("GB-I25b", Guid.Parse("26dc91e4-aa2c-4f0a-9710-dbf9f020c27e")); //SE GB-I25b 26dc91e4-aa2c-4f0a-9710-dbf9f020c27e
				
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Used for ShapeSteelI. The returned id and name are later stored together in the
		/// CssRefNamed built by GetDefault.
		/// </summary>
		private static (string, Guid) GetDefaultSteelI(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.cc_cs:
					return ("IPE240", Guid.Parse("3b31b695-ca01-43b8-be4d-c5bd727a91d9")); //CS IPE240 3b31b695-ca01-43b8-be4d-c5bd727a91d9

				case CountryCode.cc_is_isexec:
					return ("ISMB 250", Guid.Parse("52615f72-5fa5-4497-9825-91733eada961")); //IS EXEC ISMB 250 52615f72-5fa5-4497-9825-91733eada961

				case CountryCode.cc_fr_:
					return ("W(Imp)10X22", Guid.Parse("291df299-384a-4cb2-9295-84bf35980b68")); //FR1 W(Imp)10X22 291df299-384a-4cb2-9295-84bf35980b68

				case CountryCode.cc_gb_:
					return ("W250x22", Guid.Parse("a27769c3-96b9-4331-bff4-88263498ed07")); //GB W250x22 a27769c3-96b9-4331-bff4-88263498ed07

				case CountryCode.cc_in_:
					return ("250UC72.9", Guid.Parse("2fe907e3-4b32-43ce-9a65-6474df0e29f4")); //IN 250UC72.9 2fe907e3-4b32-43ce-9a65-6474df0e29f4

				case CountryCode.cc_bs_:
					return ("23Б1", Guid.Parse("f288954c-e395-4fbc-839f-331f5d43c9f1")); //BS 23Б1 f288954c-e395-4fbc-839f-331f5d43c9f1

				case CountryCode.cc_nl_:
					return ("GB-I25b", Guid.Parse("26dc91e4-aa2c-4f0a-9710-dbf9f020c27e")); //NL GB-I25b 26dc91e4-aa2c-4f0a-9710-dbf9f020c27e

				case CountryCode.cc_sw_:
					return ("IPE240", Guid.Parse("3b31b695-ca01-43b8-be4d-c5bd727a91d9")); //SE IPE240 3b31b695-ca01-43b8-be4d-c5bd727a91d9
				
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Reuses CreateShapeO, as the concrete circle does, but with the default steel. The 0.02
		/// diameter gives the name "Circle 20".
		/// </summary>
		private static CrossSection GetDefaultCircle(CountryCode countryCode)
		{
			CrossSection shape = (CrossSection)new CssFactory(null, new MprlManager())
							 .CreateShapeO(0.02, GetSteelDefault(countryCode), -1);



			shape.Name = $"Circle {20:F0}";
			return shape;
		}

		/// <summary>
		/// Each call builds a new material factory for the country and asks it for a steel material
		/// with argument 1.
		/// </summary>
		private static IMaterial GetSteelDefault(CountryCode countryCode)
		{
			var materialFactory = GetDefaultMaterial(countryCode);
			return materialFactory.CreateMatSteel(1);
		}

		/// <summary>
		/// CreateMatTimber takes no argument, unlike the steel and concrete calls.
		/// </summary>
		private static IMaterial GetTimberDefault(CountryCode countryCode)
		{
			var materialFactory = GetDefaultMaterial(countryCode);
			return materialFactory.CreateMatTimber();
		}

		/// <summary>
		/// Same pattern as GetSteelDefault, asking the factory for concrete with argument 1.
		/// </summary>
		private static IMaterial GetConcreteDefault(CountryCode countryCode)
		{
			var materialFactory = GetDefaultMaterial(countryCode);
			return materialFactory.CreateMatConcrete(1);
		}

		/// <summary>
		/// Passes only the country code; the other two factory arguments are null. No factory is
		/// cached, so every material request repeats this lookup.
		/// </summary>
		private static IMaterialFactory GetDefaultMaterial(CountryCode countryCode)
		{
			var materialFactory = MaterialFactory.GetMaterialFactory(countryCode, null, null);
			return materialFactory;
		}
	}
}
