/*
 * Maps a rigid cross-link connection both ways between the core RelConnectsRigidCross and the
 * Tortetra SenRelConnectsRigidCross using AutoMapper. Going to Tortetra, a note about unsupported
 * constraint types is attached first, the two connected curve members are resolved by name through
 * the mapping context, and each of the six translation and rotation constraints is split into a
 * stiffness type and a plain double stiffness. Going back, each constraint is rebuilt from the
 * shared HingeType, its axis stiffness type and its double value, while the core Type is not set.
 * The public static helpers do the per-value conversions for both directions.
 */
using System;
using AutoMapper;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using CSInfrastructure.Extensions;
using ModelExchanger.Tortetra.DataAccess.Models.Connections;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using UnitsNet.Units;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Connections
{
	/// <summary>
	/// Profile for mapping RelConnectsRigidCross between Tortetra and Core object models.
	/// </summary>
	public class SenRelConnectsRigidCrossProfile : Profile
	{
		/// <summary>
		/// Registers the forward map and, through ReverseMap, the backward map; the explicit
		/// ForMember calls after ReverseMap configure only the core-side destination.
		/// </summary>
		public SenRelConnectsRigidCrossProfile()
		{
			CreateMap<RelConnectsRigidCross, SenRelConnectsRigidCross>()
			.BeforeMap((source, destination, context) =>
			{
				// Runs before the member mappings and reads only the source, so the note reflects
				// the original core constraint types rather than the converted ones.
				destination.SetConversionMsg(ToSenMsg(source));
			})
			//2
			.ForMember(dest => dest.Member1DMaster, opt => opt.MapFrom((src, dest, member, ctx) => ctx.SafeGetReferenceObject<SenStructuralCurveMember>(src.Member1DMaster?.Name)))
			//3
			.ForMember(dest => dest.Member1DSlave, opt => opt.MapFrom((src, dest, member, ctx) => ctx.SafeGetReferenceObject<SenStructuralCurveMember>(src.Member1DSlave?.Name)))
			//4
			.ForMember(dest => dest.Type, opt => opt.MapFrom(src => ToSenCrossLinkType(src.Type)))
			//5
			.ForMember(dest => dest.HingeType, opt => opt.Ignore())
			//6
			.ForMember(dest => dest.TranslationTypeX, opt => opt.MapFrom(src => ToSenConstraintType(src.TranslationX.Type)))
			//7
			.ForMember(dest => dest.TranslationTypeY, opt => opt.MapFrom(src => ToSenConstraintType(src.TranslationY.Type)))
			//8
			.ForMember(dest => dest.TranslationTypeZ, opt => opt.MapFrom(src => ToSenConstraintType(src.TranslationZ.Type)))
			//9
			.ForMember(dest => dest.RotationTypeX, opt => opt.MapFrom(src => ToSenConstraintType(src.RotationX.Type)))
			//10
			.ForMember(dest => dest.RotationTypeY, opt => opt.MapFrom(src => ToSenConstraintType(src.RotationY.Type)))
			//11
			.ForMember(dest => dest.RotationTypeZ, opt => opt.MapFrom(src => ToSenConstraintType(src.RotationZ.Type)))
			//12
			.ForMember(dest => dest.TranslationX, opt => opt.MapFrom(src => ToSenTranslation(src.TranslationX)))
			//13
			.ForMember(dest => dest.TranslationY, opt => opt.MapFrom(src => ToSenTranslation(src.TranslationY)))
			//14
			.ForMember(dest => dest.TranslationZ, opt => opt.MapFrom(src => ToSenTranslation(src.TranslationZ)))
			//15
			.ForMember(dest => dest.RotationX, opt => opt.MapFrom(src => ToSenRotation(src.RotationX)))
			//16
			.ForMember(dest => dest.RotationY, opt => opt.MapFrom(src => ToSenRotation(src.RotationY)))
			//17
			.ForMember(dest => dest.RotationZ, opt => opt.MapFrom(src => ToSenRotation(src.RotationZ)))
			.ReverseMap()
			//2
			.ForMember(dest => dest.Member1DMaster, opt => opt.MapFrom((src, dest, member, ctx) => ctx.SafeGetReferenceObject<StructuralCurveMember>(src.Member1DMaster?.Name)))
			//3
			.ForMember(dest => dest.Member1DSlave, opt => opt.MapFrom((src, dest, member, ctx) => ctx.SafeGetReferenceObject<StructuralCurveMember>(src.Member1DSlave?.Name)))
			//5
			.ForMember(dest => dest.Type, opt => opt.Ignore())
			//6
			.ForMember(dest => dest.TranslationX, opt => opt.MapFrom(src => ToCoreTranslation(src.HingeType, src.TranslationTypeX, src.TranslationX)))
			//7
			.ForMember(dest => dest.TranslationY, opt => opt.MapFrom(src => ToCoreTranslation(src.HingeType, src.TranslationTypeY, src.TranslationY)))
			//8
			.ForMember(dest => dest.TranslationZ, opt => opt.MapFrom(src => ToCoreTranslation(src.HingeType, src.TranslationTypeZ, src.TranslationZ)))
			//9
			.ForMember(dest => dest.RotationX, opt => opt.MapFrom(src => ToCoreRotation(src.HingeType, src.RotationTypeX, src.RotationX)))
			//10
			.ForMember(dest => dest.RotationY, opt => opt.MapFrom(src => ToCoreRotation(src.HingeType, src.RotationTypeY, src.RotationY)))
			//11
			.ForMember(dest => dest.RotationZ, opt => opt.MapFrom(src => ToCoreRotation(src.HingeType, src.RotationTypeZ, src.RotationZ)));
		}

		/// <summary>
		/// Builds a note with one line per axis whose constraint type has no Tortetra equivalent;
		/// returns an empty string when core is null or every axis is supported.
		/// </summary>
		public static string ToSenMsg(RelConnectsRigidCross core)
		{
			string msg = string.Empty;
			if (core == null)
				return msg;
			// Each call adds either nothing or one line ending in a newline, so msg is non-blank
			// only when at least one axis is unsupported.
			msg += ConstraintTypeMsgToSen(core.TranslationX.Type, $"u member 1");
			msg += ConstraintTypeMsgToSen(core.TranslationY.Type, $"u member 2");
			msg += ConstraintTypeMsgToSen(core.TranslationZ.Type, $"u member cross-link");
			msg += ConstraintTypeMsgToSen(core.RotationX.Type, $"fi member 1");
			msg += ConstraintTypeMsgToSen(core.RotationY.Type, $"fi member 2");
			msg += ConstraintTypeMsgToSen(core.RotationZ.Type, $"fi member cross-link");
			// The header is added only when there is something to report, so supported connections
			// carry an empty message.
			if (!string.IsNullOrWhiteSpace(msg))
				return $"RelConnectsRigidCross(Cross-link) {core.Name} is imported with following notes: {Environment.NewLine}{msg}";
			return msg;
		}

		/// <summary>
		/// Only Fixed, Free and ElasticLine pass silently, which matches ToSenConstraintType
		/// turning any other value into Fixed.
		/// </summary>
		public static string ConstraintTypeMsgToSen(ConstraintType type, string propName)
		{
			if (type == ConstraintType.Fixed || type == ConstraintType.Free || type == ConstraintType.ElasticLine)
				return string.Empty;
			else
				return $"{type} is not supported for import, constrain {propName} is set to {ConstraintType.Fixed}.{Environment.NewLine}";
		}

		/// <summary>
		/// Hinge and Join keep their meaning; any other boundary condition becomes StiffZone.
		/// </summary>
		public static CrossLinkType ToSenCrossLinkType(BoundaryNodeCondition type)
		{
			if (type == BoundaryNodeCondition.Hinge)
				return CrossLinkType.Hinge;
			else if (type == BoundaryNodeCondition.Join)
				return CrossLinkType.Join;
			else
				return CrossLinkType.StiffZone;
		}

		/// <summary>
		/// Only an ElasticLine constraint with a stiffness set gives a non-zero value; for example
		/// ElasticLine at 5 kN/m returns 5000.0 in N/m.
		/// </summary>
		public static double ToSenTranslation(Constraint<ForcePerLength?, Force?> translation)
		{
			if (translation.Type != ConstraintType.ElasticLine)
				return 0.0;
			if (translation.Stiffness == null)
				return 0.0;
			return translation.Stiffness.Value.NewtonsPerMeter;
		}

		/// <summary>
		/// Same rule as ToSenTranslation, but the stiffness is expressed in N·m/rad.
		/// </summary>
		public static double ToSenRotation(Constraint<RotationalStiffness?, Torque?> rotation)
		{
			if (rotation.Type != ConstraintType.ElasticLine)
				return 0.0;
			if (rotation.Stiffness == null)
				return 0.0;
			return rotation.Stiffness.Value.NewtonMetersPerRadian;
		}

		/// <summary>
		/// The reverse of ToSenTranslation; the double is read as N/m, and force is always set to
		/// zero.
		/// </summary>
		public static Constraint<ForcePerLength?, Force?> ToCoreTranslation(CrossLinkLibType hingeType, CrossLinkStiffType type, double value)
		{
			// When HingeType is No, the axis type and value are ignored and the axis is fully
			// fixed; for example (No, Free, 3.0) gives Fixed with zero stiffness.
			if (hingeType == CrossLinkLibType.No)
				return new Constraint<ForcePerLength?, Force?>(ConstraintType.Fixed, ForcePerLength.Zero, Force.Zero);
			ConstraintType coreType = ToCoreConstraintType(type);
			// The value is kept only for ElasticLine, so for example (Free, 3.0) gives Free with
			// zero stiffness.
			return new Constraint<ForcePerLength?, Force?>(coreType,
				coreType != ConstraintType.ElasticLine ? ForcePerLength.Zero : ForcePerLength.From(value, ForcePerLengthUnit.NewtonPerMeter),
				Force.Zero);
		}

		/// <summary>
		/// The rotational counterpart of ToCoreTranslation; the double is read as N·m/rad, and
		/// torque is always set to zero.
		/// </summary>
		public static Constraint<RotationalStiffness?, Torque?> ToCoreRotation(CrossLinkLibType hingeType, CrossLinkStiffType type, double value)
		{
			if (hingeType == CrossLinkLibType.No)
				return new Constraint<RotationalStiffness?, Torque?>(ConstraintType.Fixed, RotationalStiffness.Zero, Torque.Zero);
			ConstraintType coreType = ToCoreConstraintType(type);
			return new Constraint<RotationalStiffness?, Torque?>(coreType,
				coreType != ConstraintType.ElasticLine ? RotationalStiffness.Zero : RotationalStiffness.From(value, RotationalStiffnessUnit.NewtonMeterPerRadian),
				Torque.Zero);
		}

		/// <summary>
		/// Any core type other than Free or ElasticLine becomes Fixed, which is the loss that
		/// ToSenMsg reports.
		/// </summary>
		public static CrossLinkStiffType ToSenConstraintType(ConstraintType type)
		{
			switch (type)
			{
				case ConstraintType.Free:
					return CrossLinkStiffType.Free;
				case ConstraintType.ElasticLine:
					return CrossLinkStiffType.ElasticLine;
				default:
					return CrossLinkStiffType.Fixed;
			}
		}

		/// <summary>
		/// Inverse of ToSenConstraintType; any stiffness type other than Free or ElasticLine falls
		/// back to Fixed.
		/// </summary>
		public static ConstraintType ToCoreConstraintType(CrossLinkStiffType type)
		{
			switch (type)
			{
				case CrossLinkStiffType.Free:
					return ConstraintType.Free;
				case CrossLinkStiffType.ElasticLine:
					return ConstraintType.ElasticLine;
				default:
					return ConstraintType.Fixed;
			}
		}
	}
}
