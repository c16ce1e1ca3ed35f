using System;
using System.Xml.Linq;
using Lorvara.TSDCellbeam.Helpers;
namespace Lorvara.TSDCellbeam.Model
{
		/// <summary>
		/// Presents LORVARA automate option
		/// </summary>
	public class WBeamAutomateOptions : WBeamObject
	{
		/// <summary>
		/// Gets or sets the automated depth option.
		/// </summary>
		/// <value>
		/// The automated depth option.
		/// </value>
		public LorvaraCellBeamAutomateOptions AutomatedDepthOption { get; set; }
		/// <summary>
		/// Gets or sets the automated diameter option.
		/// </summary>
		/// <value>
		/// The automated diameter option.
		/// </value>
		public LorvaraCellBeamAutomateOptions AutomatedDiameterOption { get; set; }
		/// <summary>
		/// Gets or sets the automated pitch option.
		/// </summary>
		/// <value>
		/// The automated pitch option.
		/// </value>
		public LorvaraCellBeamAutomateOptions AutomatedPitchOption { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="WBeamAutomateOptions"/> is automated status.
		/// </summary>
		/// <value>
		///   <c>true</c> if automated; otherwise, <c>false</c>.
		/// </value>
		public bool AutomatedStatus { get; set; }
		/// <summary>
		/// Gets or sets the depth.
		/// </summary>
		/// <value>
		/// The depth.
		/// </value>
		public double Depth { get; set; }
		/// <summary>
		/// Gets or sets the diameter.
		/// </summary>
		/// <value>
		/// The diameter.
		/// </value>
		public double Diameter { get; set; }
		/// <summary>
		/// Gets or sets the cell pitch.
		/// </summary>
		/// <value>
		/// The cell pitch.
		/// </value>
		public double CellPitch { get; set; }
		/// <summary>
		/// Gets or sets the clearance.
		/// </summary>
		/// <value>
		/// The clearance.
		/// </value>
		public double Clearance { get; set; }
		/// <summary>
		/// Gets or sets the type of the interface.
		/// </summary>
		/// <value>
		/// The type of the interface.
		/// </value>
		public LorvaraCellBeamUsfbInterfaceConstruction  InterfaceConstruction { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the end web post is studded.
		/// </summary>
		/// <value> True for studded
		///   <c>true</c> if this instance is studded; otherwise, <c>false</c>.
		/// </value>
		public bool Studded { get; set; }



    /// <summary>
    /// Gets the type.
    /// </summary>
    /// <value>
    /// The type.
    /// </value>
    public LorvaraAutomateType Type
    {
      get
      {
        // The automate type is parsed from Handle as text, in the same way as the other
        // handle-backed types.
        return (LorvaraAutomateType)Enum.Parse(typeof(LorvaraAutomateType), Handle.ToString());
      }
      set
      {
        Handle = (int)value;
      }
    }



		/// <summary>
		/// A handle of 0 means no automate type was chosen; it is rejected before any value is
		/// handled, since the USFB branch depends on it.
		/// </summary>
		internal override  void Process(XElement xe, LorvaraProcessType pType)
		{
			if (Handle == 0)
			{
				throw new LorvaraTSDCellbeamException("Please set AutomateOptions type");
			}

			LorvaraHelper.Process<WBeamAutomateOptions, LorvaraCellBeamAutomateOptions>(xe, this, x => x.AutomatedDepthOption, pType);
			LorvaraHelper.Process<WBeamAutomateOptions, LorvaraCellBeamAutomateOptions>(xe, this, x => x.AutomatedDiameterOption, pType);
			LorvaraHelper.Process<WBeamAutomateOptions, LorvaraCellBeamAutomateOptions>(xe, this, x => x.AutomatedPitchOption, pType);
			LorvaraHelper.Process<WBeamAutomateOptions, bool>(xe, this, x => x.AutomatedStatus, pType);
			LorvaraHelper.Process<WBeamAutomateOptions, double>(xe, this, x => x.Depth, pType);
			LorvaraHelper.Process<WBeamAutomateOptions, double>(xe, this, x => x.Diameter, pType);
			LorvaraHelper.Process<WBeamAutomateOptions, double>(xe, this, x => x.CellPitch, pType);
			// Interface construction, clearance and studding apply only to USFB automation and are
			// ignored for other automate types.
			if ( Type == LorvaraAutomateType.AutomateUSFB )
			{
				LorvaraHelper.Process<WBeamAutomateOptions, LorvaraCellBeamUsfbInterfaceConstruction>(xe, this, x => x.InterfaceConstruction, pType);
				LorvaraHelper.Process<WBeamAutomateOptions, double>(xe, this, x => x.Clearance, pType);
				LorvaraHelper.Process<WBeamAutomateOptions, bool>(xe, this, x => x.Studded, pType);
			}
		}

		/// <summary>
		/// class constructor
		/// </summary>
		public WBeamAutomateOptions() { }
	}
}
