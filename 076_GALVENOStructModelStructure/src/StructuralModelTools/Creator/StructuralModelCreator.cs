using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using System.Windows;
using System.Windows.Media;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using Om = SyneLin.OpenModel;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// Fills a structural model from an open model: the points, line segments and polylines, the
	/// steel and concrete materials, the cross-sections, the 1D elements and members on them, the
	/// load groups and the load cases. Each item keeps the Id it has in the open model, so that the
	/// items a link selected (by Id) are found in the model (a material whose Id a material of
	/// another kind already took gets the next free one). An item that points at an item missing
	/// from the open model is left out and reported in the messages; so is a cross-section whose
	/// shape the model cannot make from its parameters.
	/// </summary>
	public class StructuralModelCreator
	{
		private readonly Dictionary<int, IPoint3D> points = new Dictionary<int, IPoint3D>();
		private readonly Dictionary<int, ISegment3D> segments = new Dictionary<int, ISegment3D>();
		private readonly Dictionary<int, IPolyLine3D> polylines = new Dictionary<int, IPolyLine3D>();
		private readonly Dictionary<int, IElement1D> elements = new Dictionary<int, IElement1D>();
		private readonly List<Tuple<string, int, IMaterial>> materials = new List<Tuple<string, int, IMaterial>>();
		private readonly Dictionary<int, ICrossSection> crossSections = new Dictionary<int, ICrossSection>();
		private OpenMessages messages;

		public void Create(IStructuralModel structuralModel, Om.OpenModel openModel, out OpenMessages openMessages)
		{
			messages = new OpenMessages();
			openMessages = messages;
			IContainerStorage storage = structuralModel.ContainerStorage;
			IGeomItemFactory3D geomFactory = structuralModel.GeomItemFactory;

			foreach (var p in openModel.Point3D)
			{
				IPoint3D point = geomFactory.CreatePoint(p.X, p.Y, p.Z, p.Id);
				((IModelItem)point).Name = p.Name;
				points[p.Id] = point;
			}

			foreach (var s in openModel.LineSegment3D)
			{
				IPoint3D start = Find(points, s.StartPoint, s, nameof(s.StartPoint));
				IPoint3D end = Find(points, s.EndPoint, s, nameof(s.EndPoint));
				if (start == null || end == null)
				{
					continue;
				}

				ILineSegment3D line = geomFactory.CreateLineSegment(s.Id);
				line.StartPoint = start;
				line.EndPoint = end;
				segments[s.Id] = line;
			}

			foreach (var pl in openModel.PolyLine3D)
			{
				List<ISegment3D> parts = pl.Segments.Select(r => Find(segments, r, pl, nameof(pl.Segments))).ToList();
				if (parts.Count == 0 || parts.Contains(null))
				{
					continue;
				}

				IPolyLine3D polyline = geomFactory.CreatePolyline(pl.Id);
				foreach (ISegment3D segment in parts)
				{
					polyline.Segments.Add(segment);
				}
				polylines[pl.Id] = polyline;
			}

			// Materials are made by the material factory of the model's design code, with the values
			// the open model gives (or, where it asks so, the code library's material of the name).
			IMaterialFactory materialFactory = ((StructModelFED)structuralModel).MaterialFactory;
			IContainer<IMaterial> materialContainer = storage.GetContainer<IMaterial>();
			foreach (var m in openModel.MatSteel)
			{
				var steel = (IMatSteel)CreateMaterial(m, materialContainer, materialFactory.CreateMatSteel, materialFactory.CreateMatSteel, out bool valuesGiven);
				if (!valuesGiven)
				{
					continue;
				}

				steel.fy = m.fy;
				steel.fu = m.fu;
				if (m is Om.Material.MatSteelEc2 steelEc2 && steel is IMatSteelECEN steelEN)
				{
					steelEN.fy40 = steelEc2.fy40;
					steelEN.fu40 = steelEc2.fu40;
				}
			}

			foreach (var m in openModel.MatConcrete)
			{
				var concrete = (IMatConcrete)CreateMaterial(m, materialContainer, materialFactory.CreateMatConcrete, materialFactory.CreateMatConcrete, out bool valuesGiven);
				if (!valuesGiven)
				{
					continue;
				}

				if (m is Om.Material.MatConcreteEc2 concreteEc2 && concrete is IMatConcreteECEN concreteEN)
				{
					// The values are given, not worked out from fck.
					concreteEN.CalculateDependentValues = false;
					concreteEN.Fck = concreteEc2.Fck;
					concreteEN.Fcm = concreteEc2.Fcm;
					concreteEN.Fctm = concreteEc2.Fctm;
					concreteEN.Fctk_0_05 = concreteEc2.Fctk_0_05;
					concreteEN.Fctk_0_95 = concreteEc2.Fctk_0_95;
					concreteEN.Ecm = concreteEc2.Ecm;
					concreteEN.Epsc2 = concreteEc2.Epsc2;
					concreteEN.Epscu2 = concreteEc2.Epscu2;
					concreteEN.StoneDiameter = concreteEc2.StoneDiameter;
				}
			}

			IContainer<ICrossSection> cssContainer = storage.GetContainer<ICrossSection>();
			foreach (var c in openModel.CrossSection)
			{
				var css = new CrossSectionGeneral();
				if (c is Om.CrossSection.CrossSectionComponent byComponents)
				{
					foreach (var component in byComponents.Components)
					{
						IMaterial material = FindMaterial(component.Material, c, nameof(component.Material));
						if (material != null)
						{
							css.Items.Add(new CssComponent(Convert(component.Geometry), material) { Phase = component.Phase });
						}
					}

					if (css.Items.Count != byComponents.Components.Count || css.Items.Count == 0)
					{
						continue;
					}
				}
				else if (c is Om.CrossSection.CrossSectionParameter byParameters)
				{
					IMaterial material = FindMaterial(byParameters.Material, c, nameof(byParameters.Material));
					IRegion2D shape = CreateShape(byParameters);
					if (shape == null)
					{
						messages.Add(OpenMessage.Create(MessageNumber.CSS_NOT_RECOGNIZED, c, nameof(byParameters.Parameters),
							string.Format("{0} {1}: no shape is made from the parameters of {2}", c.GetType().Name, c.Id, byParameters.CrossSectionType)));
					}
					if (material == null || shape == null)
					{
						continue;
					}

					css.CrossSectionType = Convert(byParameters.CrossSectionType, CrossSectionType.General);
					if (byParameters.CrossSectionRotation != 0)
					{
						// A turned shape is no longer the shape of its kind, only its outline.
						double cos = Math.Cos(byParameters.CrossSectionRotation), sin = Math.Sin(byParameters.CrossSectionRotation);
						var rotation = new Matrix(cos, sin, -sin, cos, 0, 0);
						shape = Region2DTransform.Transform(shape, ref rotation);
						css.CrossSectionType = CrossSectionType.General;
					}
					css.Items.Add(new CssComponent(shape, material));
				}
				else
				{
					messages.Add(OpenMessage.Create(MessageNumber.ERR_ERROR_BASE, c, nameof(openModel.CrossSection),
						string.Format("{0} {1}: this kind of cross-section is not imported", c.GetType().Name, c.Id)));
					continue;
				}

				cssContainer.AddWithId(css, c.Id);
				css.Name = c.Name;
				crossSections[c.Id] = css;
			}

			foreach (var e in openModel.Element1D)
			{
				ISegment3D segment = Find(segments, e.Segment, e, nameof(e.Segment));
				// An element may come without a cross-section, but one it names must be in the model;
				// an element without an end section is prismatic.
				ICrossSection cssBegin = e.CrossSectionBegin == null ? null : Find(crossSections, e.CrossSectionBegin, e, nameof(e.CrossSectionBegin));
				ICrossSection cssEnd = e.CrossSectionEnd == null ? cssBegin : Find(crossSections, e.CrossSectionEnd, e, nameof(e.CrossSectionEnd));
				if (segment == null || (cssBegin == null && e.CrossSectionBegin != null) || (cssEnd == null && e.CrossSectionEnd != null))
				{
					continue;
				}

				var element = new Element1D();
				storage.GetContainer<IElement1D>().AddWithId(element, e.Id);
				element.Name = e.Name;
				element.LineSegment = segment;
				element.CrossSectionBegin = cssBegin;
				element.CrossSectionEnd = cssEnd;
				element.RotationRx = e.RotationRx;
				element.EccentricityBeginX = e.EccentricityBeginX;
				element.EccentricityBeginY = e.EccentricityBeginY;
				element.EccentricityBeginZ = e.EccentricityBeginZ;
				element.EccentricityEndX = e.EccentricityEndX;
				element.EccentricityEndY = e.EccentricityEndY;
				element.EccentricityEndZ = e.EccentricityEndZ;
				elements[e.Id] = element;
			}

			foreach (var m in openModel.Member1D)
			{
				List<IElement1D> memberElements = m.Elements1D.Select(r => Find(elements, r, m, nameof(m.Elements1D))).ToList();
				if (memberElements.Count == 0 || memberElements.Contains(null))
				{
					continue;
				}

				var member = new Member1D();
				storage.GetContainer<IMember1D>().AddWithId(member, m.Id);
				member.Name = m.Name;
				member.Member1DType = Convert(m.Member1DType, Member1DType.Beam);
				// The member's geometry runs through the segments of its elements, in their order.
				member.Geometry = geomFactory.CreatePolyline();
				foreach (IElement1D element in memberElements)
				{
					member.Geometry.Segments.Add(element.LineSegment);
					member.Elements1D.Add(element);
				}
			}

			var groups = new Dictionary<int, ILoadGroup>();
			foreach (var g in openModel.LoadGroup)
			{
				// A group of the European codes keeps its combination factors psi.
				var group = g is Om.Loading.LoadGroupEC ? new LoadGroupEC() : new LoadGroup();
				groups[g.Id] = group;
				storage.GetContainer<ILoadGroup>().AddWithId(group, g.Id);
				group.Name = g.Name;
				group.GroupType = Convert(g.GroupType, GALVENO.StructModel.Loading.LoadGroupType.Unknown);
				group.Relation = Convert(g.Relation, GALVENO.StructModel.Loading.Relation.Standard);
				group.GammaQ = g.GammaQ;
				group.GammaGSup = g.GammaGSup;
				group.GammaGInf = g.GammaGInf;
				if (g is Om.Loading.LoadGroupEC groupEC)
				{
					group.Dzeta = groupEC.Dzeta;
					var ec = (LoadGroupEC)group;
					ec.Psi0 = groupEC.Psi0;
					ec.Psi1 = groupEC.Psi1;
					ec.Psi2 = groupEC.Psi2;
				}
			}

			foreach (var lc in openModel.LoadCase)
			{
				var loadCase = new LoadCase();
				storage.GetContainer<ILoadCase>().AddWithId(loadCase, lc.Id);
				loadCase.Name = lc.Name;
				loadCase.Description = lc.Description;
				loadCase.LoadType = Convert(lc.LoadType, GALVENO.StructModel.Loading.LoadCaseType.LoadCaseType_Static);
				loadCase.Type = Convert(lc.Type, GALVENO.StructModel.Loading.LoadCaseSubType.Standard);
				if (lc.LoadGroup != null)
				{
					loadCase.LoadGroup = Find(groups, lc.LoadGroup, lc, nameof(lc.LoadGroup));
				}
			}
		}

		/// <summary>
		/// The item a reference of the open model points at; null (and a message) when the open
		/// model has no such item.
		/// </summary>
		private T Find<T>(Dictionary<int, T> items, ReferenceElement reference, OpenElementId owner, string propertyName) where T : class
		{
			if (reference != null && items.TryGetValue(reference.Id, out T item))
			{
				return item;
			}

			Missing(owner, propertyName);
			return null;
		}

		/// <summary>
		/// The material a reference of the open model points at: the one of its kind (TypeName) and
		/// Id, or the only material of that Id; null (and a message) when there is none.
		/// </summary>
		private IMaterial FindMaterial(ReferenceElement reference, OpenElementId owner, string propertyName)
		{
			if (reference != null)
			{
				var ofId = materials.Where(m => m.Item2 == reference.Id).ToList();
				var found = ofId.FirstOrDefault(m => m.Item1 == reference.TypeName) ?? (ofId.Count == 1 ? ofId[0] : null);
				if (found != null)
				{
					return found.Item3;
				}
			}

			Missing(owner, propertyName);
			return null;
		}

		private void Missing(OpenElementId owner, string propertyName)
		{
			messages.Add(OpenMessage.Create(MessageNumber.ERR_ERROR_BASE, owner, propertyName,
				string.Format("{0} {1} refers to a missing item", owner.GetType().Name, owner.Id)));
		}

		/// <summary>
		/// A material of the open model made by the model's material factory, under the open
		/// model's Id where it is free (else the next free one). One to be taken from the code
		/// library by its name comes from there as it is (valuesGiven false); else it is the
		/// factory's material of the code with the values every material has set from the open
		/// model, and the caller sets those of its kind. A name the library lacks is reported.
		/// </summary>
		private IMaterial CreateMaterial(Om.Material.Material m, IContainer<IMaterial> container,
			Func<string, int, IMaterial> fromLibrary, Func<int, int, IMaterial> fromCode, out bool valuesGiven)
		{
			var stored = container.GetElements();
			int id = stored.ContainsKey(m.Id) ? stored.Keys.Max() + 1 : m.Id;
			IMaterial material = null;
			if (m.LoadFromLibrary)
			{
				material = fromLibrary(m.Name, id);
				if (material == null)
				{
					messages.Add(OpenMessage.Create(MessageNumber.ERR_ERROR_BASE, m, nameof(m.Name),
						string.Format("{0} {1}: the material library has no {2}; the values given are taken", m.GetType().Name, m.Id, m.Name)));
				}
			}

			valuesGiven = material == null;
			if (valuesGiven)
			{
				material = fromCode(0, id);
				material.Name = m.Name;
				material.E = m.E;
				material.G = m.G;
				material.Poisson = m.Poisson;
				material.UnitMass = m.UnitMass;
				material.SpecificHeat = m.SpecificHeat;
				material.ThermalExpansion = m.ThermalExpansion;
				material.ThermalConductivity = m.ThermalConductivity;
			}

			materials.Add(Tuple.Create(m.GetType().Name, m.Id, material));
			return material;
		}

		/// <summary>
		/// The region of a component as the model holds it: its outline and openings, each a start
		/// point and straight or circular segments.
		/// </summary>
		private static IRegion2D Convert(Om.Geometry2D.Region2D region)
		{
			return new Region2D(Convert(region.Outline), region.Openings.Select(Convert));
		}

		private static IPolyLine2D Convert(Om.Geometry2D.PolyLine2D polyline)
		{
			var result = new PolyLine2D(polyline.Segments.Count) { StartPoint = new Point(polyline.StartPoint.X, polyline.StartPoint.Y) };
			foreach (var segment in polyline.Segments)
			{
				var end = new Point(segment.EndPoint.X, segment.EndPoint.Y);
				result.Segments.Add(segment is Om.Geometry2D.ArcSegment2D arc ? (ISegment2D)new CircularArcSegment2D(end, new Point(arc.Point.X, arc.Point.Y)) : new LineSegment2D(end));
			}

			return result;
		}

		/// <summary>
		/// The shape of a cross-section given by parameters, made by the model's shape of its kind
		/// from the dimensions named as the open model's CrossSectionFactory names them; null when
		/// the model has no shape of that kind, a dimension is missing, or a dimension the model's
		/// shape does not have (a flange slope, an edge radius ...) is not zero.
		/// </summary>
		private static IRegion2D CreateShape(Om.CrossSection.CrossSectionParameter css)
		{
			var values = css.Parameters.OfType<ParameterDouble>().ToDictionary(p => p.Name, p => p.Value);
			Func<string[], bool> has = names => names.All(values.ContainsKey);
			Func<string[], bool> zero = names => names.All(n => !values.TryGetValue(n, out double v) || v == 0);
			// An I of plates: total height, flange widths and thicknesses (top, bottom), web thickness.
			Func<double, double, double, double, double, double, IRegion2D> plateI = (h, bTop, bBottom, tTop, tBottom, tw) =>
			{
				var shape = new ShapeIBase { H = h, Bh = bTop, Bs = bBottom, Th = tTop, Ts = tBottom, Tw = tw, Tfh = 0, Bfh = 0 };
				shape.EndEdit();
				return shape;
			};
			switch (css.CrossSectionType)
			{
				case Om.CrossSection.CrossSectionType.RolledI:
					if (has(new[] { "B", "H", "Tw", "Tf", "R" }) && zero(new[] { "Slope" }))
					{
						return new CssSteelShapeIrec(values["H"], values["B"], values["Tw"], values["Tf"], values["R"]) { R1 = values.TryGetValue("R1", out double r1) ? r1 : 0 };
					}
					break;
				case Om.CrossSection.CrossSectionType.ShapeI:
					if (has(new[] { "H", "Bh", "Bs", "Th", "Ts", "Tw" }))
					{
						return plateI(values["H"], values["Bh"], values["Bs"], values["Th"], values["Ts"], values["Tw"]);
					}
					break;
				case Om.CrossSection.CrossSectionType.IWeldedAsymmetric:
					if (has(new[] { "Bh", "Bs", "Hw", "Tw", "Th", "Ts" }))
					{
						return plateI(values["Hw"] + values["Th"] + values["Ts"], values["Bh"], values["Bs"], values["Th"], values["Ts"], values["Tw"]);
					}
					break;
				case Om.CrossSection.CrossSectionType.IProfileWelded:
					if (has(new[] { "B", "Hw", "Tw", "Tf" }))
					{
						return plateI(values["Hw"] + 2 * values["Tf"], values["B"], values["B"], values["Tf"], values["Tf"], values["Tw"]);
					}
					break;
				case Om.CrossSection.CrossSectionType.WeldedT:
					if (has(new[] { "B", "Hw", "Tw", "Tf" }))
					{
						return new CssSteelShapeTrec(values["Hw"] + values["Tf"], values["B"], values["Tw"], values["Tf"], 0) { MirrorY = !zero(new[] { "Mirrored" }) };
					}
					break;
				case Om.CrossSection.CrossSectionType.Rectangle:
					if (has(new[] { "Width", "Height" }))
					{
						return new Rectangle2D(values["Width"], values["Height"]);
					}
					break;
				case Om.CrossSection.CrossSectionType.Circle:
					if (has(new[] { "D" }))
					{
						return new ShapeO(values["D"]);
					}
					break;
				case Om.CrossSection.CrossSectionType.RolledCHS:
					if (has(new[] { "R", "T" }))
					{
						return new CssSteelCircularHollow(values["R"], values["T"]);
					}
					break;
				case Om.CrossSection.CrossSectionType.RolledRHS:
					// The model's hollow section has one wall thickness: outer radius R, inner R1.
					if (has(new[] { "H", "B", "Tw", "Tf", "R", "R1" }) && values["Tw"] == values["Tf"])
					{
						return new CssSteelRectangularHollow(values["B"], values["H"], values["Tw"], values["R1"], values["R"]);
					}
					break;
				case Om.CrossSection.CrossSectionType.RolledChannel:
					if (has(new[] { "H", "B", "Tw", "Tf", "R" }) && zero(new[] { "R1", "Slope" }))
					{
						return new CssSteelChannel(values["H"], values["B"], values["Tw"], values["Tf"], values["R"]) { MirrorZ = !zero(new[] { "Mirrored" }) };
					}
					break;
				case Om.CrossSection.CrossSectionType.RolledAngle:
					if (has(new[] { "B", "H", "T" }) && zero(new[] { "R", "R1", "Slope" }))
					{
						return new CssSteelAngle(values["B"], values["H"], values["T"]) { MirrorY = !zero(new[] { "MirrorY" }), MirrorZ = !zero(new[] { "MirrorZ" }) };
					}
					break;
			}

			return null;
		}

		/// <summary>
		/// The model's value of the same name as the open model's value; the default when the
		/// model has none of that name.
		/// </summary>
		private static TTarget Convert<TTarget>(Enum source, TTarget defaultValue) where TTarget : struct
		{
			return Enum.TryParse(source.ToString(), true, out TTarget value) ? value : defaultValue;
		}
	}
}
