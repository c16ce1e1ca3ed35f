/*
 * Describes a rigid link from one master point to a list of slave points, with one flag for each
 * translational and rotational degree of freedom. All six flags start as true. ComponentNumbers
 * encodes the flags that are set as a string of digits.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using SyneLin.BriviDex;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Structure
{
	[IdeaAddToXML]
	public class RigidLink : ElementBase, IRigidLink, IModelItem, IComparable
	{
		private IPoint3D masterNode;

		private IList<IPoint3D> slaveNodes;

		private bool rigidX;

		private bool rigidY;

		private bool rigidZ;

		private bool rigidRX;

		private bool rigidRY;

		private bool rigidRZ;

		[BriviDexDoNotConvertAsReference]
		public IPoint3D MasterNode
		{
			get
			{
				return masterNode;
			}
			set
			{
				masterNode = value;
			}
		}

		[BriviDexDoNotConvertAsReference]
		public IList<IPoint3D> SlaveNodes
		{
			get
			{
				return slaveNodes;
			}
			set
			{
				slaveNodes = value;
			}
		}

		public bool RigidX
		{
			get
			{
				return rigidX;
			}
			set
			{
				rigidX = value;
			}
		}

		public bool RigidY
		{
			get
			{
				return rigidY;
			}
			set
			{
				rigidY = value;
			}
		}

		public bool RigidZ
		{
			get
			{
				return rigidZ;
			}
			set
			{
				rigidZ = value;
			}
		}

		public bool RigidRX
		{
			get
			{
				return rigidRX;
			}
			set
			{
				rigidRX = value;
			}
		}

		public bool RigidRY
		{
			get
			{
				return rigidRY;
			}
			set
			{
				rigidRY = value;
			}
		}

		public bool RigidRZ
		{
			get
			{
				return rigidRZ;
			}
			set
			{
				rigidRZ = value;
			}
		}

		public RigidLink()
		{
			SetAllRigid();
		}

		/// <summary>
		/// Digits 1 to 3 stand for X, Y and Z, and 4 to 6 for RX, RY and RZ, always in ascending
		/// order. For example, X, Z and RY rigid gives "135", and no flags set gives an empty
		/// string.
		/// </summary>
		public string ComponentNumbers()
		{
			string text = string.Empty;
			if (rigidX)
			{
				text += "1";
			}
			if (rigidY)
			{
				text += "2";
			}
			if (rigidZ)
			{
				text += "3";
			}
			if (rigidRX)
			{
				text += "4";
			}
			if (rigidRY)
			{
				text += "5";
			}
			if (rigidRZ)
			{
				text += "6";
			}
			return text;
		}

		private void SetAllRigid()
		{
			// The chained assignment sets all six flags to true in one statement.
			rigidX = (rigidY = (rigidZ = (rigidRX = (rigidRY = (rigidRZ = true)))));
		}
	}
}
