using System;

namespace SyneLin.Common
{
    /// <summary>
    /// Interface serves for subscription of emiting of Idle event.
    /// </summary>
    public interface IIdleEvent
    {
        /// <summary>
        /// Subscribed function (Action).
        /// </summary>
        event Action OnIdle;
    }

    /// <summary>
    /// Provides limited possibility of generating an idle event.
    /// </summary>
    public interface IIdleEventGenerator : IIdleEvent
    {
        /// <summary>
        /// Starts the event generator.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops the event generator.
        /// </summary>
        void Stop();

        /// <summary>
        /// Generates the idle event (only needed if we want to emit OnIdle at any other time than IdleEventGenerator.DelayTime).
        /// </summary>
        void RaiseIdle();

        /// <summary>
        /// Whether the generator is running, between Start and Stop.
        /// </summary>
        bool IsEnabled { get; }
    }


}
