namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>
	/// Weight of a broken detailing rule; an Error decides the overall status of the connection.
	/// </summary>
	public enum DetailingCheckCategory
	{
		Error = 0,
		Warning = 1,
		Information = 2,
	}
}
