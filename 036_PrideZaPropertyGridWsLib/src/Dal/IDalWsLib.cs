using GALVENO.SceneDrw2D;
using SyneLin.WsLib;
using System;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using GetBrepCallBack = System.Action<GALVENO.SceneDrw2D.Scene2D>;
using GetHelpPictureCallBack = System.Action<System.Windows.Media.Imaging.BitmapImage>;
using OpenLibItemCallBack = System.Action<SyneLin.WsLib.LibItemDefine>;
using ValidateCallBack = System.Action<SyneLin.WsLib.ValidateResult>;

namespace PrideZa.PropertyGrid.WsLib.Dal
{
	/// <summary>
	/// Interface for data access layer for WsLib operations
	/// </summary>
	public interface IDalWsLib: IDisposable
	{
		/// <summary>
		/// Open WsLib item for editing
		/// </summary>
		/// <param name="initData"></param>
		/// <param name="callBack"></param>
		void OpenLibItem(byte[] initData, OpenLibItemCallBack callBack);

		/// <summary>
		/// Close WsLib item
		/// </summary>
		/// <param name="libID"></param>
		/// <param name="callBack"></param>
		void CloseLibItem(Guid libID, Action<bool> callBack);

		/// <summary>
		/// The result arrives through callBack rather than a return value. customParameter is
		/// optional.
		/// </summary>
		void Validate(Guid libID, bool initial, LibItemData libData, ValidateCallBack callBack, object customParameter = null);

		/// <summary>
		/// The 2D scene for the given data is delivered through callBack.
		/// </summary>
		void GetScene2D(Guid libID, LibItemData libData, GetBrepCallBack callBack);

		void GetHelpPicture(Guid libID, GetHelpPictureCallBack callBack);

		/// <summary>
		/// Callback form of report creation. CreateInfoReportUriAsync is the awaitable form, and
		/// both deliver a Uri.
		/// </summary>
		void CreateInfoReport<T>(Guid libID, T setup, Action<Uri> callback) where T : class;

		Task<Uri> CreateInfoReportUriAsync<T>(Guid libID, T setup) where T : class;
	}
}
