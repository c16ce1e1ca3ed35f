/*
 * Declares the service contract that loads the user-defined forces data, inheriting data recorder
 * updates, and offers member lookups, item filtering and a member drawing. Methods marked with
 * WsServiceMethod take and return WsLib parameter wrappers rather than plain values.
 */
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.SceneDrw2D;

namespace SyneLin.UserDefinedForces.Service.Service
{
	[Guid("E7D3FA0D-CE62-4C84-B9A1-E03BD59D6BCD")]
	[WsServiceInterface]
	public interface IUserDefinedForcesService : IWsDataRecorder
	{
		[WsServiceMethod]
		SyneLin.UserDefinedForces.Service.Data.UserDefinedForcesData OpenData();

		[WsServiceMethod]
		byte[] MemberPicture(WsLib.IntParam width, WsLib.IntParam height);

		[WsServiceMethod]
		List<SyneLin.Common.PlugIn.ModelItemIdentifier> FilterItemsApplicable(List<SyneLin.Common.PlugIn.ModelItemIdentifier> items);

		[WsServiceMethod]
		WsLib.DoubleParam GetMemberLength(WsLib.IntParam memberId);

		[WsServiceMethod]
		WsLib.IntParam GetMemberIdFromName(WsLib.StringParam memberName, WsLib.IntParam memberId);

		[WsServiceMethod]
		WsLib.BoolParam ShowMemberName();

		/// <summary>
		/// This member carries no WsServiceMethod attribute and returns a scene object rather than
		/// a wrapper type.
		/// </summary>
		Scene2D MemberScene2D();
	}

}
