// Stands in for the outside FEM host "RFEM" 5 and its COM server: the application with its open
// models, each a model in memory (nodes, lines, members on the lines, cross-sections and materials
// with the values of the host's databases, load cases, load combinations, the selection, the
// calculated member forces of load cases). Started,
// the application is the running object of the host's application class, where the link looks for
// it; disposed, it is gone. Numbers of items are the host's numbers (from 1).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RFEMSupport;
using H = Zennefen.RFEM5;
using R3 = Zennefen.RFEM3;

namespace Rfem5StandIn
{
	/// <summary>A model of the host, in memory.</summary>
	public class Rfem5Model
	{
		public string Name { get; set; } = "Model.rf5";
		public H.OrientationType GlobalZAxis { get; set; } = H.OrientationType.Downward;
		public List<H.Node> Nodes { get; } = new List<H.Node>();
		public List<H.Line> Lines { get; } = new List<H.Line>();
		public List<H.Member> Members { get; } = new List<H.Member>();
		public List<H.CrossSection> CrossSections { get; } = new List<H.CrossSection>();
		public Dictionary<int, Dictionary<R3.DB_CRSC_PROPERTY_ID, double>> SectionDatabase { get; } = new Dictionary<int, Dictionary<R3.DB_CRSC_PROPERTY_ID, double>>();
		public List<H.Material> Materials { get; } = new List<H.Material>();
		public Dictionary<int, Dictionary<R3.DB_MAT_PROPERTY, double>> MaterialDatabase { get; } = new Dictionary<int, Dictionary<R3.DB_MAT_PROPERTY, double>>();
		public List<H.LoadCase> LoadCases { get; } = new List<H.LoadCase>();
		public List<H.LoadCombination> LoadCombinations { get; } = new List<H.LoadCombination>();
		public HashSet<int> SelectedMembers { get; } = new HashSet<int>();
		public HashSet<int> SelectedNodes { get; } = new HashSet<int>();

		/// <summary>The calculated member forces, by loading (type, number) and member number; a loading not here has no results.</summary>
		public Dictionary<(H.LoadingType, int), Dictionary<int, H.MemberForces[]>> MemberForces { get; } = new Dictionary<(H.LoadingType, int), Dictionary<int, H.MemberForces[]>>();

		public void AddNode(int no, double x, double y, double z)
		{
			Nodes.Add(new H.Node { No = no, X = x, Y = y, Z = z, IsValid = true });
		}

		/// <summary>A steel of the material database (strengths in Pa, the second pair for the thicker range).</summary>
		public void AddSteel(int no, string name, double e, double g, double fy, double fu, double fy2, double fu2)
		{
			Materials.Add(new H.Material { No = no, Description = name, TextID = "NameID|" + name + "@TypeID|STEEL", ElasticityModulus = e, ShearModulus = g, PoissonRatio = e / (2 * g) - 1, SpecificWeight = 78.5e3, IsValid = true });
			MaterialDatabase[no] = new Dictionary<R3.DB_MAT_PROPERTY, double>
			{
				[R3.DB_MAT_PROPERTY.MAT_PROP_fyk] = fy,
				[R3.DB_MAT_PROPERTY.MAT_PROP_fuk] = fu,
				[R3.DB_MAT_PROPERTY.MAT_PROP_fyk_2] = fy2,
				[R3.DB_MAT_PROPERTY.MAT_PROP_fuk_2] = fu2,
			};
		}

		/// <summary>A section of the section database by its name and dimensions (m).</summary>
		public void AddSection(int no, string name, int materialNo, double h, double b, double tw, double tf, double r)
		{
			CrossSections.Add(new H.CrossSection { No = no, Description = name, TextID = name, MaterialNo = materialNo, IsValid = true });
			SectionDatabase[no] = new Dictionary<R3.DB_CRSC_PROPERTY_ID, double>
			{
				[R3.DB_CRSC_PROPERTY_ID.CRSC_PROP_h] = h,
				[R3.DB_CRSC_PROPERTY_ID.CRSC_PROP_b] = b,
				[R3.DB_CRSC_PROPERTY_ID.CRSC_PROP_t_w] = tw,
				[R3.DB_CRSC_PROPERTY_ID.CRSC_PROP_t_f] = tf,
				[R3.DB_CRSC_PROPERTY_ID.CRSC_PROP_r] = r,
			};
		}

		/// <summary>A member on a new straight line through the nodes given (the line takes the member's number).</summary>
		public void AddMember(int no, int sectionNo, params int[] nodes)
		{
			double length = 0;
			for (int i = 0; i + 1 < nodes.Length; i++)
			{
				H.Node a = Nodes.Single(n => n.No == nodes[i]), b = Nodes.Single(n => n.No == nodes[i + 1]);
				length += Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y) + (b.Z - a.Z) * (b.Z - a.Z));
			}
			Lines.Add(new H.Line { No = no, NodeCount = nodes.Length, NodeList = string.Join(",", nodes.Select(n => n.ToString(CultureInfo.InvariantCulture))), Length = length, IsValid = true });
			Members.Add(new H.Member { No = no, LineNo = no, Type = H.MemberType.Beam, StartCrossSectionNo = sectionNo, EndCrossSectionNo = sectionNo, IsValid = true });
		}

		/// <summary>A member with another section at its end (tapered).</summary>
		public void AddTaperedMember(int no, int startSectionNo, int endSectionNo, params int[] nodes)
		{
			AddMember(no, startSectionNo, nodes);
			H.Member member = Members[Members.Count - 1];
			member.EndCrossSectionNo = endSectionNo;
			Members[Members.Count - 1] = member;
		}

		/// <summary>The member forces of a load case on a member: per station its location and N, Vy, Vz, Mt, My, Mz.</summary>
		public void SetMemberForces(int loadCaseNo, int memberNo, params double[][] stations)
		{
			var key = (H.LoadingType.LoadCaseType, loadCaseNo);
			if (!MemberForces.ContainsKey(key))
			{
				MemberForces[key] = new Dictionary<int, H.MemberForces[]>();
			}
			MemberForces[key][memberNo] = stations.Select(v => new H.MemberForces
			{
				MemberNo = memberNo,
				Flag = H.ResultsFlag.StandardValueFlag,
				Type = H.ResultsValueType.StandardValueType,
				Location = v[0],
				Forces = new H.Point3D { X = v[1], Y = v[2], Z = v[3] },
				Moments = new H.Point3D { X = v[4], Y = v[5], Z = v[6] },
			}).ToArray();
		}

		public void AddLoadCase(int no, string name, H.ActionCategoryType category)
		{
			LoadCases.Add(new H.LoadCase { Loading = new H.Loading { No = no, Type = H.LoadingType.LoadCaseType }, ID = name, Description = name, ActionCategory = category, IsValid = true, ToSolve = true });
		}

		public void AddLoadCombination(int no, string name, string definition)
		{
			LoadCombinations.Add(new H.LoadCombination { Loading = new H.Loading { No = no, Type = H.LoadingType.LoadCombinationType }, ID = name, Description = name, Definition = definition, IsValid = true, ToSolve = true });
		}
	}

	/// <summary>The host's application with its open models; the last one opened is active.</summary>
	public class Rfem5Application : IDisposable
	{
		public List<Rfem5Model> Models { get; } = new List<Rfem5Model>();
		public Rfem5Model Active { get; set; }

		/// <summary>Makes the application the running object of the host's application class.</summary>
		public Rfem5Application Start()
		{
			ActiveObject.Register(RFEM5Support.Rfem5Link.ApplicationClassId, Servant.For<H.IApplication>(new ApplicationItem(this)));
			return this;
		}

		public void Dispose()
		{
			ActiveObject.Revoke(RFEM5Support.Rfem5Link.ApplicationClassId);
		}
	}

	public class ApplicationItem
	{
		private readonly Rfem5Application application;

		public ApplicationItem(Rfem5Application application)
		{
			this.application = application;
		}

		public H.IModel GetActiveModel()
		{
			return application.Active == null ? null : Servant.For<H.IModel>(new ModelItem(application.Active));
		}

		public int GetModelCount()
		{
			return application.Models.Count;
		}

		public H.IModel GetModel(int index)
		{
			return Servant.For<H.IModel>(new ModelItem(application.Models[index]));
		}

		/// <summary>Opens (activates) the open model of that file name.</summary>
		public H.IModel OpenModel(string path)
		{
			application.Active = application.Models.Single(m => string.Equals(m.Name, System.IO.Path.GetFileName(path), StringComparison.OrdinalIgnoreCase));
			return GetActiveModel();
		}
	}

	public class ModelItem
	{
		private readonly Rfem5Model model;

		public ModelItem(Rfem5Model model)
		{
			this.model = model;
		}

		public string GetName() => model.Name;
		public H.OrientationType GetGlobalZAxisOrientation() => model.GlobalZAxis;
		public H.IModelData GetModelData() => Servant.For<H.IModelData>(new ModelDataItem(model));
		public H.ILoads GetLoads() => Servant.For<H.ILoads>(new LoadsItem(model));
		public H.ICalculation GetCalculation() => Servant.For<H.ICalculation>(new CalculationItem(model));
	}

	public class CalculationItem
	{
		private readonly Rfem5Model model;

		public CalculationItem(Rfem5Model model)
		{
			this.model = model;
		}

		/// <summary>The results of a calculated loading; another loading is refused, as the host refuses it.</summary>
		public H.IResults GetResultsInFeNodes(H.LoadingType type, int no)
		{
			Dictionary<int, H.MemberForces[]> forces;
			if (!model.MemberForces.TryGetValue((type, no), out forces))
			{
				throw new InvalidOperationException("Loading " + no.ToString(CultureInfo.InvariantCulture) + " has no results");
			}
			return Servant.For<H.IResults>(new ResultsItem(forces));
		}
	}

	public class ResultsItem
	{
		private readonly Dictionary<int, H.MemberForces[]> forces;

		public ResultsItem(Dictionary<int, H.MemberForces[]> forces)
		{
			this.forces = forces;
		}

		/// <summary>The member's forces (the same rows in member and principal axes); none for a member without them.</summary>
		public H.MemberForces[] GetMemberInternalForces(int memberNo, H.ItemAt at, bool memberAxes)
		{
			H.MemberForces[] rows;
			return forces.TryGetValue(memberNo, out rows) ? rows : new H.MemberForces[0];
		}
	}

	public class ModelDataItem
	{
		private readonly Rfem5Model model;
		private bool selections;

		public ModelDataItem(Rfem5Model model)
		{
			this.model = model;
		}

		/// <summary>With selections on, the lists give the selected items only.</summary>
		public void EnableSelections(bool enable) => selections = enable;

		public void SelectObjects(H.ModelObjectType type, string list)
		{
			HashSet<int> set = type == H.ModelObjectType.MemberObject ? model.SelectedMembers : type == H.ModelObjectType.NodeObject ? model.SelectedNodes : null;
			if (set == null)
			{
				throw new NotImplementedException("Selection of " + type + " is not in the stand-in");
			}
			set.Clear();
			foreach (string no in (list ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				set.Add(int.Parse(no, CultureInfo.InvariantCulture));
			}
		}

		public H.Node[] GetNodes() => model.Nodes.Where(n => !selections || model.SelectedNodes.Contains(n.No)).ToArray();
		public H.Line[] GetLines() => model.Lines.ToArray();
		public H.Member[] GetMembers() => model.Members.Where(m => !selections || model.SelectedMembers.Contains(m.No)).ToArray();

		public H.ICrossSection GetCrossSection(int no, H.ItemAt at)
		{
			H.CrossSection css = at == H.ItemAt.AtNo ? model.CrossSections.Single(c => c.No == no) : model.CrossSections[no];
			return Servant.For<H.ICrossSection>(new CrossSectionItem(css, model.SectionDatabase[css.No]));
		}

		public H.IMaterial GetMaterial(int no, H.ItemAt at)
		{
			H.Material material = at == H.ItemAt.AtNo ? model.Materials.Single(c => c.No == no) : model.Materials[no];
			Dictionary<R3.DB_MAT_PROPERTY, double> database;
			model.MaterialDatabase.TryGetValue(material.No, out database);
			return Servant.For<H.IMaterial>(new MaterialItem(material, database));
		}
	}

	public class CrossSectionItem
	{
		private readonly H.CrossSection css;
		private readonly Dictionary<R3.DB_CRSC_PROPERTY_ID, double> database;

		public CrossSectionItem(H.CrossSection css, Dictionary<R3.DB_CRSC_PROPERTY_ID, double> database)
		{
			this.css = css;
			this.database = database;
		}

		public H.CrossSection GetData() => css;

		/// <summary>The section of the database, seen through the older version's interface (as the host hands it).</summary>
		public object GetDatabaseCrossSection() => Servant.For<R3.IrfCrossSectionDB>(new DatabaseItem<R3.DB_CRSC_PROPERTY_ID>(database));
	}

	public class MaterialItem
	{
		private readonly H.Material material;
		private readonly Dictionary<R3.DB_MAT_PROPERTY, double> database;

		public MaterialItem(H.Material material, Dictionary<R3.DB_MAT_PROPERTY, double> database)
		{
			this.material = material;
			this.database = database;
		}

		public H.Material GetData() => material;

		/// <summary>Null for a material not from the database.</summary>
		public object GetDatabaseMaterial() => database == null ? null : Servant.For<R3.IrfMaterialDB>(new DatabaseItem<R3.DB_MAT_PROPERTY>(database));
	}

	public class DatabaseItem<TProperty>
	{
		private readonly Dictionary<TProperty, double> values;

		public DatabaseItem(Dictionary<TProperty, double> values)
		{
			this.values = values;
		}

		/// <summary>A property the item lacks is 0.</summary>
		public double rfGetProperty(TProperty prop)
		{
			double value;
			return values.TryGetValue(prop, out value) ? value : 0.0;
		}
	}

	public class LoadsItem
	{
		private readonly Rfem5Model model;

		public LoadsItem(Rfem5Model model)
		{
			this.model = model;
		}

		public H.LoadCase[] GetLoadCases() => model.LoadCases.ToArray();
		public H.LoadCombination[] GetLoadCombinations() => model.LoadCombinations.ToArray();
	}
}
