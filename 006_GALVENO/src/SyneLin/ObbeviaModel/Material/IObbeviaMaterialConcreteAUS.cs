/*
 * Exposes one settable concrete compressive strength that is used in calculations.
 */
namespace SyneLin.ObbeviaModel.Material;

public interface IObbeviaMaterialConcreteAUS
{
    // 計算用圧縮強度
    double Fc { get; set; }
}
