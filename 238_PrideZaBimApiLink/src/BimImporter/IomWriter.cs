using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Results;
using PrideZa.Plugin;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;

namespace PrideZa.BimImporter
{
	/// <summary>
	/// Writes items of the other program's model into an open model, each once, with every item
	/// it points at first; an item's Id is its project id.
	/// </summary>
	public class IomWriter
	{
		private const double Tolerance = 1e-6;

		private readonly OpenModel model;
		private readonly IProject project;
		private readonly CountryCode countryCode;
		private readonly IPluginLogger logger;
		private readonly Dictionary<(string kind, int id), OpenElementId> written = new Dictionary<(string, int), OpenElementId>();
		private readonly List<(IIdeaMember1D member, Member1D iom)> members = new List<(IIdeaMember1D, Member1D)>();

		public IomWriter(OpenModel model, IProject project, CountryCode countryCode, IPluginLogger logger)
		{
			this.model = model;
			this.project = project;
			this.countryCode = countryCode;
			this.logger = logger;
		}

		public OpenMessages Messages { get; } = new OpenMessages();

		/// <summary>
		/// The items selected: the connection points and the members written for themselves.
		/// </summary>
		public List<BIMItemId> Items { get; } = new List<BIMItemId>();

		public IIdeaMember1D AddMember(Identifier<IIdeaMember1D> identifier)
		{
			IIdeaMember1D member = BimApiLink.BimLinkScope.Current.BimApiImporter.Get(identifier);
			if (member == null)
			{
				logger?.LogInformation($"Member {identifier} is not imported.");
				return null;
			}
			Member1D iom = WriteMember(member);
			AddItem(iom.Id, BIMItemType.Member);
			return member;
		}

		public void AddConnectedMember(IIdeaConnectedMember connected)
		{
			if (connected?.IdeaMember == null)
			{
				return;
			}
			Member1D iom = WriteMember(connected.IdeaMember);
			AddItem(iom.Id, BIMItemType.Member);
		}

		public void AddCombination(IIdeaCombiInput combination)
		{
			if (combination != null)
			{
				WriteCombination(combination);
			}
		}

		/// <summary>
		/// A connection point at the node, of the given members whose elements begin or end there
		/// or run through it.
		/// </summary>
		public void AddConnectionPoint(IIdeaNode node, IEnumerable<IIdeaMember1D> candidates)
		{
			Point3D point = WriteNode(node);
			var connectionPoint = new ConnectionPoint
			{
				Id = point.Id,
				Name = node.Name,
				Node = new ReferenceElement(point),
			};
			foreach (IIdeaMember1D member in candidates)
			{
				var nodes = member.Elements.SelectMany(e => new[] { e.Segment?.StartNode, e.Segment?.EndNode }).Where(n => n != null).ToList();
				int at = nodes.FindIndex(n => Same(n, node));
				if (at < 0)
				{
					continue;
				}
				Member1D iomMember = WriteMember(member);
				connectionPoint.ConnectedMembers.Add(new ConnectedMember
				{
					Id = iomMember.Id,
					MemberId = new ReferenceElement(iomMember),
					IsContinuous = at > 0 && at < nodes.Count - 1,
				});
			}
			Add("ConnectionPoint", connectionPoint);
			AddItem(connectionPoint.Id, BIMItemType.ConnectionPoint);
		}

		/// <summary>
		/// A connection point picked in a CAD program: its node and connected members.
		/// </summary>
		public void AddConnectionPoint(IAlnoRixPoint point)
		{
			if (point == null)
			{
				return;
			}
			int id = project.GetIomId(point);
			var connectionPoint = new ConnectionPoint { Id = id, Name = point.Name };
			if (point.Node != null)
			{
				connectionPoint.Node = new ReferenceElement(WriteNode(point.Node));
			}
			foreach (IIdeaConnectedMember connected in point.ConnectedMembers ?? Enumerable.Empty<IIdeaConnectedMember>())
			{
				if (connected?.IdeaMember == null)
				{
					continue;
				}
				Member1D iomMember = WriteMember(connected.IdeaMember);
				connectionPoint.ConnectedMembers.Add(new ConnectedMember { Id = iomMember.Id, MemberId = new ReferenceElement(iomMember), IsContinuous = connected.IsContinuous });
			}
			Add("ConnectionPoint", connectionPoint);
			AddItem(id, BIMItemType.ConnectionPoint);
		}

		/// <summary>
		/// Writes an item of any kind the open model holds; the others are reported.
		/// </summary>
		public void AddObject(IIdeaObject obj)
		{
			switch (obj)
			{
				case null:
					break;
				case IAlnoRixPoint point:
					AddConnectionPoint(point);
					break;
				case IIdeaConnectedMember connected:
					AddConnectedMember(connected);
					break;
				case IIdeaMember1D member:
					WriteMember(member);
					break;
				case IIdeaNode node:
					WriteNode(node);
					break;
				case IIdeaCombiInput combination:
					WriteCombination(combination);
					break;
				case IIdeaLoadCase loadCase:
					WriteLoadCase(loadCase);
					break;
				default:
					logger?.LogInformation($"{Project.KindOf(obj.GetType())} {obj.Id} has no place in the open model; not written.");
					break;
			}
		}

		/// <summary>
		/// The results of the members written, from the results importers: on each 1D element of a
		/// member the sections that lie on it, at their relative position along the element.
		/// </summary>
		public OpenModelResult WriteResults(ResultsImportersConfiguration resultsImporters, IBimApiImporter importer)
		{
			var result = new OpenModelResult();
			if (members.Count == 0)
			{
				return result;
			}
			var onMembers = new ResultOnMembers();
			foreach (var (obj, _, forces) in resultsImporters.GetResults(members.Select(m => (IIdeaObject)m.member).ToList()))
			{
				var member = (IIdeaMember1D)obj;
				var elements = ElementRanges(member);
				foreach (var (element, start, end) in elements)
				{
					int elementId = project.GetIomId(element);
					var onMember = new ResultOnMember(new SyneLin.OpenModel.Result.Member { Id = elementId, MemberType = MemberType.Element1D }, ResultType.InternalForces);
					var sections = new SortedDictionary<double, ResultOnSection>();
					foreach (var loading in forces)
					{
						var (loadingId, loadingType) = WriteLoading(importer.Get(loading.Key));
						foreach (InternalForcesSection section in loading.Value.Where(s => s.Position >= start - Tolerance && s.Position <= end + Tolerance))
						{
							double position = end - start < Tolerance ? 0 : Math.Min(1, Math.Max(0, (section.Position - start) / (end - start)));
							if (!sections.TryGetValue(position, out ResultOnSection onSection))
							{
								onSection = new ResultOnSection { AbsoluteRelative = AbsoluteRelative.Relative, Position = position };
								sections.Add(position, onSection);
							}
							onSection.Results.Add(new ResultOfInternalForces
							{
								Loading = new ResultOfLoading { Id = loadingId, LoadingType = loadingType },
								N = section.N,
								Qy = section.Vy,
								Qz = section.Vz,
								Mx = section.Mx,
								My = section.My,
								Mz = section.Mz,
							});
						}
					}
					onMember.Results.AddRange(sections.Values);
					onMembers.Members.Add(onMember);
				}
			}
			if (onMembers.Members.Count > 0)
			{
				result.ResultOnMembers.Add(onMembers);
			}
			return result;
		}

		private (int id, LoadingType type) WriteLoading(IIdeaObject loading)
		{
			switch (loading)
			{
				case IIdeaLoadCase loadCase:
					return (WriteLoadCase(loadCase).Id, LoadingType.LoadCase);
				case IIdeaCombiInput combination:
					return (WriteCombination(combination).Id, LoadingType.Combination);
				default:
					throw new InvalidOperationException($"Results are given for {loading?.GetType().Name}, which is no load case nor combination.");
			}
		}

		/// <summary>
		/// Each element of the member with the relative part of the member it covers (by the
		/// lengths of the elements' segments).
		/// </summary>
		private static List<(IIdeaElement1D element, double start, double end)> ElementRanges(IIdeaMember1D member)
		{
			var lengths = member.Elements.Select(e => Length(e.Segment)).ToList();
			double total = lengths.Sum();
			var ranges = new List<(IIdeaElement1D, double, double)>();
			double at = 0;
			for (int i = 0; i < member.Elements.Count; i++)
			{
				double share = total < Tolerance ? 1.0 / member.Elements.Count : lengths[i] / total;
				ranges.Add((member.Elements[i], at, at + share));
				at += share;
			}
			return ranges;
		}

		private static double Length(IIdeaSegment3D segment)
		{
			if (segment?.StartNode?.Vector == null || segment.EndNode?.Vector == null)
			{
				return 0;
			}
			IdeaVector3D a = segment.StartNode.Vector, b = segment.EndNode.Vector;
			return Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y) + (b.Z - a.Z) * (b.Z - a.Z));
		}

		private static bool Same(IIdeaNode a, IIdeaNode b)
		{
			if (ReferenceEquals(a, b) || a.Id == b.Id)
			{
				return true;
			}
			return a.Vector != null && b.Vector != null
				&& Math.Abs(a.Vector.X - b.Vector.X) < Tolerance && Math.Abs(a.Vector.Y - b.Vector.Y) < Tolerance && Math.Abs(a.Vector.Z - b.Vector.Z) < Tolerance;
		}

		private void AddItem(int id, BIMItemType type)
		{
			if (!Items.Any(i => i.Id == id && i.Type == type))
			{
				Items.Add(new BIMItemId { Id = id, Type = type });
			}
		}

		private bool TryGet<T>(string kind, int id, out T item) where T : OpenElementId
		{
			if (written.TryGetValue((kind, id), out OpenElementId found))
			{
				item = (T)found;
				return true;
			}
			item = null;
			return false;
		}

		private T Add<T>(string kind, T item) where T : OpenElementId
		{
			written[(kind, item.Id)] = item;
			model.AddObject(item);
			return item;
		}

		private Point3D WriteNode(IIdeaNode node)
		{
			int id = project.GetIomId(node);
			if (TryGet("Point3D", id, out Point3D point))
			{
				return point;
			}
			IdeaVector3D v = node.Vector ?? new IdeaVector3D(0, 0, 0);
			return Add("Point3D", new Point3D { Id = id, Name = node.Name ?? node.Id, X = v.X, Y = v.Y, Z = v.Z });
		}

		private SyneLin.OpenModel.Material.Material WriteMaterial(IIdeaMaterial material)
		{
			int id = project.GetIomId(material);
			if (TryGet("Material", id, out SyneLin.OpenModel.Material.Material written))
			{
				return written;
			}
			SyneLin.OpenModel.Material.Material iom = material.Material;
			if (iom == null)
			{
				MaterialType type = material is IIdeaMaterialByName byName ? byName.MaterialType : MaterialType.Steel;
				iom = MaterialByName(type);
				iom.Name = material.Name;
				iom.LoadFromLibrary = true;
			}
			iom.Id = id;
			if (string.IsNullOrEmpty(iom.Name))
			{
				iom.Name = material.Name;
			}
			return Add("Material", iom);
		}

		/// <summary>
		/// An empty material of the kind, of the design code of the import (read from the library by name).
		/// </summary>
		private SyneLin.OpenModel.Material.Material MaterialByName(MaterialType type)
		{
			bool american = countryCode == CountryCode.American || countryCode == CountryCode.AISC || countryCode == CountryCode.USA;
			switch (type)
			{
				case MaterialType.Concrete:
					return american ? (SyneLin.OpenModel.Material.Material)new MatConcreteACI() : new MatConcreteEc2();
				case MaterialType.Reinforcement:
					return new MatReinforcement();
				case MaterialType.PrestressSteel:
					return new MatPrestressSteel();
				case MaterialType.BoltGrade:
					return new MaterialBoltGrade();
				case MaterialType.Steel:
					return american ? (SyneLin.OpenModel.Material.Material)new MatSteelAISC() : new MatSteelEc2();
				default:
					throw new NotSupportedException($"Materials of type {type} have no place in the open model.");
			}
		}

		private CrossSection WriteCrossSection(IIdeaCrossSection css)
		{
			int id = project.GetIomId(css);
			if (TryGet("CrossSection", id, out CrossSection written))
			{
				return written;
			}
			var iom = new CrossSectionParameter { Id = id, Name = css.Name };
			if (css.Material != null)
			{
				iom.Material = new ReferenceElement(WriteMaterial(css.Material));
			}
			switch (css)
			{
				case IIdeaCrossSectionByParameters byParameters:
					iom.CrossSectionType = byParameters.Type;
					iom.Parameters.AddRange(byParameters.Parameters ?? Enumerable.Empty<Parameter>());
					break;
				default:
					iom.CrossSectionType = CrossSectionType.UniqueName;
					iom.Parameters.Add(new ParameterString { Name = "UniqueName", Value = css.Name });
					break;
			}
			return Add("CrossSection", iom);
		}

		private LineSegment3D WriteSegment(IIdeaSegment3D segment)
		{
			int id = project.GetIomId(segment);
			if (TryGet("Segment3D", id, out LineSegment3D written))
			{
				return written;
			}
			return Add("Segment3D", new LineSegment3D
			{
				Id = id,
				StartPoint = new ReferenceElement(WriteNode(segment.StartNode)),
				EndPoint = new ReferenceElement(WriteNode(segment.EndNode)),
				LocalCoordinateSystem = segment.LocalCoordinateSystem,
			});
		}

		private Element1D WriteElement(IIdeaElement1D element, IIdeaCrossSection memberCss)
		{
			int id = project.GetIomId(element);
			if (TryGet("Element1D", id, out Element1D written))
			{
				return written;
			}
			IIdeaCrossSection begin = element.StartCrossSection ?? memberCss;
			IIdeaCrossSection end = element.EndCrossSection ?? begin;
			IdeaVector3D e1 = element.EccentricityBegin ?? new IdeaVector3D(0, 0, 0);
			IdeaVector3D e2 = element.EccentricityEnd ?? new IdeaVector3D(0, 0, 0);
			var iom = new Element1D
			{
				Id = id,
				Name = element.Name ?? element.Id,
				Segment = new ReferenceElement(WriteSegment(element.Segment)),
				RotationRx = element.RotationRx,
				EccentricityBeginX = e1.X,
				EccentricityBeginY = e1.Y,
				EccentricityBeginZ = e1.Z,
				EccentricityEndX = e2.X,
				EccentricityEndY = e2.Y,
				EccentricityEndZ = e2.Z,
			};
			if (begin != null)
			{
				iom.CrossSectionBegin = new ReferenceElement(WriteCrossSection(begin));
				iom.CrossSectionEnd = new ReferenceElement(WriteCrossSection(end));
			}
			else
			{
				Messages.Add(OpenMessage.Create(MessageNumber.CSS_NOT_RECOGNIZED, iom, nameof(Element1D.CrossSectionBegin), $"Element {iom.Name} has no cross-section."));
			}
			return Add("Element1D", iom);
		}

		private Member1D WriteMember(IIdeaMember1D member)
		{
			int id = project.GetIomId(member);
			if (TryGet("Member1D", id, out Member1D written))
			{
				return written;
			}
			var iom = new Member1D { Id = id, Name = member.Name ?? member.Id, Member1DType = member.Type };
			IIdeaCrossSection memberCss = member.Taper?.Spans?.FirstOrDefault()?.StartCrossSection ?? member.CrossSection;
			foreach (IIdeaElement1D element in member.Elements ?? new List<IIdeaElement1D>())
			{
				iom.Elements1D.Add(new ReferenceElement(WriteElement(element, memberCss)));
			}
			members.Add((member, iom));
			return Add("Member1D", iom);
		}

		private LoadGroup WriteLoadGroup(IIdeaLoadGroup group)
		{
			int id = project.GetIomId(group);
			if (TryGet("LoadGroup", id, out LoadGroup written))
			{
				return written;
			}
			return Add("LoadGroup", new LoadGroupEC
			{
				Id = id,
				Name = group.Name,
				GroupType = group.GroupType,
				Relation = group.Relation,
				GammaQ = group.GammaQ,
				GammaGInf = group.GammaGInf,
				GammaGSup = group.GammaGSup,
				Dzeta = group.Dzeta,
				Psi0 = group.Psi0,
				Psi1 = group.Psi1,
				Psi2 = group.Psi2,
			});
		}

		private LoadCase WriteLoadCase(IIdeaLoadCase loadCase)
		{
			int id = project.GetIomId(loadCase);
			if (TryGet("LoadCase", id, out LoadCase written))
			{
				return written;
			}
			var iom = new LoadCase { Id = id, Name = loadCase.Name, LoadType = loadCase.LoadType, Type = loadCase.Type, Variable = loadCase.Variable };
			if (loadCase.LoadGroup != null)
			{
				iom.LoadGroup = new ReferenceElement(WriteLoadGroup(loadCase.LoadGroup));
			}
			return Add("LoadCase", iom);
		}

		private CombiInput WriteCombination(IIdeaCombiInput combination)
		{
			int id = project.GetIomId(combination);
			if (TryGet("CombiInput", id, out CombiInput written))
			{
				return written;
			}
			var iom = new CombiInputEC { Id = id, Name = combination.Name, TypeCombiEC = combination.TypeCombiEC, TypeCalculationCombi = combination.TypeCalculationCombi };
			int itemId = 1;
			foreach (IIdeaCombiItem item in combination.CombiItems ?? new List<IIdeaCombiItem>())
			{
				if (item?.LoadCase == null)
				{
					continue;
				}
				iom.Items.Add(new CombiItem { Id = itemId++, LoadCase = new ReferenceElement(WriteLoadCase(item.LoadCase)), Coeff = item.Coeff });
			}
			return Add("CombiInput", iom);
		}
	}
}
