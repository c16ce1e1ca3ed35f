using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// A group of model items designed together, with the validator of its rules.
	/// </summary>
	public abstract class DesignGroup : ElementWithAttributes, IDesignGroup
	{
		private List<IModelItem> groupMembers;
		private IValidator validator;

		protected DesignGroup(IValidator validator)
		{
			this.validator = validator;
			groupMembers = new List<IModelItem>();
		}

		public IList<IModelItem> GroupMembers
		{
			get { return groupMembers; }
		}

		public IValidator Validator
		{
			get { return validator; }
			set { if (validator != value) { validator = value; Modify(); } }
		}
	}

	/// <summary>
	/// Validator of a design group that has no rules: no member leads it.
	/// </summary>
	public class NoRuleValidator : IValidator
	{
		public IModelItem LeadingMember
		{
			get { return null; }
		}
	}

	/// <summary>
	/// A check position; it knows the check member that holds it (set again by the member when it
	/// is loaded, so it is not stored).
	/// </summary>
	public abstract class CheckPositionBase : ElementBase, ICheckPosition
	{
		[System.NonSerialized]
		private object checkMember;

		public object CheckMember
		{
			get { return checkMember; }
			set { checkMember = value; }
		}
	}
}
