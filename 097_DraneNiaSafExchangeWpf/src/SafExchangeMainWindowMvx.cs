/*
 * Sets the main window's size from the application mode: 800 by 400 when the external service
 * reports an export run, otherwise 1250 by 850.
 */
using System;
using DraneNia.SafExchange.Core.Contracts.Application;
using DraneNia.Kernel.Common.Contracts.Application.Wpf;
using DraneNia.Kernel.ApplicationShared.Implementation.Application;
using DraneNia.Kernel.MvvmCross.Wpf.Window;

namespace DraneNia.SafExchange.Wpf
{
    internal class SafExchangeMainWindowMvx : MainWindowMvx
    {
        public SafExchangeMainWindowMvx(System.Windows.Window window, Func<IWpfExternal> coreExternalMaker) : base(window, coreExternalMaker)
        {
        }

        public override void PrepareDimensions()
        {
            // If CoreExternal is not an ISafExchangeExternal, the cast gives null and the default
            // large size applies.
            ISafExchangeExternal safExchangeExternal = this.CoreExternal as ISafExchangeExternal;
            if (safExchangeExternal != null)
            {
                if (safExchangeExternal.IsExport)
                {
                    this.Window.Height = 400;
                    this.Window.Width = 800;
                    // Returning early keeps the default size below from overwriting the export
                    // size.
                    return;
                }
            }

            this.Window.Height = 850;
            this.Window.Width = 1250;
        }
    }
}
