/*
 * Supplies the ten shared properties that both result classes inherit, as plain read-write
 * auto-properties. None is computed from another, and the empty constructor leaves each at its
 * default.
 */
using SyneLin.Connections.Data;
using SyneLin.OpenModel;

namespace PrideZa.ConnectionBasicTypes
{
    public class BaseCheckResDataExt : IBaseCheckResData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nothing keeps LoadCaseId and LoadCase in step.
        /// </summary>
        public int LoadCaseId { get; set; }
        public string LoadCase { get; set; }
        public double MaxUnityCheck { get; set; }
        public bool CheckStatus { get; set; }
        public bool LimitCheckStatus { get; set; }
        public string Form { get; set; }
        public double UnityCheckTension { get; set; }
        public double UnityCheckShear { get; set; }

        public BaseCheckResDataExt()
        {
        }
    }
}
