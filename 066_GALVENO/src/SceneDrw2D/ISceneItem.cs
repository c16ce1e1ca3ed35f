using System.Windows;

namespace GALVENO.SceneDrw2D
{
    // основной интерфейс для всех объектов 2d-сцены 
    public interface ISceneItem
    {
        // Координаты элемента...
        GALVENO.GiCL2D.Rect2D Boundary { get; }
        // Графическое ОС, относительно которого размещен элемент...
        Scene2D Owner { get; set; }
        // Пользовательское поле... 

        object Tag { get; set; } // 3.17  

        object ToolTip { get; set; } // 3.16  
        // Вызов элемента на вывод в графическое ОС...
        bool Draw(ISceneDC context);
        // Проверка зависимости элемента от устройства вывода...
        bool IsDependToOutput(ISceneDC context, Scene2D.DependtToOutputFlags flags);
    }
}
