/*
 * Holds a raw native model pointer and the double fields knunit, vySign, vzSign and mySign;
 * disposing releases resources only on the explicit Dispose path, after which finalization is
 * suppressed.
 */
using System;
using ElroLiaToIOMLib;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel;
using System.Numerics;
using PrideZa.Plugin;
using ElroLia;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Converts ElroLia results to Idea Model
    /// </summary>
    public partial class ResultsAxisFactory : IDisposable
    {
        private unsafe IElroLiaModel* m_axisModel;

        private double knunit;
        private double vySign;
        private double vzSign;
        private double mySign;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
