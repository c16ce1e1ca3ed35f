using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Result
{
	/// <summary>
	/// Kind of item a result belongs to.
	/// </summary>
	public enum MemberType
	{
		Element1D,
	}

	/// <summary>
	/// Kind of results held on a member.
	/// </summary>
	public enum ResultType
	{
		InternalForces,
		ULS,
	}

	/// <summary>
	/// Whether a position along a member is in length units or relative (0 to 1).
	/// </summary>
	public enum AbsoluteRelative
	{
		Absolute,
		Relative,
	}

	/// <summary>
	/// Kind of loading a result is for.
	/// </summary>
	public enum LoadingType
	{
		LoadCase,
		Combination,
	}

	/// <summary>
	/// Results of the open model, written beside the model as its own XML file.
	/// </summary>
	public class OpenModelResult
	{
		public List<ResultOnMembers> ResultOnMembers { get; set; } = new List<ResultOnMembers>();

		/// <summary>
		/// Reads results written by SaveToXmlFile or XmlSerializer.
		/// </summary>
		public static OpenModelResult LoadFromStream(Stream stream)
		{
			return (OpenModelResult)new XmlSerializer(typeof(OpenModelResult)).Deserialize(stream);
		}

		public static OpenModelResult LoadFromXmlFile(string fileName)
		{
			using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				return LoadFromStream(stream);
			}
		}

		public void SaveToXmlFile(string fileName)
		{
			OpenModel.WriteXml(this, fileName);
		}
	}

	/// <summary>
	/// Results on a set of members.
	/// </summary>
	public class ResultOnMembers
	{
		public List<ResultOnMember> Members { get; set; } = new List<ResultOnMember>();
	}

	/// <summary>
	/// The member a result belongs to.
	/// </summary>
	public class Member
	{
		public int Id { get; set; }

		public MemberType MemberType { get; set; }
	}

	/// <summary>
	/// Base of the results.
	/// </summary>
	[XmlInclude(typeof(ResultOnMember))]
	[XmlInclude(typeof(ResultOnSection))]
	[XmlInclude(typeof(ResultOfInternalForces))]
	public abstract class ResultBase
	{
	}

	/// <summary>
	/// Results along one member, section by section.
	/// </summary>
	public class ResultOnMember : ResultBase
	{
		public ResultOnMember()
		{
		}

		public ResultOnMember(Member member, ResultType resultType)
		{
			Member = member;
			ResultType = resultType;
		}

		public Member Member { get; set; }

		public ResultType ResultType { get; set; }

		public List<ResultBase> Results { get; set; } = new List<ResultBase>();
	}

	/// <summary>
	/// Results at one position along a member, one item a loading.
	/// </summary>
	public class ResultOnSection : ResultBase
	{
		public AbsoluteRelative AbsoluteRelative { get; set; }

		public double Position { get; set; }

		public List<ResultBase> Results { get; set; } = new List<ResultBase>();
	}

	/// <summary>
	/// The loading a result is for.
	/// </summary>
	public class ResultOfLoading
	{
		public int Id { get; set; }

		public LoadingType LoadingType { get; set; }
	}

	/// <summary>
	/// Internal forces for one loading.
	/// </summary>
	public class ResultOfInternalForces : ResultBase
	{
		public ResultOfLoading Loading { get; set; }

		public double N { get; set; }

		public double Qy { get; set; }

		public double Qz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }
	}
}
