
/*
 * Connects a native mesh generator's callbacks to the solver's action queue. Both constructors
 * point the delegate fields at IsInterrupt and ProgressStepSimple and build gWrap from them, which
 * a caller copies into unmanaged memory and hands to native code. Each progress callback starts a
 * background task that posts a scaled TaskProgress message and a quit request, waits for the reply
 * and stores it in quit, which native code later reads through IsInterrupt. Keeping the delegates
 * in fields ties them to this object, so it must stay reachable for as long as native code may
 * call back.
 */
using static SolverM.NewCommunication;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;



namespace SolverM
{
    public class GenexMessages
    {
        #region FIELDS

        public List<GCHandle> handles = new List<GCHandle>();
        /// <summary>
        /// Written by the progress task and read by native calls to IsInterrupt on other threads,
        /// so every access goes through quit_lock.
        /// </summary>
        bool quit;
        object quit_lock = new object();
        MyQueue<NewCommunication.Action> actions;
        /// <summary>
        /// Sum of discontinuity lines and surfaces, set only by the first constructor and raised to
        /// 1 when both lists are empty.
        /// </summary>
        int iCount;
        int iCount1D;
        int iCount1D_last;
        int iCount2D_last;
        int iCount3D_last;
        int iCount2DM_last;
        int iCount3DM_last;
        Guid guid;
        int id;
        /// <summary>
        /// Last raw, unscaled progress that was sent; it starts at 0, so the first report needs a
        /// value above 5.
        /// </summary>
        double lastPercent;

        #endregion FIELDS

        #region PROPERTIES

        public GenexWrap gWrap { get; private set; }

        #endregion PROPERTIES

        #region CONSTRUCTORS

        public GenexMessages(Guid guid, int id, MyQueue<NewCommunication.Action> actions, VelkaData.Discontinuity d)
        {
            this.guid = guid;
            this.id = id;
            this.actions = actions;

            iCount1D = d.lines.line.Count; iCount += iCount1D;
            iCount += d.surfaces.surface.Count;
            if (iCount < 1) { iCount = 1; }

            isInterrupt = IsInterrupt; progressStepSimple = ProgressStepSimple;
            gWrap = new GenexWrap(isInterrupt, progressStepSimple);
        }

        (float percent, float add)? progressScale;
        public GenexMessages(Guid guid, int id, MyQueue<NewCommunication.Action> actions, VelkaData vd = null, (float percent,float add)? progress = null)
        {
            this.guid = guid;
            this.id = id;
            this.actions = actions;
            this.progressScale = progress;

            isInterrupt = IsInterrupt; progressStepSimple = ProgressStepSimple;
            gWrap = new GenexWrap(isInterrupt, progressStepSimple);

        }

        #endregion CONSTRUCTORS

        #region METHODS

        public bool IsInterrupt()
        {
            lock (quit_lock)
            {
                return quit;
            }
        }

        public void ProgressStepSimple(double progress)
        {
            _ = Task.Run(() => ProgressStepSimpleCall(progress)).ConfigureAwait(false);
        }

        public async void ProgressStepSimpleCall(double progress)
        {
            // Throttle on raw values: after 10 is sent, 15 is skipped and 15.5 is sent; values
            // above 100 are never sent.
            if (progress > (lastPercent + 5) && progress <= 100.0)
            {
                var bProp = progress;
                lastPercent = bProp;

                if (progressScale != null) { bProp = progressScale.Value.percent + progressScale.Value.add * bProp; }

                actions.EnqueueMy(new Message(new TaskProgress(guid, id, bProp)));

                var qReq = new GetIsQuitRequest();
                actions.EnqueueMy(qReq);

                // Waits at most 15 s for the quit reply, or without limit under a debugger; when
                // no answer has been set, quit keeps its previous value.
                int time = 15000;
                if (System.Diagnostics.Debugger.IsAttached) { time = -1; }

                _ = await Task.Run(() => qReq.quitSetEvent.WaitOne(time)).ConfigureAwait(false);

                if (qReq.quit != null)
                {
                    lock (quit_lock)
                    {
                        quit = qReq.quit.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the final 100, scaled like the other reports and bypassing the 5-point rule;
        /// nothing is sent if a raw 100 was already reported.
        /// </summary>
        public void ProgressStep100()
        {
            if (lastPercent < 100.0)
            {
                var bProp = 100.0;
                lastPercent = bProp;
                if (progressScale != null) { bProp = progressScale.Value.percent + progressScale.Value.add * bProp; }

                actions.EnqueueMy(new Message(new TaskProgress(guid, id, bProp)));
            }
        }

        public delegate bool CallbackIsInterrupt();
        public delegate void CallbackProgressStep(int iAction, int iMacro, double dStep, int iCountN, int iCount1D, int iCount2D, int iCount3D);
        public delegate void CallbackProgressStepSimple(double progress);

        CallbackIsInterrupt isInterrupt;
        CallbackProgressStepSimple progressStepSimple;

        #endregion METHODS

        /// <summary>
        /// Six pointer slots in declaration order; StructureToPtr copies them in that order, so
        /// reordering the fields changes what native code reads. The ProgressStep slot and the
        /// three rezerva slots hold zero.
        /// </summary>
        public struct GenexWrap
        {
            private IntPtr IsInterrupt;
            private IntPtr ProgressStep;
            private IntPtr ProgressStepSimple;
            private IntPtr rezerva2;
            private IntPtr rezerva3;
            private IntPtr rezerva4;

            public GenexWrap(CallbackIsInterrupt IsInterrupt, CallbackProgressStepSimple ProgressStepSimple)
            {
                this.IsInterrupt = Marshal.GetFunctionPointerForDelegate(IsInterrupt);
                this.ProgressStep = IntPtr.Zero;
                this.ProgressStepSimple = Marshal.GetFunctionPointerForDelegate(ProgressStepSimple);
                rezerva2 = IntPtr.Zero;
                rezerva3 = IntPtr.Zero;
                rezerva4 = IntPtr.Zero;
            }
        }
    }
}
