using System.Collections.Generic;
using System.Linq;
using DesignData.SDS2.Database;
using DesignData.SDS2.Model;
using DesignData.SDS2.Primitives;

namespace PrideZa.SDS2BIMApiLinkPlugin
{
	/// <summary>
	/// The link's access to the host's job: its members, the user's selection and the connections
	/// of the model. Members are read inside a read transaction of the job.
	/// </summary>
	internal class ModelClient
	{
		private readonly Job _job;

		public ModelClient(Job job) => _job = job;

		public string GetProjectName() => _job.Name;

		public IEnumerable<Member> GetAllMembers()
		{
			using (new ReadOnlyTransaction(_job, false))
			{
				return _job.Members.Select(Member.Get).ToList();
			}
		}

		public Member GetMemberInstance(MemberHandle handle)
		{
			using (new ReadOnlyTransaction(_job, false))
			{
				return Member.Get(handle);
			}
		}

		/// <summary>The point of the connection the user picked.</summary>
		public Point3D GetConnectionPoint() => _job.Selection.Point;

		/// <summary>The members the user picked.</summary>
		public IEnumerable<MemberHandle> GetSelectBeams() => _job.Selection.Members.Select(i => _job.Find(i).Handle).ToList();

		/// <summary>The handles of the other objects the user picked.</summary>
		public IEnumerable<object> GetSelectObjects() => _job.Selection.Objects.Select(p => p.GetHandle(_job)).ToList();

		/// <summary>
		/// The connections as bulk selections (point, members, objects): every connection of the
		/// model for the whole model, else the connections the user picked.
		/// </summary>
		public IEnumerable<(Point3D point, IEnumerable<MemberHandle> members, IEnumerable<object> selectedObject)> GetBulkSelection(bool wholeModel)
		{
			var connections = wholeModel
				? _job.Connections
				: _job.SelectedConnections.Select(i => _job.Connections[i]).ToList();
			return connections.Select(c => (c.Point,
				(IEnumerable<MemberHandle>)c.Members.Select(i => _job.Find(i).Handle).ToList(),
				(IEnumerable<object>)c.Objects.Select(p => p.GetHandle(_job)).ToList())).ToList();
		}
	}
}
