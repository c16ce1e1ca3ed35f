/*
 * Keeps a member's check positions in a list and keeps each position's back-reference to its
 * owning member in step. Removing a position drops it, clears its link and calls Modify so the
 * change is stored. After loading, OnLoad sets the link again for every stored position.
 */
using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using Perst;
using GALVENO.ServiceTypes.BasicTypes;

namespace GALVENO.Services.Common
{
	public abstract partial class CheckMemberBase<S> : DesignGroup, ICheckMember<S> where S : ICheckPosition
	{
		private IList<S> checkPositions;

		public CheckMemberBase(IValidator validator) : base(validator)
		{
			checkPositions = new List<S>();
		}

		public IEnumerable<S> CheckPositions
		{
			get
			{
				return checkPositions;
			}
		}

		public int CheckPositionCount
		{
			get
			{
				return checkPositions.Count;
			}
		}

		/// <summary>
		/// Each position goes through AddCheckPosition, so a batch gets the same handling as a
		/// single add.
		/// </summary>
		public void AddCheckPositions(IEnumerable<S> positions)
		{
			foreach (var position in positions)
			{
				AddCheckPosition(position);
			}
		}

		public void RemoveCheckPosition(S position)
		{
			checkPositions.Remove(position);
			SetCheckMember(position, null);
			Modify();
		}

		public override void OnLoad()
		{
			base.OnLoad();
			foreach (S position in checkPositions)
			{
				SetCheckMember(position, this);
			}
		}

		private void SetCheckMember(S position, Object obj)
		{
			((object)position as CheckPositionBase).CheckMember = obj;
		}
	}
}
