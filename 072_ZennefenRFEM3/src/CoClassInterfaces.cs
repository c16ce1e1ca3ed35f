using System.Runtime.InteropServices;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	/// <summary>
	/// Coclass interface of <see cref="ApplicationClass"/> (the application object of the program).
	/// </summary>
	[ComImport, Guid("E8DC4460-D421-48A1-B45A-3A9B0914A2D4"), CoClass(typeof(ApplicationClass))]
	public interface Application : IrfApplication
	{
	}

	/// <summary>
	/// Coclass interface of <see cref="Application2DClass"/> (the application object of the 2D program).
	/// </summary>
	[ComImport, Guid("E8DC4460-D421-48A1-B45A-3A9B0914A2D4"), CoClass(typeof(Application2DClass))]
	public interface Application2D : IrfApplication
	{
	}

	/// <summary>
	/// Coclass interface of <see cref="Structure2DClass"/> (a structure of the 2D program).
	/// </summary>
	[ComImport, Guid("DAF320B6-FA2C-47E6-B74B-C35C8CDFFE84"), CoClass(typeof(Structure2DClass))]
	public interface Structure2D : IrfStructure
	{
	}
}
