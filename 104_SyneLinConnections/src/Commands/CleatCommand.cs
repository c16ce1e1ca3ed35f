/*
 * Declares part of a connection command class with a fixed Guid whose flags, constants and
 * cross-section reference are static, so all instances share them.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using System.Runtime.InteropServices;

namespace SyneLin.Connections.Commands
{
    [Guid("460CE8C5-9F97-466C-8C32-A0607B4777E0")]
    public partial class CleatCommand : ConnectionCommandBase
    {
        public CleatCommand() { }

        /// <summary>
        /// Static flags default to false and persist across instances.
        /// </summary>
        private static bool isInitialized;

        private static bool isUpdateRequired;

        private static bool isDirty;

        private const double Tolerance = 1E-06;

        private const char nullCharacter = '\0';

        private const char firstCode = 'a';

        private const char secondCode = 'b';

        private const char thirdCode = 'c';

        private const char fourthCode = 'd';

        /// <summary>
        /// Stays null until assigned elsewhere.
        /// </summary>
        private static ICrossSection crossSection = null;
    }
}
