/*
 * Holds the GFRP concrete project settings on top of the shared concrete project data: a design
 * working life, defaulting to 50 years, and an exposure-class object. The copy constructor, used
 * by Clone, builds a new ExposureClassesDataGFRP from the source's, so copies never share one. For
 * XML, the interface-typed property is skipped, and ExposureClassesDataSerialize carries the same
 * object under the element name ExposureClassesData. That view reads null if the held object is
 * some other IExposureClassesDataGFRP type.
 */
namespace GALVENO.Services.Concrete.GFRP
{
	using GALVENO.Services.Concrete;
	using System.Xml.Serialization;

	/// <inheritdoc cref="IProjectDataConcreteGFRP" />
	public class ProjectDataConcreteGFRP : ProjectDataConcrete, IProjectDataConcreteGFRP
	{
		#region Fields

		private int designWorkingLife;
		private IExposureClassesDataGFRP exposureClassesData;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectDataConcreteGFRP"/> class.
		/// </summary>
		public ProjectDataConcreteGFRP()
		{
			this.DesignWorkingLife = 50;
			this.ExposureClassesData = new ExposureClassesDataGFRP();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectDataConcreteGFRP"/> class.
		/// </summary>
		/// <param name="source">Source.</param>
		public ProjectDataConcreteGFRP(ProjectDataConcreteGFRP source)
			: base(source)
		{
			this.DesignWorkingLife = source.DesignWorkingLife;
			this.ExposureClassesData = new ExposureClassesDataGFRP(source.ExposureClassesData as ExposureClassesDataGFRP);
		}
		#endregion 

		#region Properties

		/// <inheritdoc cref="IProjectDataConcreteGFRP.DesignWorkingLife" />
		public override int DesignWorkingLife
		{
			get
			{
				return this.designWorkingLife;
			}

			set
			{
				// Notifies on every assignment, even when the value is unchanged.
				this.designWorkingLife = value;
				this.NotifyPropertyChanged(nameof(DesignWorkingLife));
			}
		}

		[XmlIgnore]
		/// <inheritdoc cref="IProjectDataConcreteGFRP.ExposureClassesData" />
		public IExposureClassesDataGFRP ExposureClassesData
		{
			get
			{
				return this.exposureClassesData;
			}

			set
			{
				// This is a reference comparison, so reassigning the same object raises no
				// notification.
				if (this.exposureClassesData != value)
				{
					this.exposureClassesData = value;
					this.NotifyPropertyChanged(nameof(ExposureClassesData));
				}
			}
		}

		[XmlElement(ElementName = "ExposureClassesData")]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public ExposureClassesDataGFRP ExposureClassesDataSerialize
		{
			get { return this.ExposureClassesData as ExposureClassesDataGFRP; }
			// Routes through ExposureClassesData, so deserializing raises its change notification.
			set { this.ExposureClassesData = value; }
		}
	
	#endregion

	#region Methods

	public override object Clone()
		{
			return new ProjectDataConcreteGFRP(this);
		}

		#endregion

	}
}
