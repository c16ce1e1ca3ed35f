using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Structure.SteelStructure;
using StructuralModelTools;
using IDesignMember = GALVENO.Common.CheckMember.IDesignMember;

namespace SyneLin.StucturalModelFromOpenModel
{
	/// <summary>
	/// The substructure and connection steps of the generator: the items of a substructure made of
	/// selected design members and joints, and the design members of a joint's connected members.
	/// </summary>
	public partial class IDEAOpenFormatModelGenerator
	{
		/// <summary>
		/// Makes a substructure of the design members (its real members), the design members that
		/// meet the joints without being selected (its theoretical members, each once) and the joints,
		/// with its geometry, an empty loading and fire design, and puts all in the model.
		/// </summary>
		private ISubStructure AddSubStructure(IContainer<ISubStructure> containerSubStructure, IList<IDesignMember> designMembers, IList<IDesignMember> foreignMembers, IList<IConnectionPoint> connectionPoints, IStructuralModel structModel)
		{
			IContainerStorage storage = structModel.ContainerStorage;

			var realMembers = designMembers.Select(dm => AddDesignMemberInSubStructure(dm, connectionPoints, structModel)).ToList();
			var theoreticalMembers = foreignMembers.Distinct().Where(dm => !designMembers.Contains(dm))
				.Select(dm => AddDesignMemberInSubStructure(dm, connectionPoints, structModel)).ToList();

			var geometry = new SubStructureGeometry();
			storage.GetContainer<ISubStructureGeometry>().Add(geometry);
			geometry.ConnectionPoints = connectionPoints.ToList();
			geometry.RealMembers = realMembers;
			geometry.TheoreticalMembers = theoreticalMembers;

			var loading = new SubStructureLoading();
			storage.GetContainer<ISubStructureLoading>().Add(loading);
			var fireDesign = new SubStructureFireDesign();
			storage.GetContainer<ISubStructureFireDesign>().Add(fireDesign);

			var subStructure = new SubStructure();
			containerSubStructure.Add(subStructure);
			subStructure.Geometry = geometry;
			subStructure.Loading = loading;
			subStructure.FireDesign = fireDesign;
			return subStructure;
		}

		/// <summary>
		/// The design member as a member of a substructure: with the joints of the substructure it
		/// meets (sorted along it) and the member data of its kind.
		/// </summary>
		private IDesignMemberInSubStructure AddDesignMemberInSubStructure(IDesignMember designMember, IList<IConnectionPoint> connectionPoints, IStructuralModel structModel)
		{
			var dmInSs = new DesignMemberInSubStructure();
			structModel.ContainerStorage.GetContainer<IDesignMemberInSubStructure>().Add(dmInSs);
			dmInSs.DesignMember = designMember;
			foreach (IConnectionPoint connectionPoint in connectionPoints.Where(cp => cp.ConnectedMembers.Any(cm => cm.DesignMember == designMember)))
			{
				dmInSs.AddPoint(connectionPoint);
			}

			CreateMemberData(dmInSs, structModel);
			return dmInSs;
		}

		/// <summary>
		/// Points the connected members of the joint that still point to a member of the structure to
		/// the design member holding it; a member no design member holds gets a new one of its own
		/// (named after it) when createDesignMembers is set, else it is left as it is.
		/// </summary>
		private void ConnectionDataSet(IServiceInputParam serviceInputParam, CheckMemberFactory checkMemberFactory, IConnectionPoint connectionPoint, bool createDesignMembers)
		{
			IContainerStorage storage = serviceInputParam.StructuralModel.ContainerStorage;
			foreach (IConnectedMember connectedMember in connectionPoint.ConnectedMembers)
			{
				IMember1D member = connectedMember.DesignMember as IMember1D;
				if (member == null)
				{
					continue;
				}

				IDesignMember designMember = MemberDesignGroupTools.GetDesignMemberSafe(storage, member);
				if (designMember == null)
				{
					if (!createDesignMembers)
					{
						continue;
					}

					designMember = checkMemberFactory.CreateDesignMember(member.Id);
					designMember.Name = member.Name;
					designMember.AddMember(member, storage);
				}

				connectedMember.DesignMember = designMember;
				connectedMember.OriginalModelId = member.Id.ToString();
			}
		}
	}
}
