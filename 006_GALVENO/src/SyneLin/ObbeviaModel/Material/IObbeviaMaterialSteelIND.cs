/*
 * Holds settable steel minimum yield and tensile strengths, plus a partial factor for each
 * strength used in calculations.
 */
namespace SyneLin.ObbeviaModel.Material;

public interface IObbeviaMaterialSteelIND
{
    // 規格最小降伏点強さ
    double fy { get; set; }
    // 規格最小引張強さ
    double fu { get; set; }
    // 計算用降伏点強さの分項係数
    double GammaOVfy { get; set; }
    // 計算用引張強さの分項係数
    double GammaOVfu { get; set; }

    string MaterialStrengthList { get; set; }
}
