/*
 * Holds the scale, offset and label switches of a results diagram and raises a change notification
 * on each set.
 */
namespace SyneLin.ResultsConnectionPresenter
{
	using GALVENO;
	using GALVENO.Common;

	public class ResultsDiagramSetup : NotifyPropertyChangedImpl
    {
        double scale;


        double offset;


        bool showLabels;


        bool showLabelsBackground;

        /// <summary>
        /// Defaults are a scale of 1, no offset, and labels shown without background.
        /// </summary>
        public ResultsDiagramSetup()
        {
            scale = 1;
            offset = 0;
            showLabels = true;
            showLabelsBackground = false;
        }


        /// <summary>
        /// Each setter notifies under the property's name, even when the value is unchanged.
        /// </summary>
        public double Scale { get { return scale; } set { scale = value;
                RaisePropertyChanged("Scale");
            } }

        public double Offset { get { return offset; } set { offset = value;
                RaisePropertyChanged("Offset");
            } }

        public bool ShowLabels { get { return showLabels; } set { showLabels = value;
                RaisePropertyChanged("ShowLabels");
            } }

        public bool ShowLabelsBackground { get { return showLabelsBackground; } set { showLabelsBackground = value;
                RaisePropertyChanged("ShowLabelsBackground");
            } }
    }
}
