/*
 * Holds the pens and fill colour used to present beams, bound at construction to the stored
 * default settings. Each pen getter creates an empty PenPresentation on first read, so callers
 * always get an object. Every setter raises a change notification, named after its property, only
 * when the value actually changes.
 */
using GALVENO.Common;
using GALVENO.UI.Common;

namespace GALVENO.StructuralModelPresenter.Presenter2D
{
    public class BeamPresentationSettings: SettingsDataBase {
        private PenPresentation penOutline;
        private PenPresentation penCentreLine;
        private PenPresentation penEdge;
        System.Windows.Media.Color brush;

        public BeamPresentationSettings() {
            this.Settings = Properties.BeamPresentationSettings.Default;
        }

        /// <summary>
        /// The pen is created lazily; assigning null is allowed, but the next read replaces it with
        /// a fresh instance.
        /// </summary>
        public PenPresentation PenOutline {
            get {
                if(penOutline == null) {
                    penOutline = new PenPresentation();
                }
                return penOutline;
            }
            set {
                // Unchanged assignments are ignored, so bound views are not notified needlessly.
                if(penOutline != value) {
                    penOutline = value;
                    NotifyPropertyChanged("PenOutline");
                }
            }
        }

        public PenPresentation PenEdge {
            get {
                if (penEdge == null) {
                    penEdge = new PenPresentation();
                }
                return penEdge;
            }
            set {
                if (penEdge != value) {
                    penEdge = value;
                    NotifyPropertyChanged("PenEdge");
                }
            }
        }

        public PenPresentation PenCentreLine {
            get {
                if (penCentreLine == null) {
                    penCentreLine = new PenPresentation();
                }
                return penCentreLine;
            }
            set {
                if (penCentreLine != value) {
                    penCentreLine = value;
                    NotifyPropertyChanged("PenCentreLine");
                }
            }
        }

        /// <summary>
        /// A colour value with no lazy default; it keeps whatever was last assigned.
        /// </summary>
        public System.Windows.Media.Color Brush {
            get {
                return brush;
            }
            set {
                if(brush != value) {
                    brush = value;
                    NotifyPropertyChanged("Brush");
                }
            }
        }
    }
}
