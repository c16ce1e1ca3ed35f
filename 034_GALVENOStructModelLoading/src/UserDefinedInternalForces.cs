using GALVENO.DataModel;
using SyneLin.BriviDex;
using System.Collections.Generic;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Internal forces input by user. This object is independent of member class IMember1D to provide easy management
	/// of adding an removing it. By adding of one object, you have sometimes whole set of changed (add load onto whole member).
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal class UserDefinedInternalForces : PersistentBase, IUserDefinedInternalForces
	{
		private bool use = true;
		/// <summary>
		/// Stays null until the first AddData; Data returns null until then.
		/// </summary>
		private IList<IUserDefinedInternalForcesData> data = null;

		/// <summary>
		/// Gets or sets information whether user has defined internal forces on member
		/// </summary>
		public bool Use
		{
			get
			{
				return use;
			}

			set
			{
				if (value != use)
				{
					use = value;
					Modify();
				}
			}
		}

		/// <summary>
		/// Gets data with user defined internal forces.
		/// </summary>
		public IEnumerable<IUserDefinedInternalForcesData> Data
		{
			get
			{
				return data;
			}
		}

		/// <summary>
		/// Adds additional data.
		/// </summary>
		/// <param name="dat">New settings of internal forces.</param>
		/// <returns>Success of adding.</returns>
		public bool AddData(IUserDefinedInternalForcesData dat)
		{
			if (dat == null)
			{
				return false;
			}

			GetData().Add(dat);
			Modify();

			return true;
		}

		/// <summary>
		/// Removes settings of internal forces.
		/// </summary>
		/// <param name="dat">Removed data.</param>
		/// <returns>Sucess of removing.</returns>
		public bool RemoveData(IUserDefinedInternalForcesData dat)
		{
			if (dat == null)
			{
				return false;
			}

			// Modify is called even when the item is not in the list.
			IList<IUserDefinedInternalForcesData> val = GetData();
			Modify();
			return val.Remove(dat);
		}

		/// <summary>
		/// Clears the list without calling Modify.
		/// </summary>
		public void ClearAll()
		{
			if (data != null)
			{
				data.Clear();
			}
		}

		#region Helpers
		private IList<IUserDefinedInternalForcesData> GetData()
		{
			if (data == null)
			{
				data = new List<IUserDefinedInternalForcesData>();
			}
			return data;
		}
		#endregion Helpers
	}
}
