using System;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        // 2D-объекты изменяются при перемещении точки просмотра в ту или иную сторону или наклоне камеры       

        [Flags]
        public enum DependtToOutputFlags
        {
            /// <summary>
            /// Explicitly specifies that a Boundary is not dependent on the 
            /// output device.
            /// </summary>
            Nothing = 0,

            /// <summary>
            /// Explicitly specifies that a Boundary is dependent on the 
            /// output device. If line with 0 width 
            /// exists - dependention also exists.
            /// </summary>
            WithoutZerroThickness = 0x01,
        };
    }
}
