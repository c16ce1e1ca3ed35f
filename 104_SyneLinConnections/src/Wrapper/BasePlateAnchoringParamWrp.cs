/*
 * Wraps a BasePlateAnchoringData record for connection scripts: the operation id, name and active
 * flag read and write that record directly, the base plate is looked up through the engine from
 * the stored plate id on first access, and the anchoring record is wrapped once at construction.
 */
using System;
using SyneLin.Connections.Model;
using SyneLin.Connections.Wrapper;
using SyneLin.OpenModel;
using SyneLin.Connections.Data;


namespace SyneLin.Connections.Wrapper
{
	public class BasePlateAnchoringParamWrp : ConnectionParamWrapper<BasePlateAnchoringData>, IBasePlateAnchoring
	{
		IPlate basePlate;
        IAnchoring _anchoring;

		public BasePlateAnchoringParamWrp(IConnectionScriptEngine engine, BasePlateAnchoringData data) : base(engine, data)
		{
            // A record without anchoring leaves the Anchoring property returning null.
            if (data.Anchoring != null)
            {
                _anchoring = new AnchoringParamWrp(engine, data.Anchoring);
            }
			Init();
		}

		public int OperationId
		{
			get
			{
				return data.OperationId;
			}
			set
			{
				data.OperationId = value;
			}
		}

		public string Name
		{
			get
			{
				return data.Name;
			}
			set
			{
				data.Name = value;
			}
		}

		public bool IsActive
		{
			get
			{
				return data.IsActive;
			}
			set
			{
				data.IsActive = value;
			}
		}

		public IPlate BasePlate
        {
            get
            {
                // The lookup result is cached, but a null result is not, so the lookup repeats on
                // the next access.
                if (basePlate == null)
                {
                    basePlate = EvaluateValue<IPlate>(data.PlateId);
                }
                return basePlate;
            }
        }

		public IAnchoring Anchoring
		{
			get
			{
				return _anchoring;
			}
		}

        protected override void Init()
        {
            if (data == null)
                throw new Exception("Member data not set.");
        }

        /// <summary>
        /// Unlike the fastening wrapper, this one builds no connector properties and throws on
        /// every call.
        /// </summary>
        public IConnectorProperties GetConnectorProperties()
        {
            throw new NotSupportedException();
        }
    }
}
