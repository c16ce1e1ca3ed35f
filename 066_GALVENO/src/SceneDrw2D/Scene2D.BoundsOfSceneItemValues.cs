/*
 * Holds a minimum and a maximum value for the scene, both NaN until set.
 */
namespace GALVENO.SceneDrw2D
{
    // Базовый чертеж 
    public partial class Scene2D
    {
        public double MinSceneItemValue { get; set; }

        public double MaxSceneItemValue { get; set; }
    }
}
