using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using RobotOM;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RobotToIdeaOpenModelBase
{
	/// <summary>
	/// The converter's state and the steps the links call: the model's start, the selected members
	/// or connections (through AddOneBeam/AddbeamToConnection), nodes, cross-sections and
	/// materials, load cases and the members' internal forces.
	/// </summary>
	public partial class RobotToIOM
	{
		private const string ConversionTableFileName = "Robot_ConversionTable.xml";

		/// <summary>Tolerance of coordinates taken as one point (metres).</summary>
		private const double NodeTolerance = 1e-6;

		private Dictionary<int, CrossSection> dictCrossSectionParameter = new Dictionary<int, CrossSection>();

		private Dictionary<int, string> dictNotRecognizedCSS = new Dictionary<int, string>();

		private Dictionary<int, MemberHelp> myDictMemberHelp = new Dictionary<int, MemberHelp>();

		public RobotToIOM()
		{
			myConversionTable = new ConversionTable();
		}

		public RobotHost Robot { get; } = new RobotHost();

		public RobotProject RobotProject { get; set; }

		/// <summary>
		/// True: each calculated element of a bar becomes its own segment (inner nodes kept); false:
		/// a bar is one segment between its end nodes.
		/// </summary>
		public bool CreateInternalNodes { get; set; } = true;

		/// <summary>
		/// Cross-sections the converter could not recognise: their name as read and the id of the
		/// nonconformity recorded.
		/// </summary>
		public List<KeyValuePair<Guid, string>> CssNonconformities { get; } = new List<KeyValuePair<Guid, string>>();

		/// <summary>
		/// Starts a model: the settings of the export, the project's origin; the items of an earlier
		/// model are forgotten (the conversion table stays, so ids stay).
		/// </summary>
		public void CreateIDEAOpenModel(IIOMSettings settings, RobotProject robotProject, ref OpenModel openStructModel, ref OpenMessages openMessages)
		{
			structuralSettings = settings;
			RobotProject = robotProject;
			if (openStructModel == null)
			{
				openStructModel = new OpenModel();
			}
			if (openMessages == null)
			{
				openMessages = new OpenMessages();
			}
			openStructModel.OriginSettings = new OriginSettings
			{
				ProjectName = Path.GetFileNameWithoutExtension(robotProject.FileName),
				CountryCode = settings.CountryCode,
				DateOfCreate = DateTime.Now,
			};
			dictCrossSectionParameter = new Dictionary<int, CrossSection>();
			dictNotRecognizedCSS = new Dictionary<int, string>();
			myDictMemberHelp = new Dictionary<int, MemberHelp>();
		}

		/// <summary>
		/// Adds the selected bars as members (each with its nodes and cross-sections) and names them
		/// in the model's items.
		/// </summary>
		public void AddSMemberToOpenModel(RobotProject robotProject, OpenModel openStructModel, OpenMessages openMessages, IList<int> selBeams, ref List<BIMItemId> items)
		{
			if (items == null)
			{
				items = new List<BIMItemId>();
			}
			foreach (int beam in selBeams)
			{
				Member1D member = AddOneBeam(openStructModel, openMessages, beam);
				if (member != null && !items.Any(i => i.Type == BIMItemType.Member && i.Id == member.Id))
				{
					items.Add(new BIMItemId { Type = BIMItemType.Member, Id = member.Id });
				}
			}
		}

		/// <summary>
		/// Adds a connection point at each selected node, with the bars that start or end there;
		/// when bars are selected too, only those of them. The selected bars that meet no selected
		/// node are added as members. A connection point's id is the node's id in the host.
		/// </summary>
		public void AddConnectionToOpenModel(RobotProject robotProject, OpenModel openStructModel, OpenMessages openMessages, IList<int> selNodes, IList<int> selBeams, List<BIMItemId> items)
		{
			IRobotCollection bars = robotProject.Structure.Bars.GetAll();
			var connectedBeams = new HashSet<int>();
			foreach (int nodeNumber in selNodes)
			{
				var node = robotProject.Structure.Nodes.Get(nodeNumber) as IRobotNode;
				if (node == null)
				{
					continue;
				}
				Point3D point = AddNodeToOpenModel(nodeNumber, robotProject, openStructModel);
				ConnectionPoint connection = openStructModel.ConnectionPoint.FirstOrDefault(c => c.Id == node.UniqueId);
				if (connection == null)
				{
					connection = new ConnectionPoint
					{
						Id = node.UniqueId,
						Name = "C" + nodeNumber,
						Node = new ReferenceElement(point),
					};
					openStructModel.ConnectionPoint.Add(connection);
				}
				for (int i = 1; i <= bars.Count; i++)
				{
					var bar = (IRobotBar)bars.Get(i);
					if (bar.StartNode != nodeNumber && bar.EndNode != nodeNumber)
					{
						continue;
					}
					if (selBeams.Count > 0 && !selBeams.Contains(bar.Number))
					{
						continue;
					}
					Member1D member = AddOneBeam(openStructModel, openMessages, bar.Number);
					AddbeamToConnection(openStructModel, openMessages, member != null ? connection : null, member);
					connectedBeams.Add(bar.Number);
				}
				if (items != null && !items.Any(c => c.Type == BIMItemType.Connection && c.Id == connection.Id))
				{
					items.Add(new BIMItemId { Type = BIMItemType.Connection, Id = connection.Id });
				}
			}
			foreach (int beam in selBeams.Where(b => !connectedBeams.Contains(b)))
			{
				AddOneBeam(openStructModel, openMessages, beam);
			}
		}

		/// <summary>
		/// Adds the host's simple load cases, each in the load group of its nature (one permanent
		/// group, one variable group for the others); a load case's id is its number in the host.
		/// </summary>
		public void AddLoadCasesToOpenModel(RobotProject robotProject, OpenModel openStructModel)
		{
			IRobotCollection cases = robotProject.Structure.Cases.GetAll();
			for (int i = 1; i <= cases.Count; i++)
			{
				var robotCase = (IRobotCase)cases.Get(i);
				if (robotCase.Type != IRobotCaseType.I_CT_SIMPLE || openStructModel.LoadCase.Any(c => c.Id == robotCase.Number))
				{
					continue;
				}
				bool permanent = robotCase.Nature == IRobotCaseNature.I_CN_PERMANENT;
				LoadGroupType groupType = permanent ? LoadGroupType.Permanent : LoadGroupType.Variable;
				LoadGroup group = openStructModel.LoadGroup.FirstOrDefault(g => g.GroupType == groupType);
				if (group == null)
				{
					group = new LoadGroupEC
					{
						Id = openStructModel.LoadGroup.Count + 1,
						Name = permanent ? "Permanent" : "Variable",
						GroupType = groupType,
						Relation = Relation.Standard,
					};
					openStructModel.LoadGroup.Add(group);
				}
				openStructModel.LoadCase.Add(new LoadCase
				{
					Id = robotCase.Number,
					Name = robotCase.Name,
					LoadType = permanent ? LoadCaseType.Permanent : LoadCaseType.Variable,
					Type = permanent ? LoadCaseSubType.PermanentSelfweight : LoadCaseSubType.VariableStatic,
					LoadGroup = new ReferenceElement(group),
				});
			}
		}

		/// <summary>
		/// Internal forces of the model's elements at their ends (relative positions 0 and 1, on the
		/// element's part of its bar) for each load case of the model, as the host gives them in the
		/// bar's local axes.
		/// </summary>
		public void CreateIDEAOpenModelResults(RobotProject robotProject, OpenModel openStructModel, ref OpenModelResult openStructModelR)
		{
			if (openStructModelR == null)
			{
				openStructModelR = new OpenModelResult();
			}
			var onMembers = new ResultOnMembers();
			foreach (Member1D member in openStructModel.Member1D)
			{
				MemberHelp help = myDictMemberHelp.Values.FirstOrDefault(m => m.IDEA_Id == member.Id);
				if (help == null)
				{
					continue;
				}
				var bar = (IRobotBar)robotProject.Structure.Bars.Get(help.Number);
				var barStart = (IRobotNode)robotProject.Structure.Nodes.Get(bar.StartNode);
				foreach (ReferenceElement reference in member.Elements1D)
				{
					Element1D element = openStructModel.Element1D.First(e => e.Id == reference.Id);
					LineSegment3D segment = openStructModel.LineSegment3D.First(s => s.Id == element.Segment.Id);
					Point3D a = openStructModel.Point3D.First(p => p.Id == segment.StartPoint.Id);
					Point3D b = openStructModel.Point3D.First(p => p.Id == segment.EndPoint.Id);
					double from = Distance(barStart, a) / help.Length;
					double to = Distance(barStart, b) / help.Length;
					var onMember = new ResultOnMember(new SyneLin.OpenModel.Result.Member { Id = element.Id, MemberType = MemberType.Element1D }, ResultType.InternalForces);
					foreach (double position in new[] { 0.0, 1.0 })
					{
						var section = new ResultOnSection { AbsoluteRelative = AbsoluteRelative.Relative, Position = position };
						foreach (LoadCase loadCase in openStructModel.LoadCase)
						{
							RobotBarForceData f = robotProject.Structure.Results.Bars.Forces.Value(bar.Number, loadCase.Id, from + (to - from) * position);
							section.Results.Add(new ResultOfInternalForces
							{
								Loading = new ResultOfLoading { Id = loadCase.Id, LoadingType = LoadingType.LoadCase },
								N = f.FX,
								Qy = f.FY,
								Qz = f.FZ,
								Mx = f.MX,
								My = f.MY,
								Mz = f.MZ,
							});
						}
						onMember.Results.Add(section);
					}
					onMembers.Members.Add(onMember);
				}
			}
			openStructModelR.ResultOnMembers.Add(onMembers);
		}

		private static double Distance(IRobotNode node, Point3D p)
		{
			double dx = p.X - node.X, dy = p.Y - node.Y, dz = p.Z - node.Z;
			return Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		/// <summary>
		/// The conversion table written in the folder by an earlier export; an empty one when there
		/// is none.
		/// </summary>
		public static ConversionTable GetConversiontTables(string folder)
		{
			string path = Path.Combine(folder, ConversionTableFileName);
			if (!File.Exists(path))
			{
				return new ConversionTable();
			}
			var serializer = new XmlSerializer(typeof(ConversionTable));
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				return serializer.Deserialize(stream) as ConversionTable ?? new ConversionTable();
			}
		}

		/// <summary>
		/// Writes the conversion table into the folder, replacing the earlier one.
		/// </summary>
		public static void SaveConversiontTables(string folder, ConversionTable conversionTable)
		{
			var serializer = new XmlSerializer(typeof(ConversionTable));
			using (var writer = new XmlTextWriter(new FileStream(Path.Combine(folder, ConversionTableFileName), FileMode.Create), Encoding.Unicode))
			{
				writer.Formatting = Formatting.Indented;
				serializer.Serialize(writer, conversionTable);
			}
		}

		/// <summary>
		/// The node as a point of the model (once; its id is the node's number).
		/// </summary>
		private Point3D AddNodeToOpenModel(int nodeNumber, RobotProject robotProject, OpenModel openStructModel)
		{
			Point3D point = openStructModel.Point3D.FirstOrDefault(p => p.Id == nodeNumber);
			if (point != null)
			{
				return point;
			}
			var node = (IRobotNode)robotProject.Structure.Nodes.Get(nodeNumber);
			point = new Point3D { Id = nodeNumber, Name = "N" + nodeNumber, X = node.X, Y = node.Y, Z = node.Z };
			openStructModel.Point3D.Add(point);
			return point;
		}

		/// <summary>
		/// The number of the first node of the structure at these coordinates; -1 when none lies there.
		/// </summary>
		private int GetNodeNumberFromPoints(double x, double y, double z)
		{
			IRobotCollection nodes = RobotProject.Structure.Nodes.GetAll();
			for (int i = 1; i <= nodes.Count; i++)
			{
				var node = (IRobotNode)nodes.Get(i);
				if (Math.Abs(node.X - x) < NodeTolerance && Math.Abs(node.Y - y) < NodeTolerance && Math.Abs(node.Z - z) < NodeTolerance)
				{
					return node.Number;
				}
			}
			return -1;
		}

		/// <summary>
		/// The material of this name (a material label of the host) in the model, added once; null
		/// when the host has no such label. Steel and concrete are converted (Eurocode materials).
		/// </summary>
		private SyneLin.OpenModel.Material.Material GetMaterial(OpenModel openStructModel, OpenMessages openMessages, string matName)
		{
			IRobotLabel label = RobotProject.Structure.Labels.Get(IRobotLabelType.I_LT_BAR_MATERIAL, matName);
			if (label == null)
			{
				return null;
			}
			int id = myConversionTable.TableMaterials.MapId(label.UniqueId);
			SyneLin.OpenModel.Material.Material existing = (SyneLin.OpenModel.Material.Material)openStructModel.MatSteel.FirstOrDefault(m => m.Id == id) ?? openStructModel.MatConcrete.FirstOrDefault(m => m.Id == id);
			if (existing != null)
			{
				return existing;
			}
			var data = label.Data as IRobotMaterialData;
			if (data == null)
			{
				return null;
			}
			double g = data.Kirchoff > 0 ? data.Kirchoff : data.E / (2 * (1 + data.NU));
			switch (data.Type)
			{
				case IRobotMaterialType.I_MT_STEEL:
					var steel = new MatSteelEc2
					{
						Id = id, Name = label.Name, E = data.E, G = g, Poisson = data.NU, UnitMass = data.RO / 9.81, ThermalExpansion = data.LX,
						fy = data.RE, fu = data.RT, fy40 = data.RE, fu40 = data.RT,
					};
					openStructModel.MatSteel.Add(steel);
					return steel;
				case IRobotMaterialType.I_MT_CONCRETE:
					var concrete = new MatConcreteEc2
					{
						Id = id, Name = label.Name, E = data.E, G = g, Poisson = data.NU, UnitMass = data.RO / 9.81, ThermalExpansion = data.LX,
						Fck = data.RE,
					};
					openStructModel.MatConcrete.Add(concrete);
					return concrete;
				default:
					return null;
			}
		}

		/// <summary>
		/// Reads the section label as a cross-section by parameters (id from the conversion table,
		/// its material); true when its shape was recognised. The parameter is given even when it is
		/// not (the caller marks it). The host gives no component or second (end) section here.
		/// </summary>
		private bool CrossSectionParametersAdd(OpenModel openStructModel, OpenMessages openMessages, RobotProject robotProject, IRobotLabel label, string matName,
			out CrossSectionParameter parameter, out CrossSectionParameter parameterEuro, out CrossSectionComponent component, out CrossSectionComponent componentEuro)
		{
			parameterEuro = null;
			component = null;
			componentEuro = null;
			parameter = new CrossSectionParameter
			{
				Id = myConversionTable.TableCrossSection.MapId(label.UniqueId),
				Name = label.Name,
			};
			var data = label.Data as IRobotBarSectionData;
			if (data == null)
			{
				return false;
			}
			double d = data.GetValue(IRobotBarSectionDataValue.I_BSDV_D);
			double bf = data.GetValue(IRobotBarSectionDataValue.I_BSDV_BF);
			double tw = data.GetValue(IRobotBarSectionDataValue.I_BSDV_TW);
			double tf = data.GetValue(IRobotBarSectionDataValue.I_BSDV_TF);
			double ra = data.GetValue(IRobotBarSectionDataValue.I_BSDV_RA);
			switch (data.ShapeType)
			{
				case IRobotBarSectionShapeType.I_BSST_IPE:
				case IRobotBarSectionShapeType.I_BSST_HEA:
				case IRobotBarSectionShapeType.I_BSST_HEB:
				case IRobotBarSectionShapeType.I_BSST_HEM:
					CrossSectionFactory.FillRolledI(parameter, bf, d, tw, tf, ra, 0, 0);
					parameter.Parameters.Add(new ParameterString { Name = "UniqueName", Value = label.Name });
					break;
				case IRobotBarSectionShapeType.I_BSST_USER_I_BISYM:
					CrossSectionFactory.FillWeldedI(parameter, bf, d - 2 * tf, tw, tf);
					break;
				case IRobotBarSectionShapeType.I_BSST_USER_RECT:
					CrossSectionFactory.FillRectangle(parameter, bf, d);
					break;
				case IRobotBarSectionShapeType.I_BSST_USER_CIRC_FILLED:
					CrossSectionFactory.FillCircle(parameter, d);
					break;
				default:
					return false;
			}
			SyneLin.OpenModel.Material.Material material = GetMaterial(openStructModel, openMessages, matName);
			if (material != null)
			{
				parameter.Material = new ReferenceElement(material);
			}
			return true;
		}

		/// <summary>
		/// Records a cross-section the converter could not recognise (the nonconformity's id, the
		/// section's name).
		/// </summary>
		private void AddCssNonconformity(Guid id, string cssName)
		{
			CssNonconformities.Add(new KeyValuePair<Guid, string>(id, cssName));
		}
	}
}
