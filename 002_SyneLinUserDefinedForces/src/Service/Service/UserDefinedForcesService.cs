using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.SceneDrw2D;
using GALVENO.Services.Common;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.UserDefinedForces.Service.Data;
using SyneLin.WsLib;

namespace SyneLin.UserDefinedForces.Service.Service
{
	/// <summary>
	/// The user defined forces service of a structural model: its data are the model's load cases
	/// and the forces the user entered on its members; the client changes them through data
	/// records. The members are the model's 1D members.
	/// </summary>
	public class UserDefinedForcesService : WsDataRecorderBase<TypeTable>, IUserDefinedForcesService
	{
		private readonly IServiceInputParam serviceInputParam;
		private UserDefinedForcesData data;

		public UserDefinedForcesService(IServiceInputParam serviceInputParam)
		{
			this.serviceInputParam = serviceInputParam;
		}

		/// <summary>
		/// The data of the model: the load cases (a case keeps what the client set on it), and
		/// the forces entered so far.
		/// </summary>
		public UserDefinedForcesData OpenData()
		{
			UserDefinedForcesData old = data ?? UserDefinedForcesData.Default;
			data = new UserDefinedForcesData();
			foreach (ILoadCase lc in GetItems<ILoadCase>().Values)
			{
				LoadCaseData lcd = LoadCaseData.Default;
				if (old.LoadCasesCollection.TryGetValue(lc.Id, out LoadCaseData kept))
				{
					LoadCaseData.Copy(kept, lcd);
				}

				lcd.ID = lc.Id;
				lcd.Name = lc.Name;
				data.LoadCasesCollection.Add(lc.Id, lcd);
			}

			// Forces on members or load cases that are gone from the model are dropped.
			IReadOnlyDictionary<int, IMember1D> members = GetItems<IMember1D>();
			foreach (UserDefinedForcesDataItem item in old.UserDefinedForcesCollection.Values)
			{
				if (members.TryGetValue(item.MemberID, out IMember1D m) && data.LoadCasesCollection.ContainsKey(item.LoadCaseID))
				{
					item.MemberName = m.Name;
					data.UserDefinedForcesCollection.Add(item.ID, item);
				}
			}

			return data;
		}

		/// <summary>
		/// The service draws no picture of a member: no caller names the member to draw.
		/// </summary>
		public byte[] MemberPicture(IntParam width, IntParam height)
		{
			return null;
		}

		/// <summary>
		/// Forces can be entered on the 1D members of the model: the items that are those.
		/// </summary>
		public List<ModelItemIdentifier> FilterItemsApplicable(List<ModelItemIdentifier> items)
		{
			IReadOnlyDictionary<int, IMember1D> members = GetItems<IMember1D>();
			return items?.Where(i => IsContainerOf<IMember1D>(i.ContainerType) && members.ContainsKey(i.Id)).ToList() ?? new List<ModelItemIdentifier>();
		}

		/// <summary>
		/// The length of the member's axis; empty for a member not in the model.
		/// </summary>
		public DoubleParam GetMemberLength(IntParam memberId)
		{
			DoubleParam ret = new DoubleParam();
			if (GetItems<IMember1D>().TryGetValue(memberId.Value, out IMember1D member) && member.Geometry != null)
			{
				ret.Value = member.Geometry.GetLength();
			}
			else
			{
				((IEmpty)ret).SetEmpty();
			}

			return ret;
		}

		/// <summary>
		/// The id of the member of the name; the given id when no member has it.
		/// </summary>
		public IntParam GetMemberIdFromName(StringParam memberName, IntParam memberId)
		{
			IMember1D member = GetItems<IMember1D>().Values.FirstOrDefault(m => string.Equals(m.Name, memberName?.Value, StringComparison.Ordinal));
			return new IntParam() { Value = member?.Id ?? memberId.Value };
		}

		/// <summary>
		/// The members are shown by their names when the model's members have names.
		/// </summary>
		public BoolParam ShowMemberName()
		{
			return new BoolParam() { Value = GetItems<IMember1D>().Values.Any(m => !string.IsNullOrEmpty(m.Name)) };
		}

		/// <summary>
		/// As MemberPicture: no caller names the member to draw.
		/// </summary>
		public Scene2D MemberScene2D()
		{
			return null;
		}

		protected override void WriteData(string idContract, WsDataRecorder_WriteType type, List<WsDataRecord> records)
		{
			if (data == null)
			{
				OpenData();
			}

			data.DataRecorderUpdate(records);
		}

		private IReadOnlyDictionary<int, T> GetItems<T>() where T : class
		{
			if (serviceInputParam?.StructuralModel?.ContainerStorage != null
				&& serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<T>(out var container))
			{
				return container.GetElements();
			}

			return new Dictionary<int, T>();
		}

		/// <summary>
		/// The identifier names its container by the container's item type ("Namespace.IType,
		/// Assembly"): the type's name is compared, as the namespaces and assemblies the host names
		/// may differ from these.
		/// </summary>
		private static bool IsContainerOf<T>(string containerType)
		{
			if (string.IsNullOrEmpty(containerType))
			{
				return false;
			}

			string typeName = containerType.Split(',')[0].Trim();
			return typeName.Split('.').Last() == typeof(T).Name;
		}
	}
}
