/*
 * Wraps a single user-defined force record so it can be edited through properties and handled by
 * the generic record machinery of its base class. The record engine overrides give that machinery
 * access to the ID and a field-by-field copy. Each property setter writes straight into the
 * wrapped record and then calls ChangedOn to report the edit.
 */
using Unity;
using SyneLin.Common;
using SyneLin.UserDefinedForces.Service.Data;

namespace SyneLin.UserDefinedForces.Client.Main
{
	public class UserDefinedForcesDataItemWr : DiWrapper<UserDefinedForcesDataItem>
    {
        [InjectionConstructor]
        public UserDefinedForcesDataItemWr(IUnityContainer unity) : base(unity) { }

		#region record engine

		public override int GetID(UserDefinedForcesDataItem from)
		{
			return from.ID;
		}

        public override void SetID(UserDefinedForcesDataItem to, int id)
        {
            to.ID = id;
        }

		/// <summary>
		/// Copies the load case, the member, the position and the six force components. The ID is
		/// left alone, since GetID and SetID handle it.
		/// </summary>
		public override void Copy(UserDefinedForcesDataItem from, UserDefinedForcesDataItem to)
		{
			to.LoadCaseID = from.LoadCaseID;

			to.MemberID = from.MemberID;
			to.MemberName = from.MemberName;
			to.X = from.X;

			to.Mx = from.Mx;
			to.My = from.My;
			to.Mz = from.Mz;

			to.N = from.N;
			to.Vy = from.Vy;
			to.Vz = from.Vz;
		}
		#endregion

		public int MemberID { get { return this.myValue.MemberID; } set { this.myValue.MemberID = value; ChangedOn(); } }
		public string MemberName { get { return this.myValue.MemberName; } set { this.myValue.MemberName = value; ChangedOn(); } }

		public int LoadCaseID { get { return this.myValue.LoadCaseID; } set { this.myValue.LoadCaseID = value; ChangedOn(); } }
		public double X { get { return this.myValue.X; } set { this.myValue.X = value; ChangedOn(); } }
		/// <summary>
		/// Xrel reads and writes the same X value as X, so setting either one changes both.
		/// </summary>
		public double Xrel { get { return this.myValue.X; } set { this.myValue.X = value; ChangedOn(); } }

		public double N { get { return this.myValue.N; } set { this.myValue.N = value; ChangedOn(); } }
		public double Vy { get { return this.myValue.Vy; } set { this.myValue.Vy = value; ChangedOn(); } }
		public double Vz { get { return this.myValue.Vz; } set { this.myValue.Vz = value; ChangedOn(); } }

		public double Mx { get { return this.myValue.Mx; } set { this.myValue.Mx = value; ChangedOn(); } }
		public double My { get { return this.myValue.My; } set { this.myValue.My = value; ChangedOn(); } }
		public double Mz { get { return this.myValue.Mz; } set { this.myValue.Mz = value; ChangedOn(); } }
	}
}
