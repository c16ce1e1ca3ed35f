using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Combination input of the structural model. Code-specific inputs (CombiInputEC ...) give
	/// their own kind of combination and copy their own data in CopyToBase.
	/// </summary>
	public class CombiInput : ElementBase, ICombiInput
	{
		private List<ICombiItem> items;
		private string description;
		private TypeLinEnv typeLinear_Envelope;
		private int typeOfCombination;

		public CombiInput()
		{
			items = new List<ICombiItem>();
			description = string.Empty;
			typeLinear_Envelope = TypeLinEnv.Linear;
		}

		public override void OnLoad()
		{
			base.OnLoad();
			if (items == null)
			{
				items = new List<ICombiItem>();
			}
		}

		/// <summary>
		/// The live list: items added or removed here change the combination.
		/// </summary>
		public IList<ICombiItem> Items
		{
			get { return items; }
		}

		public string Description
		{
			get { return description; }
			set { if (description != value) { description = value; Modify(); } }
		}

		public TypeLinEnv TypeLinear_Envelope
		{
			get { return typeLinear_Envelope; }
			set { if (typeLinear_Envelope != value) { typeLinear_Envelope = value; Modify(); } }
		}

		/// <summary>
		/// Kind of the combination as a number (0 ordinary, 1 accidental ...), for inputs whose
		/// code does not tell it by its own combination type.
		/// </summary>
		public int TypeOfCombination
		{
			get { return typeOfCombination; }
			set { if (typeOfCombination != value) { typeOfCombination = value; Modify(); } }
		}

		/// <summary>
		/// Kind of the combination as a number; code-specific inputs map their own type to it.
		/// </summary>
		protected virtual int TypeOfCombiI()
		{
			return TypeOfCombination;
		}

		/// <summary>
		/// Copies the name, description, kind and items of this input onto the given one (the
		/// items refer to the same load cases and combinations).
		/// </summary>
		public void CopyTo(ICombiInput to)
		{
			CopyToBase(to);
		}

		protected virtual void CopyToBase(ICombiInput to)
		{
			to.Name = Name;
			to.Description = Description;
			to.TypeLinear_Envelope = TypeLinear_Envelope;
			to.TypeOfCombination = TypeOfCombination;
			to.Items.Clear();
			foreach (ICombiItem item in Items)
			{
				to.Items.Add(item.CombiItemTypeData == CombiItemType.Combination ? new CombiItem(item.Combination, item.Coeff) : new CombiItem(item.LoadCase, item.Coeff));
			}
		}
	}
}
