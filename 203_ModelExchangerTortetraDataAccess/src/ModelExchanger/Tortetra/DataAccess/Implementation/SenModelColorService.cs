using System.Linq;
using DataModelDataAccess;
using ModelExchanger.Tortetra.DataAccess.Implementation.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;

namespace ModelExchanger.Tortetra.DataAccess.Implementation.Interfaces
{
    public interface ISenModelColorService
    {
        /// <summary>Gives every object of the model that has no display colour one.</summary>
        void CreateColors(SenModel senModel);
    }
}

namespace ModelExchanger.Tortetra.DataAccess.Implementation
{
    /// <summary>
    /// Gives materials without a colour one from a fixed palette, in the order of the model, so
    /// that the same model always gets the same colours.
    /// </summary>
    public sealed class SenModelColorService : ISenModelColorService
    {
        private static readonly int[] Palette =
        {
            unchecked((int)0xFF808080), unchecked((int)0xFF4682B4), unchecked((int)0xFFCD853F), unchecked((int)0xFF2E8B57),
            unchecked((int)0xFFB22222), unchecked((int)0xFF9370DB), unchecked((int)0xFFDAA520), unchecked((int)0xFF20B2AA)
        };

        public void CreateColors(SenModel senModel)
        {
            var materials = senModel.AllObjects.OfType<SenStructuralMaterial>().ToArray();
            for (int i = 0; i < materials.Length; i++)
            {
                materials[i].Color = materials[i].Color ?? Palette[i % Palette.Length];
            }
        }
    }
}
