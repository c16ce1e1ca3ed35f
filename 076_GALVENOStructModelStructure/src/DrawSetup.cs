using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// DrawSetup is used for storing what the user has changed with default UI.
	/// </summary>
	[SyneLin.BriviDex.BriviDexIgnoreClass]
	public class DrawSetup : ElementBase, IDrawSetup
	{
		
        #region fields
		private double scale;
		private double sliderStepPosition;
		private double textScale;
		#endregion

        
        #region constructor

		/// <summary>
		/// Defaults are unit scales and a 0.1 m slider step.
		/// </summary>
		public DrawSetup()
		{
			this.scale = 1;
			this.sliderStepPosition = 0.1;
			this.textScale = 1;
		}

		#endregion constructor

		#region IDrawSetup properties implementation

		/// <summary>
		/// Gets or sets Scale of the drawing.
		/// </summary>
		public double Scale
		{
			get => this.scale;
			set
			{
				// Notifies only on real changes to avoid redundant UI refreshes.
				if (this.scale != value)
				{
					this.scale = value;
					this.OnPropertyChanged("Scale");
				}
			}
		}

		/// <summary>
		/// Gets or sets Step in m to pan with slider to
		/// </summary>
		public double SliderStepPosition
		{
			get => this.sliderStepPosition;
			set
			{
				if (this.sliderStepPosition != value)
				{
					this.sliderStepPosition = value;
					this.OnPropertyChanged("SliderStepPosition");
				}
			}
		}

		/// <summary>
		/// Gets or sets Font size
		/// </summary>
		public double TextScale
		{
			get => this.textScale;
			set
			{
				if (this.textScale != value)
				{
					this.textScale = value;
					this.OnPropertyChanged("TextScale");
				}
			}
		}

		#endregion
	}
}
