using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    /// <summary>
    /// Owns objects added to _clean_up_list and disposes them together when the context is
    /// disposed.
    /// </summary>
    internal class marshal_context : IDisposable
    {
        public class ConversionFrame
        {
           
        }

        public class ConversionEvent
        {
            
        }
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
        
        /// <summary>
        /// Only the disposing path cleans up; with false nothing is released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                this.DisposeCleanUpList();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Entries are disposed in list order; entries that are not IDisposable are skipped, and
        /// the list is then cleared, so a second Dispose does not dispose them again.
        /// </summary>
        private void DisposeCleanUpList()
        {
            var iterator = this._clean_up_list.GetEnumerator();
            Object current;
            Object temp;
            while (iterator.MoveNext())
            {
                current = iterator.Current;
                temp = current as IDisposable;
                if (temp != null)
                {
                    ((IDisposable)temp).Dispose();
                }
            }
            this._clean_up_list.Clear();

            GC.KeepAlive(this);

        }
    }
}
