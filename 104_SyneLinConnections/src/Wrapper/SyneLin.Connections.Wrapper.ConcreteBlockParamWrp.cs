/*
 * Presents a concrete block's settings as an IConcreteBlockParam by forwarding nearly every
 * property to the wrapped ConcreteBlockData, so reading or writing through the wrapper reads or
 * changes that data object. The foundation concrete material and the shear iron cross-section are
 * the exceptions: they are held only in fields of this wrapper and are never written to the data.
 * The constructor hands the engine and data to the base wrapper and then calls Init.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.OpenModel.Parameters;
using System.Windows;

namespace SyneLin.Connections.Wrapper
{
    /// <summary>
    /// The concrete block parameter wrapper.
    /// </summary>
    public class ConcreteBlockParamWrp : ConnectionParamWrapper<Data.ConcreteBlockData>, IConcreteBlockParam
    {
        /// <summary>
        /// Held only by this wrapper, not by the data object; it starts null and stays null until
        /// FoundationMaterial is set, and nothing here fills it from MatConcreteName.
        /// </summary>
        private IMatConcrete foundationMaterial;
        /// <summary>
        /// Held only by this wrapper like the material field; it starts null and nothing here
        /// resolves it from ShearIronCssName.
        /// </summary>
        private ICrossSection shearIronCss;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConcreteBlockParamWrp"/> class.
        /// </summary>
        /// <param name="engine">Script engine.</param>
        /// <param name="data">The concrete block data.</param>
        public ConcreteBlockParamWrp(IConnectionScriptEngine engine, Data.ConcreteBlockData data)
            : base(engine, data)
        {
            // Called last, after the base constructor has run with the engine and data.
            this.Init();
        }

        /// <summary>
        /// Gets or sets the id of operation.
        /// </summary>
        public int OperationId
        {
            get { return this.Data.OperationId; }
            set { this.Data.OperationId = value; }
        }

        /// <summary>
        /// Gets or sets the name of object.
        /// </summary>
        public string Name
        {
            get { return this.Data.Name; }
            set { this.Data.Name = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether value is active or inactive.
        /// </summary>
        public bool IsActive
        {
            get { return this.Data.IsActive; }
            set { this.Data.IsActive = value; }
        }

        /// <inheritdoc/>
        public string MatConcreteName
        {
            // Only the name is stored in the data; changing it does not update FoundationMaterial,
            // which is set on its own.
            get => this.Data.MatConcreteName;
            set => this.Data.MatConcreteName = value;
        }

        /// <inheritdoc/>
        public NumberGroups FoundationBlockOffset
        {
            get => this.Data.FoundationBlockOffset;
            set => this.Data.FoundationBlockOffset = value;
        }

        /// <inheritdoc/>
        public double FoundationBlockHeight
        {
            get => this.Data.FoundationBlockHeight;
            set => this.Data.FoundationBlockHeight = value;
        }

        /// <inheritdoc/>
        public Data.ShearForceTransferMethods ShearForceTransfer
        {
            get => this.Data.ShearForceTransfer;
            set => this.Data.ShearForceTransfer = value;
        }

        /// <inheritdoc/>
        public string ShearIronCssName
        {
            // Changing this name leaves ShearIronCss untouched; the two are set independently.
            get => this.Data.ShearIronCssName;
            set => this.Data.ShearIronCssName = value;
        }

        /// <inheritdoc/>
        public double ShearIronLength
        {
            get => this.Data.ShearIronLength;
            set => this.Data.ShearIronLength = value;
        }

        /// <inheritdoc/>
        public Point ShearIronPosition
        {
            get => this.Data.ShearIronPosition;
            set => this.Data.ShearIronPosition = value;
        }

        /// <inheritdoc/>
        public double ShearIronRotation
        {
            get => this.Data.ShearIronRotation;
            set => this.Data.ShearIronRotation = value;
        }

        /// <inheritdoc/>
        public Data.BasePlateContactType BasePlateContact
        {
            get => this.Data.BasePlateContact;
            set => this.Data.BasePlateContact = value;
        }

        /// <inheritdoc/>
        public double BasePlateContactThickness
        {
            get => this.Data.BasePlateContactThickness;
            set => this.Data.BasePlateContactThickness = value;
        }

        /// <inheritdoc/>
        public IMatConcrete FoundationMaterial
        {
            // Setting this changes only the wrapper's field, so a new wrapper built over the same
            // data starts with null again.
            get => this.foundationMaterial;
            set => this.foundationMaterial = value;
        }

        /// <inheritdoc/>
        public ICrossSection ShearIronCss
        {
            get => this.shearIronCss;
            set => this.shearIronCss = value;
        }
    }
}
