/*
 * Holds drawing options for 2D result graphs, and the constructor sets every default: black lines
 * over a light sky blue fill at opacity 0.2, green and red for OK and not-OK lines, and red fill
 * where a limit is not satisfied. The graph scale is 1, member axes, null axes and hatching are
 * on, vector limit colours are used, and the uncoiled view, rotation and single value for two
 * sections are off.
 */
using System.Windows.Media;

namespace GALVENO.Results
{
    public class Result2DDrawingSettings
    {
        public Result2DDrawingSettings()
        {
            this.ColorLine = Colors.Black;
            this.ColorFill = Colors.LightSkyBlue;
            this.ColorLineOK = Colors.Green;
            this.ColorLineNotOK = Colors.Red;
            this.ColorFillNoSatisfy = Colors.Red;
            this.ScaleOfGraph = 1;
            this.UncoiledView = false;
            this.Opacity = 0.2;
            this.DrawMemberAxe = true;
            this.DrawNullAxe = true;
            this.UseLimitColor = TypeofColorsExtreme.UseVectorLimitColors;
            this.PrintOneValueFor2Sections = false;
            this.WillBeRotated = false;
            this.DrawHatch = true;
        }

        public Color ColorFill { get; set; }
        
        public Color ColorLine { get; set; }

        public Color ColorLineOK { get; set; }

        public Color ColorLineNotOK { get; set; }

        public double ScaleOfGraph { get; set; }

        public bool UncoiledView { get; set; }

        public double Opacity { get; set; }

        public TypeofColorsExtreme UseLimitColor { get; set; }

        public bool DrawMemberAxe { get; set; }

        public bool DrawNullAxe { get; set; }

        public bool WillBeRotated { get; set; }

        public bool DrawHatch { get; set; }

        public Color ColorFillNoSatisfy { get; set; }
        public bool PrintOneValueFor2Sections { get; set; }
    }
}
