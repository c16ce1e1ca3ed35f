using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Concrete wall: the 2D members it is made of.
	/// </summary>
	public class ConcreteWall : ElementBase, IConcreteWall
	{
		private List<IMember2D> members;

		public ConcreteWall()
		{
			members = new List<IMember2D>();
		}

		public override void OnLoad()
		{
			base.OnLoad();
			if (members == null)
			{
				members = new List<IMember2D>();
			}
		}

		/// <summary>
		/// The live list of the 2D members of the wall.
		/// </summary>
		public IList<IMember2D> Members
		{
			get { return members; }
		}
	}
}
