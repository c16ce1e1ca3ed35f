/*
 * Holds what the add-connection wizard collects about a new item: its name, description, the
 * chosen design code and subcode, and one MaterialDefaults object for each of the EN, AISC, CSA,
 * AS, SP, GB, IS and HKG properties. Every MaterialDefaults property starts with its own new
 * instance, so a reader gets a non-null object unless something assigns null.
 */
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.SharedSettings.Models;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
    public class AddConnectionProperties
    {
        /// <summary>
        /// Name of item.
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// Description of item.
        /// </summary>
        public string ItemDescription { get; set; }

        /// <summary>
        /// The full namespace ties Codes and Subcodes to PrideZa.SharedSettings.Models, not to the
        /// other imported models namespace.
        /// </summary>
        public PrideZa.SharedSettings.Models.Codes DesignCode { get; set; }

        public PrideZa.SharedSettings.Models.Subcodes DesignSubcode { get; set; }

        public MaterialDefaults EN { get; set; } = new MaterialDefaults();

        public MaterialDefaults AISC { get; set; } = new MaterialDefaults();

        public MaterialDefaults CSA { get; set; } = new MaterialDefaults();

        public MaterialDefaults AS { get; set; } = new MaterialDefaults();

        public MaterialDefaults SP { get; set; } = new MaterialDefaults();

        public MaterialDefaults GB { get; set; } = new MaterialDefaults();

        public MaterialDefaults IS { get; set; } = new MaterialDefaults();

        public MaterialDefaults HKG { get; set; } = new MaterialDefaults();
    }
}
