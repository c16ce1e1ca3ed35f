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
	/// ColumnWidener for RestApi from AlnoRixService.
	/// </summary>
	public class ColumnWidenerParamWrp : ConnectionParamWrapper<ColumnWidenerData>, IColumnWidenerParam, IConnectionPartData
	{
		/// <summary>
		/// Cached on the first read of Column; later changes to ColumnId in the data do not refresh
		/// it.
		/// </summary>
		private IConnectedBeam column;

		/// <summary>
		/// Typed as IConnectionPart rather than IPlate, so the connected part is not limited to a
		/// plate, unlike in the plate widener.
		/// </summary>
		private IConnectionPart connectedPlate;

		private IWeldDataParam weld;

		/// <summary>
		/// Constructor with all fundametalvalies of ColumnWidener, which should have each class created from Data.
		/// Data created in RestApi of AlnoRix service.
		/// </summary>
		/// <param name="engine"> Script engine that provides functionality for Data sharing</param>
		/// <param name="data"> Data about plate with widener, which is used in evaluation</param>
		public ColumnWidenerParamWrp(IConnectionScriptEngine engine, ColumnWidenerData data) : base(engine, data)
		{
			// Weld may be absent in the data; then Weld returns null for the whole life of this
			// wrapper.
			if (data.Weld != null)
			{
				weld = new WeldDataWrp(engine, data.Weld);
			}
			// Called only after the optional weld wrapper exists, keeping the same order as the
			// plate widener constructor.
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
		public IConnectedBeam Column
		{
			get
			{
				// A null lookup result is not stored, so each read retries until the column can be
				// found.
				if (column == null)
				{
					column = EvaluateValue<IConnectedBeam>(GetData().ColumnId);
				}
				return column;
			}
		}
		public IConnectionPart ConnectedPlate
		{
			get
			{
				// Looked up as IConnectionPart; once found it is kept, and later edits to
				// ConnectedPlateId are ignored.
				if (connectedPlate == null)
				{
					connectedPlate = EvaluateValue<IConnectionPart>(GetData().ConnectedPlateId);
				}
				return connectedPlate;
			}
		}
		public PositionCode PositionCode
		{
			get { return this.GetData().PositionCode; }
			set { base.GetData().PositionCode = value; }
		}
		public PlateShapeCode WidenerShapeCode
		{
			get { return this.GetData().WidenerShapeCode; }
			set { base.GetData().WidenerShapeCode = value; }
		}
		/// <summary>
		/// A plain int code copied straight to the data with no range check here.
		/// </summary>
		public int SegmentPartCode
		{
			get { return this.GetData().SegmentPartCode; }
			set { base.GetData().SegmentPartCode = value; }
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
		/// Read-only wrapper made in the constructor; a weld added to the data later is not shown
		/// here.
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
