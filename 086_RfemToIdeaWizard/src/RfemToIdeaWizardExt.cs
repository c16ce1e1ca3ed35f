/*
 * Declares a six-argument callback whose last argument is passed by reference, and the contract a
 * caller implements to start the project manager from RFEM.
 */
using RFEM5Support;

delegate void NextProcessCall<T1, T2, T3, T4, T5, T6>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, ref T6 arg6);

namespace RfemToIdeaWizard
{
    public interface IProjectManagerRfem
    {
        string StartFromPM( Rfem5Link rfem, int myDesignCode, string filename,bool updateAndAnalyse, SelectionDescriptorSerializable SelectionDescriptorSerializable, SyneLin.ConnectionHelper.CallerManager CallerManager);
    }
}
