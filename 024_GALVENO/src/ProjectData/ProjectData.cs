using GALVENO.DataModel;
using GALVENO.Services.Setup;

namespace GALVENO.ProjectData
{
	/// <summary>
	/// The project record of a structural model: design code, kind of structure, code dependent
	/// data and the internal force transformation of the project.
	/// </summary>
	public class ProjectData : ElementBase, IProjectData
	{
		CountryCode code;
		TypeBridge typeBridge;
		object codeDependentData;
		/// <summary>
		/// A new record starts with the default convention (ConversionMatrix starts as identity).
		/// </summary>
		ConversionMatrix transformation = new ConversionMatrix();

		public CountryCode Code
		{
			get { return code; }
			set { code = value; Modify(); }
		}

		public TypeBridge TypeBridge
		{
			get { return typeBridge; }
			set { typeBridge = value; Modify(); }
		}

		public object CodeDependentData
		{
			get { return codeDependentData; }
			set { codeDependentData = value; Modify(); }
		}

		public IInternalForceTranform GetIntForceTransformation()
		{
			return transformation;
		}

		/// <summary>
		/// Copies the convention and the factors, so the record keeps its own matrix.
		/// </summary>
		public void SetTransformation(IInternalForceTranform source)
		{
			transformation.ConventionOnIntForces = source.ConventionOnIntForces;
			transformation.Nx = source.Nx;
			transformation.Vy = source.Vy;
			transformation.Vz = source.Vz;
			transformation.Mx = source.Mx;
			transformation.My = source.My;
			transformation.Mz = source.Mz;
			Modify();
		}
	}

	/// <summary>
	/// Code dependent project data of EN 1992-1 projects.
	/// </summary>
	public class ProjectDataEc : IProjectDataEc
	{
		public NationalAnnexCode AnnexCode { get; set; }
	}

	/// <summary>
	/// Code dependent project data of Eurocode projects: the national annex the project follows.
	/// </summary>
	public interface IProjectDataEc
	{
		NationalAnnexCode AnnexCode { get; set; }
	}

	public interface IProjectDataStressCalculationAttr
	{
	}

	public class ProjectDataStressCalculationAttr : IProjectDataStressCalculationAttr
	{
	}

	public interface IProjectDataDesigner
	{
		IDocumentSettingDesigner DocumentSetting { get; }
	}

	public interface IDocumentSettingDesigner
	{
	}

	/// <summary>
	/// How the drawing of a design group is put in the designer's document.
	/// </summary>
	public enum DrawingType
	{
	}

	public interface IReportSettingBLR
	{
	}

	public interface IReportSettingConcreteDMCheck
	{
	}

	/// <summary>
	/// Which extremes of internal forces a concrete check report lists.
	/// </summary>
	public enum ForcesExtremeType
	{
		Local,
	}
}
