using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Model;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.Connections.Data.PlateEditor;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// PlateWidener for RestApi from AlnoRixService.
	/// </summary>
	public class PlateWidenerParamWrp : ConnectionParamWrapper<PlateWidenerData>, IPlateWidenerParam, IConnectionPartData
	{

		/// <summary>
		/// Filled on the first read of ExtendedPlate and kept, so later changes to ExtendedPlateId
		/// in the data are not picked up.
		/// </summary>
		private IPlate extendedPlate;

		private IPlate connectedPlate;

		private IWeldDataParam weld;

		/// <summary>
		/// Constructor with all fundametalvalies of PlateWidener, which should have each class created from Data.
		/// Data created in RestApi of AlnoRix service.
		/// </summary>
		/// <param name="engine"> Script engine that provides functionality for Data sharing</param>
		/// <param name="data"> Data about plate with widener, which is used in evaluation</param>

		public PlateWidenerParamWrp(IConnectionScriptEngine engine, PlateWidenerData data) : base(engine, data)
		{

			// Weld is optional in the data; when it is missing the Weld property stays null and
			// callers must check for that.
			if (data.Weld != null)
			{
				weld = new WeldDataWrp(engine, data.Weld);
			}
			// Test runs after the weld wrapper is created, so anything it checks already sees the
			// weld.
			Init();
		}

		public double Thickness
		{
			get { return this.GetData().Thickness; }
			set { base.GetData().Thickness = value; }
		}
		public string PlateMaterialName
		{
			get { return this.GetData().PlateMaterialName; }
			set { base.GetData().PlateMaterialName = value; }
		}
		public IList<PlateEditorData> ShapeData
		{
			get { return this.GetData().ShapeData; }
			set { base.GetData().ShapeData = value; }
		}

		public int OperationId
		{
			get { return base.GetData().OperationId; }
			set { base.GetData().OperationId = value; }
		}
		public string Name
		{

			//technicaly should be auto implemented but for connectionBasicTycpes RestAPI is not, therefore get-set must be implemented like this
			get { return this.GetData().Name; }
			set { this.GetData().Name = value; }
		}

		public bool IsActive
		{
			//technicaly should be auto implemented but for connectionBasicTycpes RestAPI is not, therefore get-set must be implemented like this

			get { return this.GetData().IsActive; }
			set { this.GetData().IsActive = value; }
		}
		public double Width
		{
			get { return this.GetData().Width; }
			set { base.GetData().Width = value; }
		}
		public double Height
		{
			get { return this.GetData().Height; }
			set { base.GetData().Height = value; }
		}
		public double Offset
		{
			get { return this.GetData().Offset; }
			set { base.GetData().Offset = value; }
		}
		public PositionCode PositionCode
		{
			get { return this.GetData().PositionCode; }
			set { base.GetData().PositionCode = value; }
		}
		public IPlate ExtendedPlate
		{
			get
			{
				// A lookup that returns null is not cached, so the next read looks the plate up
				// again.
				if (extendedPlate == null)
				{
					extendedPlate = EvaluateValue<IPlate>(GetData().ExtendedPlateId);
				}
				return extendedPlate;
			}
		}
		public IPlate ConnectedPlate
		{
			get
			{
				// Same rule as ExtendedPlate: cached after the first non-null result, and
				// ConnectedPlateId changes made later are not seen.
				if(connectedPlate == null) {
					connectedPlate = EvaluateValue<IPlate>(GetData().ConnectedPlateId);
				}
				return connectedPlate;
			}
		}
		public PlateShapeCode WidenerShapeCode
		{
			get { return this.GetData().WidenerShapeCode; }
			set { base.GetData().WidenerShapeCode = value; }
		}
		public double ShapeParam1
		{
			get { return this.GetData().ShapeParam1; }
			set { base.GetData().ShapeParam1 = value; }
		}
		public double ShapeParam2
		{
			get { return this.GetData().ShapeParam2; }
			set { base.GetData().ShapeParam2 = value; }
		}
		/// <summary>
		/// Built once in the constructor from data.Weld and has no setter, so replacing the weld
		/// data afterwards does not change it.
		/// </summary>
		public IWeldDataParam Weld
		{
			get
			{
				return weld;
			}
		}
	}
}
