namespace Zennefen.RFEM3
{
	/// <summary>
	/// Vertical alignment of an address line of the protocol's company header
	/// (<see cref="RF_PROTOCOL_COMPANY"/>). Its members are named in no file, and nothing reads them.
	/// </summary>
	public enum VERTICAL_ALIGNMENT
	{
	};
}
