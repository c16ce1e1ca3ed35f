/*
 * Holds six load components as doubles: Nx, Vy, Vz, Mx, My and Mz.
 */
namespace PrideZa.ConDesignProposer.Common.Models
{
    public class UserLoad
    {
        public double Nx { get; set; }
        public double Vz { get; set; }
        public double My { get; set; }
        public double Mx { get; set; }
        public double Vy { get; set; }
        public double Mz { get; set; }
    }
}
