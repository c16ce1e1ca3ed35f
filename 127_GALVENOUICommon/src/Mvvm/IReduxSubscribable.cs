using Redux;

namespace GALVENO.UI.Common.Mvvm
{
    /// <summary>
    /// Represents possibility to subscribe viewmodel to incoming store changes.
    /// </summary>
    public interface IReduxSubscribable
    {
        /// <summary>
        /// Subscribes display parameters control to store changes.
        /// In <see cref="SubsribeStoreChanges()"/>, it is important to save the reference to the unsubscribe function, 
        /// while <see cref="UnsubsribeStoreChanges"/> invokes the unsubscribe function.
        /// (Generally, when we subscribe to store and if this object is deleted without unsubscription, the subscribed function 
        /// will remain referenced and cause the garbage collector not to release the object.
        /// It is then necessary to ensure an unsubscribe before releasing the object.)
        /// </summary>
        void SubsribeStoreChanges();

        /// <summary>
        /// Unsubscribes graphics control to store changes.
        /// <see cref="SubsribeStoreChanges()"/> for futher details.
        /// </summary>
        void UnsubsribeStoreChanges();
    }
}
