/*
 * Turns wizard geometry definitions into view models for the wizard's geometry picker, and adds
 * three catch-all entries. Every method first loads a picture through the picture factory, using a
 * path from the path manager. It then builds either a general view model with a predicate over
 * items, or a typology view model that receives the shared proposal filter wrapper. For a typology
 * definition, the simplified DTO members are copied into AddConnectionGeometry and
 * AddConnectionMember objects, with null kept as null, and the neutral tooltip is looked up in the
 * Wizard resources.
 */
using PrideZa.ConDesignProposer.Common.Impl;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Connections.PresentationLogic.Properties;
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;
using System.Linq;
using System.Threading.Tasks;

namespace PrideZa.Connections.PresentationLogic.Factories
{
    /// <inheritdoc/>
    internal class GeometryDefinitionViewModelFactory : IGeometryDefinitionViewModelFactory
    {
        /// <summary>
        /// Neutral names of the three catch-all entries; each is passed as the first argument of a
        /// GeneralDefinitionViewModel, next to the localized text from Resources.
        /// </summary>
        private static readonly string AllGeometriesName = "AllGeometries";
        private static readonly string AllSeismicName = "AllSeismic";
        private static readonly string AllTimberName = "AllTimber";

        private readonly IGeometryDefinitionPictureFactory pictureFactory;
        private readonly IWizardPathManager wizardPathManager;
        /// <summary>
        /// One wrapper instance, handed to every typology view model this factory creates, so all
        /// of them refer to the same filter wrapper.
        /// </summary>
        private readonly IProposalFilterWrapper proposalFilterWrapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeometryDefinitionViewModelFactory"/> class.
        /// </summary>
        public GeometryDefinitionViewModelFactory(IGeometryDefinitionPictureFactory pictureFactory, IWizardPathManager wizardPathManager, IProposalFilterWrapper proposalFilterWrapper)
        {
            this.pictureFactory = pictureFactory;
            this.wizardPathManager = wizardPathManager;
            this.proposalFilterWrapper = proposalFilterWrapper;
        }

        /// <inheritdoc/>
        public async Task<IGeometryDefinitionViewModel> CreateAllGeometriesAsync()
        {
            byte[] image = await pictureFactory.GetPictureAsync(wizardPathManager.AllGeometriesImagePath);

            // The predicate accepts every item, so this entry applies no filtering.
            return new GeneralDefinitionViewModel(
                AllGeometriesName,
                Resources.AllGeometries,
                image,
                _ => true);
        }

        /// <inheritdoc/>
        public async Task<IGeometryDefinitionViewModel> CreateAllSeismicAsync()
        {
            byte[] image = await pictureFactory.GetPictureAsync(wizardPathManager.AllSeismicImagePath);

            return new GeneralDefinitionViewModel(
                AllSeismicName,
                Resources.AllSeismic,
                image,
                item => item.DesignData.IsSeismicTemplate);
        }

        /// <inheritdoc/>
        public async Task<IGeometryDefinitionViewModel> CreateAllTimberAsync()
        {
            byte[] image = await pictureFactory.GetPictureAsync(wizardPathManager.AllTimberImagePath);

            // An item passes when at least one of its typology's ordered members is timber
            // according to MemberMaterialHelper; a typology with no members fails, because Any on
            // an empty sequence is false.
            return new GeneralDefinitionViewModel(
                AllTimberName,
                Resources.AllTimber,
                image,
                item => item.DesignData.Typology.GetOrderedMembers().Any(member => MemberMaterialHelper.IsTimber(member)));
        }

        /// <inheritdoc/>
        public async Task<IGeometryDefinitionViewModel> CreateForTypologyAsync(WizardGeometryDefinition geometryDefinition)
        {
            // PicturePath is relative, so it is resolved to a full path before the picture is
            // loaded.
            byte[] image = await pictureFactory.GetPictureAsync(wizardPathManager.ImageFullPath(geometryDefinition.PicturePath));
            // Both helpers return null for null input, so a definition without CreateGeometry or
            // Tooltip still yields a view model, just with those arguments null.
            IAddConnectionGeometry addGeometry = CreateAddGeometry(geometryDefinition.CreateGeometry);
            string tooltip = CreateTooltip(geometryDefinition.Tooltip);

            // Name is excluded from JSON by JsonIgnore, so the value passed here is whatever the
            // code that read the definition assigned to it.
            return new TypologyDefinitionViewModel(
                geometryDefinition.Name,
                proposalFilterWrapper,
                geometryDefinition.FilterTypologies,
                image,
                geometryDefinition.HasConcreteBlock,
                geometryDefinition.IgnoreInclination,
                addGeometry,
                tooltip);
        }

        private string CreateTooltip(string tooltip)
        {
            if (tooltip == null)
            {
                return null;
            }

            // The neutral tooltip text serves as the lookup key in the Wizard resource manager.
            return TranslationHelper.GetByNeutralStringAsKey(tooltip, Wizard.ResourceManager, "Wizard");
        }

        private IAddConnectionGeometry CreateAddGeometry(WizardCreateGeometry createGeometry)
        {
            if (createGeometry == null)
            {
                return null;
            }

            // ConnectedMembers keeps the enumeration order of the source collection, which matters
            // for connected members; a null collection stays null rather than becoming empty, and
            // null entries become null members.
            return new AddConnectionGeometry()
            {
                BearingMember = CreateAddMember(createGeometry.BearingMember),
                ConnectedMembers = createGeometry.ConnectedMembers?.Select(CreateAddMember).ToList()
            };
        }

        /// <summary>
        /// Copies the three values unchanged; Direction and Pitch get no unit conversion or range
        /// check here.
        /// </summary>
        private IAddConnectionMember CreateAddMember(WizardCreateMember member)
        {
            if (member == null)
            {
                return null;
            }

            return new AddConnectionMember()
            {
                ContinuityType = member.ContinuityType,
                Direction = member.Direction,
                Pitch = member.Pitch
            };
        }
    }
}
