using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using Om = SyneLin.OpenModel;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// Fills a structural model from an open model: the points, line segments and polylines, the 1D
	/// elements and members on them, the load groups and the load cases. Each item keeps the Id it
	/// has in the open model, so that the items a link selected (by Id) are found in the model.
	/// An item that points at an item missing from the open model is left out and reported in the
	/// messages.
	/// </summary>
	public class StructuralModelCreator
	{
		private readonly Dictionary<int, IPoint3D> points = new Dictionary<int, IPoint3D>();
		private readonly Dictionary<int, ISegment3D> segments = new Dictionary<int, ISegment3D>();
		private readonly Dictionary<int, IPolyLine3D> polylines = new Dictionary<int, IPolyLine3D>();
		private readonly Dictionary<int, IElement1D> elements = new Dictionary<int, IElement1D>();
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

			foreach (var e in openModel.Element1D)
			{
				ISegment3D segment = Find(segments, e.Segment, e, nameof(e.Segment));
				if (segment == null)
				{
					continue;
				}

				var element = new Element1D();
				storage.GetContainer<IElement1D>().AddWithId(element, e.Id);
				element.Name = e.Name;
				element.LineSegment = segment;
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

			foreach (var g in openModel.LoadGroup)
			{
				var group = new LoadGroup();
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

			messages.Add(OpenMessage.Create(MessageNumber.ERR_ERROR_BASE, owner, propertyName,
				string.Format("{0} {1} refers to a missing item", owner.GetType().Name, owner.Id)));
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
