using SyneLin.Connections.Model;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the CutPlate operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class CutPlateData : ConnectionCmdData
	{
		private WeldData weldData;

		private WeldData flangesWeldData;

		public WeldData GetWeldData() => weldData;

		public WeldData GetFlangesWeldData() => flangesWeldData;

		public int GetOperationId() => OperationId;

		public void SetOperationId(int value) => OperationId = value;

		public string GetName() => Name;

		public void SetName(string value) => Name = value;

		public bool GetIsActive() => IsActive;

		public void SetIsActive(bool value) => IsActive = value;

		private string cuttingMember;

		public string GetCuttingMember() => cuttingMember;

		private string cuttingPlate;

		public string GetCuttingPlate() => cuttingPlate;

		private PlateSideCode cuttingSurface;

		public PlateSideCode GetCuttingSurface() => cuttingSurface;

		public void SetCuttingSurface(PlateSideCode value) => cuttingSurface = value;

		private string modifiedMember;

		public string GetModifiedMember() => modifiedMember;

		private string modifiedPlate;

		public string GetModifiedPlate() => modifiedPlate;

		private PlateSideCode remainingPart;

		public PlateSideCode GetRemainingPart() => remainingPart;

		public void SetRemainingPart(PlateSideCode value) => remainingPart = value;

		private double offset;

		public double GetOffset() => offset;

		public void SetOffset(double value) => offset = value;

		private bool isWeld;

		public bool GetIsWeld() => isWeld;

		public void SetIsWeld(bool value) => isWeld = value;

		private PlateAdjustmentType plateAdjustment;

		public PlateAdjustmentType GetPlateAdjustment() => plateAdjustment;

		public void SetPlateAdjustment(PlateAdjustmentType value) => plateAdjustment = value;

		private CutMethod cutMethod;

		public CutMethod GetCutMethod() => cutMethod;

		public void SetCutMethod(CutMethod value) => cutMethod = value;
	}
}
