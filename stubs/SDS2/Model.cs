// Stands in for the .NET API of the outside steel-detailing host "SDS2": the linker to its
// libraries (DesignData.SDS2), the job database and its transactions (DesignData.SDS2.Database),
// members with their materials (plates, shapes and their end cuts), bolts and welds
// (DesignData.SDS2.Model) and the points of the model (DesignData.SDS2.Primitives, in inches as
// the host keeps them). A job is a small model in memory; Job.Save/Job.Open keep it as an XML file
// "<name>.job.xml" in the jobs folder (Job.JobsDirectory, from the environment variable SDS2_JOBS,
// else "jobs" in the current folder), as the host keeps its jobs in its data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DesignData.SDS2.Database;
using DesignData.SDS2.Primitives;

namespace DesignData.SDS2
{
	public enum MajorVersion
	{
		_2023,
		_2024,
		_2025,
	}

	/// <summary>Binds the host's libraries of a version; the stand-in is every version.</summary>
	public static class Linker
	{
		public static MajorVersion? LinkedVersion { get; private set; }

		public static bool Link(MajorVersion version, int minor)
		{
			LinkedVersion = version;
			return true;
		}
	}
}

namespace DesignData.SDS2.Primitives
{
	public struct Point3D
	{
		public Point3D(double x, double y, double z) { X = x; Y = y; Z = z; }

		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }

		public static Vector3D operator -(Point3D a, Point3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
	}

	public struct Vector3D
	{
		public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }

		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }

		public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
	}
}

namespace DesignData.SDS2.Database
{
	/// <summary>A job of the host: its members and what the user has selected.</summary>
	public class Job
	{
		public static string JobsDirectory { get; set; } = Environment.GetEnvironmentVariable("SDS2_JOBS") ?? Path.Combine(Environment.CurrentDirectory, "jobs");

		private static Job current;

		/// <summary>
		/// The job open in the running host; a plug-in process the host starts finds it by the name
		/// the host puts in the environment variable SDS2_CURRENT_JOB (null when none is open).
		/// </summary>
		public static Job Current
		{
			get
			{
				string name = Environment.GetEnvironmentVariable("SDS2_CURRENT_JOB");
				if (current == null && !string.IsNullOrEmpty(name))
				{
					current = Open(name);
				}

				return current;
			}
			set { current = value; }
		}

		public string Name { get; set; }

		public List<Model.Member> MemberList { get; set; } = new List<Model.Member>();

		/// <summary>The user's selection: the connection point, the members and the objects picked.</summary>
		public JobConnection Selection { get; set; } = new JobConnection();

		/// <summary>The connections of the model, each a point, the members meeting there and the objects that make it.</summary>
		public List<JobConnection> Connections { get; set; } = new List<JobConnection>();

		/// <summary>The connections the user has picked (their numbers in Connections, from 0).</summary>
		public List<int> SelectedConnections { get; set; } = new List<int>();

		[XmlIgnore]
		public IEnumerable<Model.MemberHandle> Members => MemberList.Select(m => m.Handle);

		/// <summary>Adds a member with the next index.</summary>
		public Model.Member Add(Model.Member member)
		{
			member.Index = MemberList.Count + 1;
			member.Job = this;
			MemberList.Add(member);
			return member;
		}

		public Model.Member Find(int index) => MemberList.FirstOrDefault(m => m.Index == index);

		public void Save()
		{
			Directory.CreateDirectory(JobsDirectory);
			using (var stream = File.Create(Path.Combine(JobsDirectory, Name + ".job.xml")))
			{
				new XmlSerializer(typeof(Job)).Serialize(stream, this);
			}
		}

		/// <summary>Opens the job of the name from the jobs folder; a job that is not there throws.</summary>
		public static Job Open(string name)
		{
			string path = Path.Combine(JobsDirectory, name + ".job.xml");
			if (!File.Exists(path))
			{
				throw new FileNotFoundException("No such job: " + name, path);
			}

			using (var stream = File.OpenRead(path))
			{
				var job = (Job)new XmlSerializer(typeof(Job)).Deserialize(stream);
				foreach (var member in job.MemberList)
				{
					member.Job = job;
				}

				return job;
			}
		}
	}

	public class JobConnection
	{
		public Point3D Point { get; set; }

		/// <summary>Indexes of the members.</summary>
		public List<int> Members { get; set; } = new List<int>();

		public List<Pick> Objects { get; set; } = new List<Pick>();
	}

	public enum PickKind
	{
		Member,
		Material,
		Bolt,
		Weld,
	}

	/// <summary>An object of the model as the user picks it: its kind, its member and (for a part) its guid.</summary>
	public class Pick
	{
		public PickKind Kind { get; set; }

		public int Member { get; set; }

		public Guid Guid { get; set; }

		/// <summary>The handle of the picked object in the job (MemberHandle, MaterialHandle, BoltHandle or WeldHandle).</summary>
		public object GetHandle(Job job)
		{
			var member = job.Find(Member) ?? throw new ArgumentException("Unknown member " + Member);
			switch (Kind)
			{
				case PickKind.Member: return member.Handle;
				case PickKind.Material: return member.MaterialHandle(Guid);
				case PickKind.Bolt: return member.BoltHandle(Guid);
				default: return member.WeldHandle(Guid);
			}
		}
	}

	/// <summary>A read transaction over the job; members are read inside one.</summary>
	public class ReadOnlyTransaction : IDisposable
	{
		[ThreadStatic]
		private static int open;

		public ReadOnlyTransaction(Job job, bool wait)
		{
			Job = job ?? throw new ArgumentNullException(nameof(job));
			open++;
		}

		public Job Job { get; }

		internal static bool IsOpen => open > 0;

		public void Dispose() => open--;
	}
}

namespace DesignData.SDS2.Model
{
	/// <summary>A handle of a member of the job (its index).</summary>
	public class MemberHandle : IEquatable<MemberHandle>
	{
		public MemberHandle() { }

		internal MemberHandle(Member member) { Index = member.Index; Member = member; }

		public int Index { get; set; }

		internal Member Member { get; set; }

		public bool Equals(MemberHandle other) => other != null && other.Index == Index;

		public override bool Equals(object obj) => Equals(obj as MemberHandle);

		public override int GetHashCode() => Index;

		public override string ToString() => Index.ToString();
	}

	/// <summary>The handles of the member's parts: their member and their unique id.</summary>
	public abstract class PartHandle : IEquatable<PartHandle>
	{
		public MemberHandle Member { get; set; }

		public Guid Guid { get; set; }

		public bool Equals(PartHandle other) => other != null && other.GetType() == GetType() && other.Guid == Guid && Equals(other.Member, Member);

		public override bool Equals(object obj) => Equals(obj as PartHandle);

		public override int GetHashCode() => Guid.GetHashCode();
	}

	public class MaterialHandle : PartHandle
	{
	}

	public class BoltHandle : PartHandle
	{
	}

	public class WeldHandle : PartHandle
	{
	}

	public class MemberEnd
	{
		public Point3D Location { get; set; }
	}

	/// <summary>A member of the job: its ends, piecemark, materials, bolts and welds.</summary>
	public class Member
	{
		public int Index { get; set; }

		public string Piecemark { get; set; }

		public MemberEnd[] Ends { get; set; } = { new MemberEnd(), new MemberEnd() };

		public List<Material> Materials { get; set; } = new List<Material>();

		public List<Guid> Bolts { get; set; } = new List<Guid>();

		public List<Guid> Welds { get; set; } = new List<Guid>();

		[XmlIgnore]
		internal Job Job { get; set; }

		[XmlIgnore]
		public MemberHandle Handle => new MemberHandle(this);

		/// <summary>The member of the handle, read from its job (inside a read transaction).</summary>
		public static Member Get(MemberHandle handle)
		{
			if (!ReadOnlyTransaction.IsOpen)
			{
				throw new InvalidOperationException("Members are read inside a transaction.");
			}

			return handle.Member ?? throw new ArgumentException("Unknown member " + handle.Index);
		}

		/// <summary>The member's materials, each with its handle.</summary>
		public List<Material> GetMaterial()
		{
			foreach (var material in Materials)
			{
				material.Handle = new MaterialHandle { Member = Handle, Guid = material.Guid };
			}

			return Materials.ToList();
		}

		public BoltHandle BoltHandle(Guid guid) => new BoltHandle { Member = Handle, Guid = guid };

		public WeldHandle WeldHandle(Guid guid) => new WeldHandle { Member = Handle, Guid = guid };

		public MaterialHandle MaterialHandle(Guid guid) => new MaterialHandle { Member = Handle, Guid = guid };
	}

	/// <summary>What the host gives of a member without opening it.</summary>
	public class MemberBrief
	{
		public string Piecemark { get; private set; }

		public static MemberBrief Get(MemberHandle handle) => new MemberBrief { Piecemark = Member.Get(handle).Piecemark };
	}

	[XmlInclude(typeof(ShapeMaterial))]
	[XmlInclude(typeof(PlateMaterial))]
	public abstract class Material
	{
		public Guid Guid { get; set; } = Guid.NewGuid();

		public string Grade { get; set; }

		[XmlIgnore]
		public MaterialHandle Handle { get; set; }
	}

	public class PlateMaterial : Material
	{
		public double Thickness { get; set; }
	}

	/// <summary>An operation on an end of a shape.</summary>
	[XmlInclude(typeof(CutFlangeWidth))]
	public abstract class Operation
	{
	}

	/// <summary>A cut of a flange's width at a shape's end.</summary>
	public class CutFlangeWidth : Operation
	{
		public double Width { get; set; }
	}

	public class ShapeMaterialEnd
	{
		public Operation TopFlangeCutOperation { get; set; }

		public Operation BottomFlangeCutOperation { get; set; }
	}

	/// <summary>A rolled shape: the member's main material, with what is done at its two ends.</summary>
	public class ShapeMaterial : Material
	{
		public string Section { get; set; }

		public ShapeMaterialEnd[] Ends { get; set; } = { new ShapeMaterialEnd(), new ShapeMaterialEnd() };
	}
}
