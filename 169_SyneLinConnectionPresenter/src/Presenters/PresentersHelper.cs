/*
 * Holds the shared label font and colour constants, plus an extension method that caps a colour's
 * alpha when the setup's palette asks for transparency.
 */
using SyneLin.WsBase.SharedSettings;
using System;
using System.Linq;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
    static class PresentersHelper
    {
        public const string FontFamilyName = "Tahoma";

        public const float FontSize = 10f;

        public static readonly System.Windows.Media.Color LabelBackgroundColor = System.Windows.Media.Colors.White;

        public static readonly System.Windows.Media.Color LabelColor = System.Windows.Media.Colors.Black;

        public static readonly System.Windows.Media.Color LCSAxisXColor = System.Windows.Media.Colors.Red;

        public static readonly System.Windows.Media.Color LCSAxisYColor = System.Windows.Media.Colors.Green;

        public static readonly System.Windows.Media.Color LCSAxisZColor = System.Windows.Media.Colors.Blue;

        /// <summary>
        /// Color is passed by value, so the caller's variable is unchanged and only the returned
        /// colour is capped. A null setup or palette leaves the colour unchanged. For example,
        /// alpha 200 becomes 45, while alpha 30 stays 30.
        /// </summary>
        public static Color SetAccToSetup(this Color color, IStructMemberPresenterSetup setup)
        {
            if (setup != null && setup.PaletteSetting?.TransparencySetting == Transparency.Transparent)
            {
                color.A = Math.Min(color.A, (byte)45);
            }

            return color;
        }
    }
}
