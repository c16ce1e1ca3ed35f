/*
 * Obsolete container for a design member's single-rebar groups and stirrups. Both lists start
 * empty, and the getters hand out the stored lists themselves, so callers add and remove items
 * directly.
 */
using System.Collections.Generic;
using GALVENO.BasicTypes;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using System;

namespace GALVENO.StructModel.Structure
{
    [Obsolete]
	public class RebarDesignMember : ElementBase, IRebarDesignMember
	{
		public RebarDesignMember()
		{
			this.rebarsSingle = new List<IRebarSingleGroup>();
			this.stirrups = new List<IRebarStirrups>();
		}

		public List<IRebarSingleGroup> RebarsSingle
		{
			get { return this.rebarsSingle; }
		}

		public List<IRebarStirrups> Stirrups
		{
			get { return this.stirrups; }
		}

		private List<IRebarSingleGroup> rebarsSingle;
		private List<IRebarStirrups> stirrups;
	}
}
