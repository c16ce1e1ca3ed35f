/*
 * Keeps the ElroLia model pointer and the unit and sign values for result conversion.
 * Dispose(true) calls ReleaseResources and then suppresses finalization.
 */
using System;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using PrideZa.Plugin;
using PrideZa.Plugin.Messages;
using ElroLiaToIOMLib;

namespace ElroLiaToIOMLib
{
    public partial class ResultsAxisFactory : IDisposable
    {
        unsafe private IElroLiaModel *m_axisModel;

        /// <summary>
        /// Unit factor and sign multipliers held for the whole factory.
        /// </summary>
        double knunit;
        double vySign;
        double vzSign;
        double mySign;

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
