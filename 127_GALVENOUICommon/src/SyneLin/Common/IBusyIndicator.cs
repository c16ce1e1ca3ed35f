/*
 * Busy indicator with settable busy flag, content, progress mode and value, a TimeSpan delay, and
 * two hide methods.
 */
using System;
using System.Windows;

namespace SyneLin.Common
{
    public interface IBusyIndicator
    {
        bool IsBusy { get; set; }
        object Content { get; set; }
        bool IsIndeterminate { get; set; }
        double ProgressValue { get; set; }
        TimeSpan Delay { get; set; }
        void Hide();
        void HideAsync();
    }
}
