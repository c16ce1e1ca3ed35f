/*
 * Holds the Eurocode 2 concrete project settings on top of the shared concrete project data: two
 * code-part flags, a design working life, a reinforcement-design flag and an exposure-class
 * object. CodeType derives a single code part from the two flags. The setters raise
 * property-changed notifications; ExposureClassesData does so only when the reference changes, and
 * AnnexCode never does. The copy constructor, used by Clone, copies the values and builds a new
 * exposure-class object. For XML, the interface-typed ExposureClassesData is skipped, and
 * ExposureClassesDataSerialize carries the same object under the element name ExposureClassesData.
 */
namespace GALVENO.Services.Concrete.Ec2
{
	using System;
	using GALVENO.Services.Concrete;
	using GALVENO.Services.Setup;
	using GALVENO.Services.Setup.Concrete.Ec2;
	using System.Xml.Serialization;

	/// <inheritdoc cref="IProjectDataConcreteEc2" />
	public class ProjectDataConcreteEc2 : ProjectDataConcrete, IProjectDataConcreteEc2
	{
		#region Fields

		private bool codeEN1992_2;
		private bool codeEN1992_3;
		private NationalAnnexCode annexCode;
		private int designWorkingLife;
		private IExposureClassesDataEc2 exposureClassesData;
		private bool designReinforcement;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectDataConcreteEc2"/> class.
		/// </summary>
		public ProjectDataConcreteEc2()
		{
			// Defaults: both code-part flags are off, so CodeType starts as None, and the working
			// life is 50 years. Assigning through the properties raises change notifications
			// during construction.
			this.CodeEN1992_2 = false;
			this.CodeEN1992_3 = false;
			this.DesignWorkingLife = 50;
			this.ExposureClassesData = new ExposureClassesDataEc2();
			this.designReinforcement = true;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectDataConcreteEc2"/> class.
		/// </summary>
		/// <param name="source">Source of copy.</param>
		public ProjectDataConcreteEc2(ProjectDataConcreteEc2 source)
			: base(source)
		{
			this.CodeEN1992_2 = source.CodeEN1992_2;
			this.CodeEN1992_3 = source.CodeEN1992_3;
			this.DesignWorkingLife = source.DesignWorkingLife;
			// A new exposure object is built from the source's, so the copy and the source never
			// share one. The cast yields null when the source holds some other
			// IExposureClassesDataEc2 type.
			this.ExposureClassesData = new ExposureClassesDataEc2(source.ExposureClassesData as ExposureClassesDataEc2);
			this.DesignReinforcement = source.DesignReinforcement;
		}
		#endregion

		#region Properties

		/// <inheritdoc cref="IProjectDataConcreteEc2.CodeEN1992_2" />
		public bool CodeEN1992_2
		{
			get
			{
				return this.codeEN1992_2;
			}

			set
			{
				codeEN1992_2 = value;
				this.NotifyPropertyChanged(nameof(CodeEN1992_2));
			}
		}

		/// <inheritdoc cref="IProjectDataConcreteEc2.CodeEN1992_3" />
		public bool CodeEN1992_3
		{
			get
			{
				return this.codeEN1992_3;
			}

			set
			{
				codeEN1992_3 = value;
				this.NotifyPropertyChanged(nameof(CodeEN1992_3));
			}
		}

		/// <inheritdoc cref="IProjectDataConcreteEc2.CodeType" />
		public EC2CodeType CodeType
		{
			get
			{
				// EN1992_2 takes precedence when both flags are set. Both true gives EN1992_2, and
				// only CodeEN1992_3 true gives EN1992_3.
				if (!codeEN1992_2 && !codeEN1992_3)
				{
					return EC2CodeType.None;
				}

				if (this.codeEN1992_2)
				{
					return EC2CodeType.EN1992_2;
				}

				if (this.codeEN1992_3)
				{
					return EC2CodeType.EN1992_3;
				}

				return EC2CodeType.None;
			}
		}

		/// <inheritdoc cref="IProjectDataConcreteEc2.DesignWorkingLife" />
		public override int DesignWorkingLife
		{
			get
			{
				return this.designWorkingLife;
			}

			// Notifies on every assignment, even when the value is unchanged.
			set
			{
				this.designWorkingLife = value;
				this.NotifyPropertyChanged(nameof(DesignWorkingLife));
			}
		}

		[XmlIgnore]
		/// <inheritdoc cref="IProjectDataConcreteEc2.ExposureClassesData" />
		public IExposureClassesDataEc2 ExposureClassesData
		{
			get
			{
				return this.exposureClassesData;
			}

			set
			{
				// This is a reference comparison, so assigning the same object again raises no
				// notification.
				if (this.exposureClassesData != value)
				{
					this.exposureClassesData = value;
					this.NotifyPropertyChanged(nameof(ExposureClassesData));
				}
			}
		}

		/// <inheritdoc cref="IProjectDataConcreteEc2.DesignReinforcement" />
		public bool DesignReinforcement
		{
			get
			{
				return this.designReinforcement;
			}

			set
			{
				this.designReinforcement = value;
				this.NotifyPropertyChanged(nameof(DesignReinforcement));
			}
		}

		[Obsolete]
		/// <inheritdoc cref="IProjectDataConcreteEc2.AnnexCode" />
		public NationalAnnexCode AnnexCode
		{
			get
			{
				return this.annexCode;
			}

			set
			{
				// Unlike the other setters, this one stores the value without raising a change
				// notification.
				if (value != this.annexCode)
				{
					this.annexCode = value;
				}
			}
		}

		[XmlElement(ElementName = "ExposureClassesData")]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public ExposureClassesDataEc2 ExposureClassesDataSerialize
		{
			// XmlSerializer cannot write the interface-typed property, so this concrete-typed view
			// exposes the same object. It reads null if the held object is not an
			// ExposureClassesDataEc2.
			get { return this.ExposureClassesData as ExposureClassesDataEc2; }
			// On deserialization this routes through ExposureClassesData, so its change
			// notification fires.
			set { this.ExposureClassesData = value; }
		}

		#endregion

		#region Methods

		/// <inheritdoc />
		public override object Clone()
		{
			// Delegates to the copy constructor, so the clone gets its own exposure object.
			return new ProjectDataConcreteEc2(this);
		}

		#endregion
	}
}
