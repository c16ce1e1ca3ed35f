/*
 * Presents a DissipativeItemCommandData record to the connection script engine as an
 * IDissipativeZoneParam. The identity fields and the design-value Setting read and write straight
 * through to the record. The list of dissipative parts is resolved through the base class's
 * EvaluateList on first read and then cached.
 */
using System.Collections.Generic;

using SyneLin.Connections.Model;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// IDissipativeZoneParam being used by Wrapper script environment
	/// </summary>
	public class DissipativeZoneParamWrp : ConnectionParamWrapper<Data.DissipativeItemCommandData>,
		IDissipativeZoneParam
	{
		private IEnumerable<IConnectionPart> mDissipativeParts;

		/// <summary>
		/// DissipativeZoneParamWrp
		/// </summary>
		public DissipativeZoneParamWrp(IConnectionScriptEngine engine, Data.DissipativeItemCommandData data)
			: base(engine, data)
		{
			Init();
		}

		#region IConnectionParam

		/// <inheritdoc/>
		public int OperationId 
		{ 
			get => Data.OperationId; 
			set => Data.OperationId = value; 
		}

		/// <inheritdoc />
		public string Name 
		{ 
			get => Data.Name; 
			set => Data.Name = value; 
		}

		/// <inheritdoc/>
		public bool IsActive 
		{ 
			get => Data.IsActive; 
			set => Data.IsActive = value; 
		}
		#endregion

		#region IDissipativeZone

		/// <inheritdoc/>
		public IEnumerable<IConnectionPart> DissipativeParts 
		{ 
			get
			{
				// A null list from EvaluateList is not kept, so it is evaluated again on the next
				// read. A non-null list is reused even if Data.DissipativeParts changes later.
				if (mDissipativeParts == null)
					mDissipativeParts = EvaluateList<IConnectionPart>(Data.DissipativeParts);
				return mDissipativeParts; 
			}
		}
		/// <inheritdoc/>
		public IDissipativeZoneDesignValues Setting 
		{ 
			get => Data.Setting; 
			set => Data.Setting = value; 
		}
		#endregion
	}
}
