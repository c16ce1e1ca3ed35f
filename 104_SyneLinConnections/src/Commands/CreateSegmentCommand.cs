/*
 * Builds one connected beam (segment) from a create-segment parameter object, validates its
 * placement and returns it. ExecuteCommand only forwards to the static Execute. Execute resolves a
 * center line and cross-section, derives eccentricity and plastic-limit flags, and checks any LCS
 * placement. It then creates the beam by a concrete or a straight path, copies the parameter's
 * attributes onto it, and throws InvalidParameterException when the resulting position is
 * degenerate.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.Diagnostics;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Creates a new segment in the connection joint
	/// </summary>
	[Guid("0EFB645E-FF7C-4DA6-BFA1-B7FC2E568C09")]
	public class CreateSegmentCommand : ConnectionCommandBase
	{
		/// <inheritdoc />
		public CreateSegmentCommand()
		{
		}

		private static readonly IIdeaLogger m_logger = IdeaLogger.Create("SyneLin.Connections.CreateSegmentCommand", default(LoggerCreationOptions));

		/// <inheritdoc />
		public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			return Execute(context, param, model);
		}

		/// <summary>
		/// Creates IConncectedBeam from curently active item and other parametrs.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="param"></param>
		/// <param name="model"></param>
		/// <returns>IConcectedBeam</returns>
		public static IConnectedBeam Execute(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			// The same param object is also read as IBeamProperties below, and some of its
			// properties are written back before the beam is created.
			if (!(param is ICreateSegmentParam cparam))
				throw new ArgumentException("Input param is not a correct type.");

			m_logger.LogDebug($"{nameof(CreateSegmentCommand)}: with parameters:<{cparam.MaterialNumber}>");

			ICrossSection crosSection;
			// The cross-section comes back through the out argument and may be null; the flags
			// below tolerate that, but creation further down does not.
			var centerLine = ConnectedBeamTools.GetAngleFromPoints(context, cparam, out crosSection);
			var param2 = param as IBeamProperties;

			var isTubular = false;
			var isSectionTranslatedToCenter = false;
			if (crosSection != null)
			{
				isTubular = ConnectedBeamTools.IsTubularSection(crosSection);
				// shift beam:
				if (System.Math.Abs(param2.EccentricityZ) < 1e-9)
				{
					// A Z eccentricity within 1e-9 of zero is replaced by ten times the context
					// default, rounded to three decimals (0.0125 gives 0.125), and the beam
					// records that shift.
					param2.EccentricityZ = System.Math.Round(10 * context.DefaultEccentricity, 3);
					isSectionTranslatedToCenter = true;
				}
				else
				{
					isSectionTranslatedToCenter = false;
				}
			}

			var CreateAsPlasticLimitCurve = false;
			var cpModelUnits = context.ActiveMaterialNumber;
			// An ActiveMaterialNumber of -1 means the flag is decided by a non-zero ElementType;
			// otherwise it is set only when the active number matches the parameter's
			// MaterialNumber.
			if (cpModelUnits != -1)
			{
				if (cpModelUnits == cparam.MaterialNumber)
				{
					CreateAsPlasticLimitCurve = true;

					// With zero Angle the generator id becomes 2 when RotationAngle is within
					// 1e-10 of zero, else 1; any other Angle leaves it unchanged.
					if (cparam.Angle == 0)
					{
						if (System.Math.Abs(cparam.RotationAngle) < 1e-10)
						{
							param2.GeneratorIdString = 2;
						}
						else
						{
							param2.GeneratorIdString = 1;
						}
					}
				}
			}
			else if (param2.ElementType != 0)
			{
				CreateAsPlasticLimitCurve = true;
			}

			// A missing section cannot be placed, so it is rejected at this point.
			if (crosSection == null)
			{
				throw new Exceptions.InvalidParameterException(
					"CreateSegment: Unable to resolve cross-section of the segment.");
			}
			var isPolygon = crosSection.IsPolygon();

			if (param2.PlacementType == PlacementDefinitionType.Lcs)
			{
				var m = param2.GetLcs();
				// The LCS is rejected when the product of any pair of its axes has magnitude below
				// 1e-9.
				var xyNormal = m.AxisX * m.AxisY;
				var xzNormal = m.AxisX * m.AxisZ;
				var yzNormal = m.AxisY * m.AxisZ;
				if (
					(System.Math.Abs(xyNormal.Magnitude) < 1e-9) ||
					(System.Math.Abs(xzNormal.Magnitude) < 1e-9) ||
					(System.Math.Abs(yzNormal.Magnitude) < 1e-9))
				{
					throw new Exceptions.InvalidParameterException(
						"Local coordinate system in the imported data contains an axis with zero length.");
				}
			}

			// A section with any concrete component is built by CreateConnectedBeam without the
			// center line; all others go through CreateStraight with the center line and the
			// polygon flag.
			var IsConcrete = crosSection.Components.Any(c => c.Material is IMatConcrete);
			var connectedBeam = IsConcrete ? ConnectedBeamTools.CreateConnectedBeam(context, model, param2, crosSection, true) : ConnectedBeamTools.CreateStraight(context, model, centerLine, param2, crosSection, isPolygon, true);

			connectedBeam.IsSectionTranslatedToCenter = isSectionTranslatedToCenter;
			connectedBeam.CrossSection = crosSection;
			connectedBeam.IsPlateOrPolygon = isPolygon;
			connectedBeam.CreateAsPlasticLimitCurve = CreateAsPlasticLimitCurve;
			// A generated name is assigned only when the parameter gives none, so it uses the Id
			// the new beam already has.
			if (string.IsNullOrEmpty(cparam.Name))
			{
				connectedBeam.Name = Translator.Text("Beam") + (connectedBeam.Id);
			}

			connectedBeam.Classification = cparam.Classification;
			connectedBeam.Type = BeamType.Structural;
			connectedBeam.RelatedPrimaryElement = cparam.RelatedPrimaryElement;
			connectedBeam.RelatedColumn = cparam.RelatedColumn;

			if (connectedBeam.GeometricCenter == null)
			{
				m_logger.LogDebug("CreateSegment: GeometricCenter == null");

				throw new Exceptions.InvalidParameterException(
					"CreateSegment: Unable to resolve section position. Please verify if parameter Angle and Eccentricity is set properly.");
			}
			var geometricCenter = connectedBeam.GeometricCenter;
			// Each axis of the geometric center must have unit length within 0.0001, so 1.00005
			// passes and 0.9998 fails.
			if (System.Math.Abs(geometricCenter.AxisX.Magnitude - 1) >= 0.0001 ||
				System.Math.Abs(geometricCenter.AxisY.Magnitude - 1) >= 0.0001 ||
				System.Math.Abs(geometricCenter.AxisZ.Magnitude - 1) >= 0.0001)
			{
				m_logger.LogDebug("CreateSegment: vector center length out of range.");

				throw new Exceptions.InvalidParameterException(
					"CreateSegment: Unable to resolve section position. Please verify if parameter Angle and Eccentricity is set properly.");
			}

			// The length is rounded to six decimals and must exceed 0.001, so 0.0010004 rounds to
			// 0.001 and is rejected.
			if (Math.Round(connectedBeam.Line.Length, 6) <= 0.001)
			{
				m_logger.LogDebug("CreateSegment: Line length less than the epsilon.");

				throw new Exceptions.InvalidParameterException(
					"CreateSegment: Unable to resolve section position. Please verify if parameter Angle and Eccentricity is set properly.");
			}

			return connectedBeam;
		}
	}
}
