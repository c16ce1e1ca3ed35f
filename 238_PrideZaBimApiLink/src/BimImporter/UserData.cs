namespace PrideZa.BimImporter
{
	/// <summary>
	/// Data the user gave for the link's imports (settings of the link's program), kept with the project.
	/// </summary>
	public interface IBimUserDataSource
	{
		object GetUserData();

		void SetUserData(object data);
	}

	/// <summary>
	/// User data kept in memory for the session.
	/// </summary>
	public class BimUserDataSource : IBimUserDataSource
	{
		private object data;

		public object GetUserData() => data;

		public void SetUserData(object data)
		{
			this.data = data;
		}
	}
}
