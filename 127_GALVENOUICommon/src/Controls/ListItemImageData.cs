namespace GALVENO.UI.Common.Controls
{
    /// <summary>
    /// Equality is inherited, so ImagePath, Image and Name play no part in comparing items.
    /// </summary>
    public class ListItemImageData : ListItemData
    {
        #region Properties

        /// <summary>
        /// Gets or sets the image path.
        /// </summary>
        /// <value>
        /// The image path.
        /// </value>
        public string ImagePath { get; set; }

        /// <summary>
        /// Gets or sets the drawn image.
        /// </summary>
        /// <value>
        /// The drawn image.
        /// </value>
        private object image;
        public object Image
        {
            get
            {
                return image;
            }

            set
            {
                // Only Image goes through SetProperty. ImagePath and Name are plain properties and
                // raise no notification.
                SetProperty(ref image, value);
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }
        #endregion
    }
}
