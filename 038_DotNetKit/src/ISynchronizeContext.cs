namespace DotNetKit
{
    /// <summary>
    /// <para>
    /// The Synchronize interface represents a context in which a <see cref="System.Delegate"/> call can be marshalled into. <br/>
    /// We have 2 main kinds of Synchronize classes: SynchronizeApi and SynchronizeModelView. SynchronizeModelView is based on the
    /// <see cref="System.Windows.Forms.UserControl"/> class. <br/>
    /// SynchronizeApi does not depend on Windows Form components available in the API references. <br/>
    /// On Windows, SynchronizeApi uses a CoreDispatcher (If available) to process marshalled calls or an hidden
    /// Window message loop. (If there is not a CoreDispatcher available).
    /// </para>
    /// <para>
    /// <em><b>Warning! </b></em> SynchronizeApi should not be used to update script windows User Interface elements.
    /// Please use SynchronizeModelView instead since it was specifically designed for this purpose.
    /// It is a technical limitation of the Tekla Structures Application window and its interaction with embedded
    /// <see cref="System.Windows.Forms.ModelessDialog"/>.
    /// </para>
    /// </summary>
    public interface ISynchronizeContext
    {
        /// <summary>
        /// Enqueue an <see cref="AsyncResult"/> to be invoked in the context.
        /// </summary>
        /// <param name="ar">The async result to enqueue</param>
        void ContextEnqueue(AsyncResult ar);

        /// <summary>
        /// OBSOLETE: This method will be removed in next major version of Tekla.Extensibility.Utilities!
        /// </summary>
        /// It's not thread safe.
        /// <returns>Callback <see cref="Synchronize.IdleCall" />.</returns>
        Synchronize.IdleCall GetContextIdleCallbackHandler();

        /// <summary>
        /// Process all enqueued the async results in the context.
        /// </summary>
        void ContextRun();

        /// <summary>
        /// Checks if the calling thread in the marshalling thread.
        /// </summary>
        /// <returns><em>True</em> if the current thread is the marshalling thread, <em>false</em> otherwise.</returns>
        bool ContextRunningInSynchronizationThread();

        /// <summary>
        /// OBSOLETE: This method will be removed in next major version of Tekla.Extensibility.Utilities!
        /// Sets an idle call-back handler.
        /// </summary>
        /// <param name="callback"> The call-back handler <see cref="Synchronize.IdleCall" />.</param>
        /// Setting an idle call-back handler is not thread safe.
        void SetContextIdleCallbackHandler(Synchronize.IdleCall callback);
    }
}
