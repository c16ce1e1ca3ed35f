/*
 * Finds the reinforced section that applies at a point on a 1D element and works out, for
 * nonlinear analysis, an effective reinforcement ratio and a material entry for each longitudinal
 * bar. GetReinforcedSection maps the element position onto the check zones of the design member,
 * then falls back to the element's own cross-sections. The ratio path builds a one-member,
 * unit-length embedment model from the section and caches the results per section. Each bar then
 * gets a reinforcement material whose number is added to the shared MapMatAM.
 * AddMaterialIsoPostFromMapMatAM copies every numbered material into the analysis model as an
 * isotropic material.
 */
using AnalysisModel;
using SyneLin.EmbedmentProcessor.AnalysisModelCreator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using GALVENO;
using GALVENO.BasicTypes;
using GALVENO.Common;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Structure;

namespace AnalysisModelCreator
{
	public partial class StructuralAnalysisDispatch
	{
		/// <summary>
		/// Returns either an IReinforcedSection (constant, or cut from a tapered one at the local
		/// position) or an ICrossSection when no reinforced section is found, so callers must check
		/// the runtime type.
		/// </summary>
		private object GetReinforcedSection(IStructuralModel structModel, IElement1D element, double relPos, IMember1D member, ICompoundCheckMember1D checkMember, DesignMemberCheckMemberMapper mapper)
		{
			double ambPosition = 0.0;
			double ptTolerance = 0.0;
			double endTolerance = 0.0;
			if (mapper != null)
			{
				// The element position becomes a relative position on the design member, then a
				// position on the leading member; every zone comparison below works in that
				// leading-member frame.
				double relativePosition = mapper.DesignMember.GetRelativePosition(element, relPos, allowOutside: true);
				double num = mapper.LeaderPosition(relativePosition, allowDecreasingX: true, allowIncreasingX: true);
				ICheckZone checkZone = null;
				double num2 = 0.0;
				double num3 = 1.0;
				bool flag = false;
				double ambRelPos = 0.0;
				// Each zone spans from its own RelativePosition to the next zone's start, or to
				// 1.0 for the last zone.
				for (int i = 0; i < checkMember.Zones.Count; i++)
				{
					if (!(checkMember.Zones[i] is CheckZoneOnDesignMember1D checkZone1D))
					{
						continue;
					}
					num2 = checkZone1D.RelativePosition;
					num3 = 1.0;
					if (i + 1 < checkMember.Zones.Count)
					{
						if (!(checkMember.Zones[i + 1] is CheckZoneOnDesignMember1D checkZone1D2))
						{
							// A following zone that is not a 1D design-member zone ends the search
							// without a match, so control falls through to the cross-section
							// fallback.
							break;
						}
						num3 = checkZone1D2.RelativePosition;
					}
					if (num.IsEqual(num2, 1E-06))
					{
						ambRelPos = (num - num2) / (num3 - num2);
						checkZone = checkZone1D;
						break;
					}
					// Position zero matches the first 1D zone reached; otherwise the position must
					// lie between the zone bounds as tested by the tolerant compare helpers, and
					// only the last zone also accepts its own end.
					if (num.IsZero(1E-06) || (num.IsGreater(num2, 1E-06) && num.IsLesser(num3, 1E-06)))
					{
						ambRelPos = (num - num2) / (num3 - num2);
						checkZone = checkZone1D;
						break;
					}
					if (i == checkMember.Zones.Count - 1 && num.IsEqual(num3, 1E-06))
					{
						ambRelPos = (num - num2) / (num3 - num2);
						checkZone = checkZone1D;
						break;
					}
				}
				if (checkZone != null)
				{
					IStructuralReinforcementAttribute attribute = ((IMemberAttributes)checkZone).GetAttribute<StructuralReinforcementAttribute>();
					IContainer<IReinforcedSection> container = structModel.ContainerStorage.GetContainer<IReinforcedSection>();
					IReinforcedSection value = null;
					int num4 = -1;
					string text = string.Empty;
					if (attribute != null && attribute.ReinforcementType != null)
					{
						text = attribute.ReinforcementType.Name;
						_ = attribute.ReinforcementType.Id;
						num4 = attribute.ReinforcementType.ReinforcementCrossSectionId;
						// A stored positive section id takes precedence. Otherwise the attached
						// section object is accepted only if the container holds that exact
						// instance under its id, and that id is then written back for later
						// lookups.
						if (num4 > 0)
						{
							container.GetElements().TryGetValue(num4, out value);
						}
						else if (attribute.ReinforcedSection != null)
						{
							bool flag2 = false;
							if (container.GetElements().TryGetValue(attribute.ReinforcedSection.Id, out value) && value == attribute.ReinforcedSection)
							{
								flag2 = true;
							}
							if (flag2)
							{
								attribute.ReinforcementType.ReinforcementCrossSectionId = value.Id;
							}
							else
							{
								value = null;
							}
						}
						// The direct section reference on the attribute is cleared after every
						// lookup, so later calls rely on the stored id alone.
						attribute.ReinforcedSection = null;
					}
					if (value != null)
					{
						CheckZoneWrapper checkZoneWrapper = new CheckZoneWrapper(checkZone, num2, num3, mapper.LeadingDesignMember);
						IElement1D beginElement1D = checkZoneWrapper.GetBeginElement1D(ref ambPosition, ref ptTolerance);
						IElement1D endElement1D = checkZoneWrapper.GetEndElement1D(ref ambPosition, ref endTolerance);
						ICrossSection crossSectionBegin = beginElement1D.CrossSectionBegin;
						ICrossSection crossSectionEnd = endElement1D.CrossSectionEnd;
						// Different begin and end cross-sections mean the zone is tapered, and the
						// section must be sampled at a local position instead of returned whole.
						if (crossSectionBegin != crossSectionEnd)
						{
							flag = false;
							if (attribute?.ReinforcementType != null)
							{
								// If the reinforcement type lists the two cross-sections in the
								// opposite order to the zone ends, they are swapped and the flag
								// later mirrors the position.
								if (attribute.ReinforcementType is IReinforcementType1D reinforcementType1D && (reinforcementType1D.CrossSectionId != crossSectionBegin.Id || reinforcementType1D.CrossSectionId2 != crossSectionEnd.Id) && reinforcementType1D.CrossSectionId == crossSectionEnd.Id && reinforcementType1D.CrossSectionId2 == crossSectionBegin.Id)
								{
									ICrossSection crossSection2 = crossSectionBegin;
									crossSectionBegin = crossSectionEnd;
									crossSectionEnd = crossSection2;
									flag = true;
								}
							}
							double length = element.LineSegment.GetLength();
							double num5 = mapper.LeadingDesignMember.Length * num2;
							double num6 = mapper.LeadingDesignMember.Length * num;
							double num7 = num5 - ptTolerance;
							// Example: leading length 10, zone start 0.4, position 0.5 and
							// ptTolerance 0 give (5 - 4) / element length; with an element length
							// of 2 that is 0.5, or 0.5 again when mirrored.
							ambRelPos = (num6 - num7) / length;
							if (flag)
							{
								ambRelPos = 1.0 - ambRelPos;
							}
							return (value as ITaperedReinfSection).GetReinfSectionAtPos(ambRelPos, false, null, null, false);
						}
						return value;
					}
				}
			}
			// Fallback when no zone or section matched: tapered elements get an interpolated
			// section at relPos.
			if (element is ITaperedElement)
			{
				return CrossSectionInterpolation.InterpolateCrossSection(element.CrossSectionBegin, element.CrossSectionEnd, taperedBeamDesingMember: false, relPos);
			}
			// Non-tapered elements take whichever end section is nearer; exactly 0.5 picks the end
			// section.
			if (relPos.IsGreaterOrEqual(0.5))
			{
				return element.CrossSectionEnd;
			}
			return element.CrossSectionBegin;
		}

		/// <summary>
		/// Returns bar id mapped to effective embedment volume, or null when the ratio diameter is
		/// not positive or there is no section.
		/// </summary>
		private IDictionary<int, double> GetEffectiveReinforcementRatioForBars(MaterialsWrapper materials, IReinforcedSection reinfocementSection, double reinfRationCircleDiam, IDictionary<IReinforcedSection, IDictionary<int, double>> mapLongReinfSection)
		{
			if (reinfRationCircleDiam <= 0.0 || reinfocementSection == null)
			{
				return null;
			}
			// The cache is searched by comparing longitudinal bars, so different section objects
			// with matching bars share one result.
			if (mapLongReinfSection != null)
			{
				foreach (KeyValuePair<IReinforcedSection, IDictionary<int, double>> item in mapLongReinfSection)
				{
					if (reinfocementSection.Compare(item.Key, BarType.Longitudinal))
					{
						return item.Value;
					}
				}
			}
			CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
			double coverRatioOfMesherSize = 0.5;
			double rho = 1.0;
			double f_CtoS = 1.0;
			bool onlyFromStart = true;
			double reinforceBaseLength = 0.1;
			IMaterialFactory materialFactory = new MaterialFactoryECEN(null, null);
			// The first ECEN concrete and reinforcement materials in the map are used; if none
			// exists, a default from the factory is created.
			KeyValuePair<IMaterialMap, int> keyValuePair = materials.MapMatAM.FirstOrDefault((KeyValuePair<IMaterialMap, int> mat) => mat.Key.Material is MatConcreteECEN);
			KeyValuePair<IMaterialMap, int> keyValuePair2 = materials.MapMatAM.FirstOrDefault((KeyValuePair<IMaterialMap, int> mat) => mat.Key.Material is MatReinforcementECEN);
			IMaterial concreteMaterial = keyValuePair.Key != null ? keyValuePair.Key.Material : materialFactory.CreateMatConcrete(4);
			IMaterial steelMaterial = keyValuePair2.Key != null ? keyValuePair2.Key.Material : materialFactory.CreateMatReinforcement(4);
			// Fixed embedment settings, so results depend only on the section, the materials and
			// the ratio diameter.
			EmbedmentProcessorSetup setup = new EmbedmentProcessorSetup(coverRatioOfMesherSize, rho, f_CtoS, onlyFromStart, reinforceBaseLength);
			IList<RealMember1DEntity> memberList = GetMemberList(reinfocementSection);
			ReinforcementEmbedmentDataProcessor reinforcementEmbedmentDataProcessor = new ReinforcementEmbedmentDataProcessor(GetReinforcementElementFromReinforcedSection(reinfocementSection, concreteMaterial, steelMaterial, reinfRationCircleDiam), memberList, setup, cancellationTokenSource);
			reinforcementEmbedmentDataProcessor.FillReinforcementElementVolumes(false);
			Dictionary<int, double> dictionary = new Dictionary<int, double>();
			foreach (KeyValuePair<int, RealReinforcementElement> reinforcementMap in reinforcementEmbedmentDataProcessor.GetReinforcementMap())
			{
				// Only the first real reinforcement entry of each bar is read.
				dictionary.Add(reinforcementMap.Key, reinforcementMap.Value.RealReinforcement.FirstOrDefault().EmbedmentVolume_Eff);
			}
			// The new result is cached only when a cache dictionary was passed in.
			mapLongReinfSection?.Add(reinfocementSection, dictionary);
			return dictionary;
		}

		/// <summary>
		/// Builds one straight member of unit length along x with the same cross-section at both
		/// ends, matching the unit-length bar segments built below.
		/// </summary>
		private IList<RealMember1DEntity> GetMemberList(IReinforcedSection reinfSect)
		{
			List<RealMember1DEntity> list = new List<RealMember1DEntity>();
			ICrossSection crossSectionBegin = reinfSect.CrossSection;
			ICrossSection crossSectionEnd = reinfSect.CrossSection;
			PolyLine2D polyLine2D = new PolyLine2D
			{
				StartPoint = new LorvaVelPoint2D(0.0, 0.0),
				Segments = 
				{
					new LineSegment2D(new LorvaVelPoint2D(1.0, 0.0))
				}
			};
			IPoint3D startPoint = new Point3D(0.0, 0.0, 0.0);
			IPoint3D endPoint = new Point3D(0.0, 0.0, 0.0);
			int numberOfSegments = 1;
			// The outline is a closed rectangle spanning x from 0 to 1 and the section's bounds
			// from bottom to top.
			double top = reinfSect.CrossSection.Bounds.Top;
			double bottom = reinfSect.CrossSection.Bounds.Bottom;
			PolyLine2D polyLine2D2 = new PolyLine2D();
			polyLine2D2.StartPoint = new LorvaVelPoint2D(0.0, bottom);
			polyLine2D2.Segments.Add(new LineSegment2D(new LorvaVelPoint2D(1.0, bottom)));
			polyLine2D2.Segments.Add(new LineSegment2D(new LorvaVelPoint2D(1.0, top)));
			polyLine2D2.Segments.Add(new LineSegment2D(new LorvaVelPoint2D(0.0, top)));
			polyLine2D2.Segments.Add(new LineSegment2D(new LorvaVelPoint2D(0.0, bottom)));
			IRegion2D outline = new Region2D
			{
				Outline = polyLine2D2
			};
			list.Add(new RealMember1DEntity(crossSectionBegin, crossSectionEnd, polyLine2D, startPoint, endPoint, numberOfSegments, outline));
			return list;
		}

		private IDictionary<int, RealReinforcementElement> GetReinforcementElementFromReinforcedSection(IReinforcedSection reinfSect, IMaterial concreateMaterial, IMaterial steelMaterial, double reinfRationCircleDiam)
		{
			IDictionary<int, RealReinforcementElement> dictionary = new Dictionary<int, RealReinforcementElement>();
			foreach (IReinfBarsGroupBase group in reinfSect.LongReinf.Groups)
			{
				foreach (IReinfBarBase bar in group.Bars)
				{
					// The embedment circle diameter scales with the bar, e.g. diameter 16 and
					// ratio 2.5 give 40.
					double num = bar.Diameter * reinfRationCircleDiam;
					ILineSegment3D segment = GetLineSegmentFromBar(bar);
					ReinfSegment reinfSegment = new ReinfSegment(segment, bar.Diameter, num, -1.0);
					reinfSegment.Concrete = new ConcreteEmbedment(concreateMaterial as IMatConcreteECEN);
					reinfSegment.Reinforcement = new SteelEmbedment(steelMaterial as IMatReinforcementECEN);
					IList<ReinfSegment> list = new List<ReinfSegment>();
					list.Add(reinfSegment);
					// A second segment without concrete or steel embedment is passed alongside the
					// embedded list.
					ReinfSegment value = new ReinfSegment(segment, bar.Diameter, num, -1.0);
					RealReinforcementElement value2 = new RealReinforcementElement(new FemElement1D(FemElement1DType.Truss), value, list, true, 0.2);
					// Keyed by bar id across all groups; Dictionary.Add throws if two bars share
					// an id.
					dictionary.Add(bar.Id, value2);
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Each bar becomes a unit-length segment along x through its centre, with the centre's 2D
		/// X and Y placed in 3D Y and Z.
		/// </summary>
		private ILineSegment3D GetLineSegmentFromBar(IReinfBarBase bar)
		{
			ILineSegment3D lineSegment3D = new LineSegment3D();
			lineSegment3D.StartPoint = new Point3D(-0.5, bar.CentrePoint.X, bar.CentrePoint.Y);
			lineSegment3D.EndPoint = new Point3D(0.5, bar.CentrePoint.X, bar.CentrePoint.Y);
			double barInclXY = bar.BarInclXY;
			double barInclYZ = bar.BarInclYZ;
			// Both rotations pivot on the coordinate origin, first about Y by the YZ inclination
			// and then about Z by the XY inclination.
			if (!barInclYZ.IsZero(1E-09) || !barInclXY.IsZero(1E-09))
			{
				IPoint3D point = RotationAroundY(lineSegment3D.StartPoint, barInclYZ);
				point = RotationAroundZ(point, barInclXY);
				IPoint3D point2 = RotationAroundY(lineSegment3D.EndPoint, barInclYZ);
				point2 = RotationAroundZ(point2, barInclXY);
				lineSegment3D.StartPoint = point;
				lineSegment3D.EndPoint = point2;
			}
			return lineSegment3D;
		}

		/// <summary>
		/// Right-hand rotation of a point by an angle in radians about the named axis through the
		/// origin.
		/// </summary>
		private IPoint3D RotationAroundX(IPoint3D point, double angle)
		{
			Point3D point3D = new Point3D();
			double num = System.Math.Cos(angle);
			double num2 = System.Math.Sin(angle);
			point3D.X = point.X;
			point3D.Y = num * point.Y - num2 * point.Z;
			point3D.Z = num2 * point.Y + num * point.Z;
			return point3D;
		}

		private IPoint3D RotationAroundY(IPoint3D point, double angle)
		{
			Point3D point3D = new Point3D();
			double num = System.Math.Cos(angle);
			double num2 = System.Math.Sin(angle);
			point3D.X = num * point.X + num2 * point.Z;
			point3D.Y = point.Y;
			point3D.Z = (0.0 - num2) * point.X + num * point.Z;
			return point3D;
		}

		private IPoint3D RotationAroundZ(IPoint3D point, double angle)
		{
			Point3D point3D = new Point3D();
			double num = System.Math.Cos(angle);
			double num2 = System.Math.Sin(angle);
			// Example: (1, 0, 0) turned by pi/2 about Z gives (0, 1, 0).
			point3D.X = num * point.X - num2 * point.Y;
			point3D.Y = num2 * point.X + num * point.Y;
			point3D.Z = point.Z;
			return point3D;
		}

		/// <summary>
		/// Outputs the pair (bar id, analysis material number) for the reinforcement material made
		/// for this bar.
		/// </summary>
		private void CreateNewReinforcementNLAMaterial(IReinfBarBase bar, IDictionary<int, double> reinforcementMap, MaterialsWrapper materials, out Tuple<int, int> mapBarIDvsMatID)
		{
			IMaterial material = bar.Material;
			int id = bar.Id;
			// A bar missing from the ratio map is given a ratio of 0.
			double num = (reinforcementMap.ContainsKey(id) ? reinforcementMap[id] : 0.0);
			double diameter = bar.Diameter;
			ReinforcementMaterial map = materials.AddReinforcementMaterial(material, num, diameter);
			// The new material must be numbered before its number can be read back from MapMatAM.
			AddReinforcementMaterialsToAM(materials);
			int value = materials.MapMatAM[map];
			mapBarIDvsMatID = new Tuple<int, int>(id, value);
		}

		private void AddReinforcementMaterialsToAM(MaterialsWrapper materials)
		{
			// Numbering continues from the current highest number; Enumerable.Max throws if
			// MapMatAM is empty.
			int num = materials.MapMatAM.Values.Max();
			foreach (KeyValuePair<IMaterial, IList<IMaterialMap>> item in materials.MaterialMap)
			{
				foreach (IMaterialMap item2 in item.Value)
				{
					if (!(item2 is ReinforcementMaterial map))
					{
						continue;
					}
					ReinforcementMaterialIdentification item3 = new ReinforcementMaterialIdentification(map);
					bool flag = false;
					// Equality goes through ReinforcementMaterialIdentification, so a
					// reinforcement material that equals an already numbered one is not added
					// again.
					foreach (KeyValuePair<IMaterialMap, int> item4 in materials.MapMatAM)
					{
						if (item4.Key is ReinforcementMaterial reinforcementMaterial && item3.IsEqual(reinforcementMaterial))
						{
							flag = true;
						}
					}
					if (!flag)
					{
						// Example: with a highest number of 7, two new materials become 8 and 9.
						materials.MapMatAM.Add(map, ++num);
					}
				}
			}
		}

		/// <summary>
		/// Reads a stress-strain polygon (X strain, Y stress) and returns the yield points in
		/// tension and compression by the 0.2 % offset method, or NaN when the diagram is null or
		/// empty.
		/// </summary>
		public static void GetYieldStressStrain(IPolygon2D diagram, out double maxYieldStress, out double minYieldStress, out double maxYieldStrain, out double minYieldStrain)
		{
			minYieldStrain = double.NaN;
			minYieldStress = double.NaN;
			maxYieldStrain = double.NaN;
			maxYieldStress = double.NaN;
			if (diagram == null || diagram.Count == 0)
			{
				return;
			}
			Rect bounds = diagram.Bounds;
			// The search starts from the origin point of the diagram and walks outward in each
			// direction.
			Point point = diagram.FirstOrDefault((Point it) => it.X.IsZero(1E-07) && it.Y.IsZero(1E-07));
			int num = diagram.IndexOf(point);
			if (num < diagram.Count - 1)
			{
				Point point2 = diagram[num + 1];
				Vector vector = point2 - point;
				if (vector.X.IsZero(1E-09))
				{
					// A vertical first segment has no stress-strain slope to offset, so an
					// exception is thrown.
					throw new DivideByZeroException("No function of s-s diagram");
				}
				maxYieldStress = point2.Y;
				maxYieldStrain = point2.X;
				vector.Normalize();
				// The offset line starts at strain 0.002 with the initial slope. Its length of
				// twice the bounds' Bottom lets it reach the curve.
				Point pointOfTangentOffSet = new Point(0.002, 0.0);
				Vector vector2 = vector * bounds.Bottom * 2.0;
				for (int j = num + 2; j < diagram.Count; j++)
				{
					Point point3 = diagram[j - 1];
					Point point4 = diagram[j];
					Vector vector3 = point4 - point3;
					if (point4.Y > maxYieldStress)
					{
						maxYieldStress = point4.Y;
						maxYieldStrain = point4.X;
					}
					if (point3.Y > maxYieldStress)
					{
						maxYieldStress = point3.Y;
						maxYieldStrain = point3.X;
					}
					Point intersectionPoint = default(Point);
					// Example: points (0,0), (0.0025,500), (0.05,540) give an offset line that
					// meets the second segment near strain 0.0045 and stress 502, which replaces
					// the running maximum of 540.
					if (GeomTools2D.LineIntersection(pointOfTangentOffSet, vector2, point3, vector3, ref intersectionPoint, 1E-12) == IntersectionInfo.Intersecting)
					{
						maxYieldStress = intersectionPoint.Y;
						maxYieldStrain = intersectionPoint.X;
						break;
					}
				}
			}
			// The compression search runs only when at least one point lies before the origin.
			if (num < 1)
			{
				return;
			}
			Point point5 = diagram[num - 1];
			Vector vector4 = point5 - point;
			if (vector4.X.IsZero(1E-09))
			{
				throw new DivideByZeroException("No function of s-s diagram");
			}
			minYieldStress = point5.Y;
			minYieldStrain = point5.X;
			vector4.Normalize();
			// Compression mirrors the tension search, with the offset at -0.002, a length taken
			// from the negated Top, and a walk toward index 0 tracking minimum stress.
			Point pointOfTangentOffSet2 = new Point(-0.002, 0.0);
			Vector vector5 = vector4 * (0.0 - bounds.Top) * 2.0;
			for (int num2 = num - 2; num2 >= 0; num2--)
			{
				Point point6 = diagram[num2 + 1];
				Point point7 = diagram[num2];
				Vector vector6 = point7 - point6;
				if (point7.Y < minYieldStress)
				{
					minYieldStress = point7.Y;
					minYieldStrain = point7.X;
				}
				if (point6.Y < minYieldStress)
				{
					minYieldStress = point6.Y;
					minYieldStrain = point6.X;
				}
				Point intersectionPoint = default(Point);
				if (GeomTools2D.LineIntersection(pointOfTangentOffSet2, vector5, point6, vector6, ref intersectionPoint, 1E-12) == IntersectionInfo.Intersecting)
				{
					minYieldStress = intersectionPoint.Y;
					minYieldStrain = intersectionPoint.X;
					break;
				}
			}
		}

		/// <summary>
		/// Adds one isotropic material for each numbered entry not yet in the model, so calling it
		/// again adds only new numbers.
		/// </summary>
		private void AddMaterialIsoPostFromMapMatAM(AnalysisModelK2 analysisModel, MaterialsWrapper materials, bool zeroThermalExpansion)
		{
			foreach (KeyValuePair<IMaterialMap, int> item in materials.MapMatAM)
			{
				IMaterial material = item.Key.Material;
				if (analysisModel.MaterialsIso.Select((MaterialIso it) => it.ID).Contains(item.Value))
				{
					continue;
				}
				MaterialIso materialIso = new MaterialIso();
				materialIso.Emodulus = material.E;
				materialIso.Gmodulus = material.G;
				materialIso.Nu = material.Poisson;
				if (material is IMatPrestressSteel)
				{
					// Prestressing steel gets G from E and Poisson's ratio, e.g. E 195000 and 0.3
					// give 75000.
					materialIso.Gmodulus = material.E / (2.0 * (1.0 + material.Poisson));
				}
				materialIso.ID = item.Value;
				// Holds one past the number of the last material added in this loop, which need
				// not be the highest number.
				lastMaterialId = item.Value + 1;
				materialIso.Rho = material.UnitMass;
				materialIso.A = (zeroThermalExpansion ? 0.0 : material.ThermalExpansion);
				materialIso.TRef = 0.0;
				analysisModel.MaterialsIso.Add(materialIso);
			}
		}
	}
}
