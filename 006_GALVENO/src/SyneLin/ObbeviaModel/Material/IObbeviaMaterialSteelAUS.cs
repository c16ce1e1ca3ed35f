/*
 * Holds settable steel strengths: the specified minimum yield and tensile values and their
 * counterparts used in calculations.
 */
namespace SyneLin.ObbeviaModel.Material;

public interface IObbeviaMaterialSteelAUS
{
    // 規格最小降伏点強さ
    double fy { get; set; }
    // 規格最小引張強さ
    double fu { get; set; }
    // 計算用降伏点強さ
    double PhiOMFy { get; set; }
    // 計算用引張強さ
    double PhiOMFu { get; set; }

    string MaterialStrengthList { get; set; }
}
