/*
 * Holds settable concrete inputs: design strength, secant stiffness and two compressive strain
 * limits.
 */
namespace SyneLin.ObbeviaModel.Material;

public interface IObbeviaMaterialConcreteIND
{
    // 設計基準強度
    double Fck { get; set; }
    // 割線剛性
    double Ecm { get; set; }
    // 圧縮ひずみ度_ε'cu
    double Epsc2 { get; set; }
    // 圧縮終局ひずみ度
    double Epscu2 { get; set; }
}
