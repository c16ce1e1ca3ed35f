/*
 * Keeps a small record in a named memory-mapped file guarded by a named mutex, shared by all
 * processes of the same Windows user; both names end with the user's SID, so each user gets
 * separate objects. The record is a serialized int array: slot 0 holds the next licence-check time
 * as seconds after 1 January 2000, and the later slots hold IDs of running processes. Each
 * operation passes a lambda to WithNamedMutexAndMemoryMappedFile, which loads the array under the
 * mutex, hands it over as a list and writes back whatever list the lambda returns. WriteAppToList
 * registers the current process and hooks application exit to RemoveAppFromList, and TryToSignOut
 * uses the resulting process count to decide whether to return the licence.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using System.Threading;
using SyneLin.LTools;
using PrideZa.Diagnostics;

namespace PrideZa.Protection
{
    internal static class IdeaVerifyRunning
    {
        private const string IdeaVerifyRunningName = "IdeaVerifyRunning";
        private const string IdeaVerifyRunningMutexName = "IdeaVerifyRunningMutex";
        private const string IdeaLicDialogEvent = "IDEA_LIC_DIALOG_EVENT";
        private const string IdeaLicenceChangedMsg = "IdeaLicenceChanged";
        private const string IdeaCredentialsMutexName = "IdeaCredentialsMutex";

        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("tools.running");
        /// <summary>
        /// Capacity of the mapping in bytes; the serialized array must fit in it, and the write
        /// path zeroes the view with a buffer of this size.
        /// </summary>
        private static readonly long MemoryMappedStreamSize = 20480L;
        /// <summary>
        /// Opened on first use and kept in this static field for the life of the process, which
        /// keeps the named mapping open while this process runs.
        /// </summary>
        private static MemoryMappedFile memoryMappedFile = null;

        /// <summary>
        /// Receives the loaded list, which is not null but may be empty, and returns the list to
        /// store, or null to leave the shared data unchanged.
        /// </summary>
        internal delegate List<int> MemoryMappedViewStreamAction(List<int> loadedProcessesList);

        /// <summary>
        /// The SID string of the current Windows identity; every named object below is suffixed
        /// with it.
        /// </summary>
        internal static string CurrentUser()
        {
            return WindowsIdentity.GetCurrent().User.Value;
        }

        internal static string GetIdeaVerifyRunningName()
        {
            return IdeaVerifyRunningName + CurrentUser();
        }

        internal static string GetIdeaVerifyRunningMutexName()
        {
            return IdeaVerifyRunningMutexName + CurrentUser();
        }

        internal static string GetIdeaCredentialsMutexName()
        {
            return IdeaCredentialsMutexName + CurrentUser();
        }

        internal static string GetIdeaLicDialogEventName()
        {
            return IdeaLicDialogEvent + CurrentUser();
        }

        internal static string GetIdeaLicenceChangedMsg()
        {
            return IdeaLicenceChangedMsg + CurrentUser();
        }

        /// <summary>
        /// Runs action on the shared array while holding the per-user mutex, so read-modify-write
        /// sequences from different processes don't interleave. Any exception, including one thrown
        /// by action, is logged and swallowed, so callers get no failure signal.
        /// </summary>
        public static void WithNamedMutexAndMemoryMappedFile(MemoryMappedViewStreamAction action)
        {
            ideaLogger.LogTrace("WithNamedMutexAndMemoryMappedFile start.");
            string mutexName = GetIdeaVerifyRunningMutexName();
            bool createdNew;
            // initiallyOwned is false, so ownership comes only from WaitMutex below; createdNew
            // only reports whether the mutex already existed.
            Mutex mutex = new Mutex(false, mutexName, out createdNew);
            ideaLogger.LogDebug((createdNew ? "Created" : "Opened") + " named mutex '" + mutexName + "'.");
            bool acquired = false;
            try
            {
                ideaLogger.LogTrace("Acquiring named mutex '" + mutexName + "'...");
                // Blocks with no timeout until the mutex is free or abandoned.
                acquired = WaitMutex(mutex);
                string fileName = GetIdeaVerifyRunningName();
                // CreateOrOpen attaches to a mapping of the same name already made by another
                // process, or creates it.
                if (memoryMappedFile == null)
                {
                    ideaLogger.LogDebug("Creating memory mapped file '" + fileName + "'...");
                    memoryMappedFile = MemoryMappedFile.CreateOrOpen(fileName, MemoryMappedStreamSize);
                }
                else
                {
                    ideaLogger.LogTrace("Memory mapped file '" + fileName + "' has already been opened.");
                }

                ideaLogger.LogDebug("Creating view for stream...");
                using (MemoryMappedViewStream stream = memoryMappedFile.CreateViewStream())
                {
                    ideaLogger.LogTrace(string.Format("Opened stream size = {0} bytes", stream.Length));
                    BinaryFormatter formatter = new BinaryFormatter();
                    // The binder lets only int[] through, so any other type in the stream makes
                    // Deserialize throw, and the catch below turns that into an empty list.
                    formatter.Binder = new Int32ArrayBinder();
                    object loaded = null;
                    // A freshly created mapping is all zeros; skipping Deserialize there avoids a
                    // certain failure and yields the empty list.
                    if (!StreamContainsOnlyZeros(stream))
                    {
                        try
                        {
                            ideaLogger.LogDebug("Loading data...");
                            loaded = formatter.Deserialize(stream);
                        }
                        catch (Exception ex)
                        {
                            ideaLogger.LogDebug("Load failed", ex);
                        }
                    }

                    int[] items;
                    // A zeroed mapping and a failed load both end here, so the action sees an
                    // empty list instead of an error.
                    if (loaded == null)
                    {
                        ideaLogger.LogTrace("No data loaded, creating empty list.");
                        items = Array.Empty<int>();
                    }
                    else
                    {
                        items = (int[])loaded;
                        ideaLogger.LogDebug(string.Format("Loaded {0} items.", items.Length));
                    }

                    List<int> loadedList = new List<int>(items);
                    ideaLogger.LogTrace(string.Format("Calling action, items = {0}...", loadedList.Count));
                    // The action may change loadedList in place and return it; returning null
                    // means read-only access, and nothing is written.
                    List<int> resultList = action(loadedList);
                    ideaLogger.LogTrace("Action exited, returned items = " + (resultList == null ? "null" : resultList.Count.ToString()) + ".");
                    if (resultList != null)
                    {
                        ideaLogger.LogTrace("Converting data...");
                        int[] data = resultList.ToArray();
                        ideaLogger.LogTrace(string.Format("Storing data, stream size = {0}, buffer size = {1}...", stream.Length, MemoryMappedStreamSize));
                        stream.Seek(0L, SeekOrigin.Begin);
                        // Zeroes the view first so bytes left from a longer earlier payload don't
                        // trail a shorter new one.
                        stream.Write(new byte[MemoryMappedStreamSize], 0, (int)stream.Length);
                        ideaLogger.LogDebug("Serializing data...");
                        stream.Seek(0L, SeekOrigin.Begin);
                        // Serializes from offset 0; Position afterwards equals the payload size in
                        // bytes, which the next line logs.
                        formatter.Serialize(stream, data);
                        ideaLogger.LogDebug(string.Format("Stored {0} byte(s).", stream.Position));
                        stream.Flush();
                    }
                }
            }
            catch (Exception ex)
            {
                ideaLogger.LogDebug("Exception caught during processing", ex);
            }
            finally
            {
                // ReleaseMutex without ownership throws ApplicationException, so release happens
                // only after a successful wait.
                if (acquired)
                {
                    ideaLogger.LogDebug("Releasing named mutex '" + mutexName + "'.");
                    mutex.ReleaseMutex();
                }
            }
            ideaLogger.LogTrace("WithNamedMutexAndMemoryMappedFile end.");
        }

        /// <summary>
        /// Adds this process's ID to the shared list. On an empty list it first puts 0 into slot 0,
        /// the check-time slot, so process IDs start at index 1: for process 4120 an empty list
        /// becomes [0, 4120].
        /// </summary>
        internal static void WriteAppToList()
        {
            ideaLogger.LogDebug("WriteAppToList start.");
            WithNamedMutexAndMemoryMappedFile(loadedProcessesList =>
            {
                if (loadedProcessesList.Count == 0)
                {
                    ideaLogger.LogDebug("Adding new item.");
                    loadedProcessesList.Add(0);
                }
                int processId = Process.GetCurrentProcess().Id;
                ideaLogger.LogDebug(string.Format("Adding item {0}.", processId));
                loadedProcessesList.Add(processId);
                return loadedProcessesList;
            });
            // Registers removal on WPF application exit so the ID is dropped from the shared list
            // at shutdown.
            System.Windows.Application.Current.Exit += (sender, args) =>
            {
                RemoveAppFromList();
            };
            ideaLogger.LogTrace("WriteAppToList end.");
        }

        internal static void RemoveAppFromList()
        {
            ideaLogger.LogDebug("RemoveAppFromList start.");
            WithNamedMutexAndMemoryMappedFile(loadedProcessesList =>
            {
                int processId = Process.GetCurrentProcess().Id;
                ideaLogger.LogDebug(string.Format("Removing item {0}.", processId));
                // List.Remove deletes only the first matching entry and does nothing when the ID
                // is absent, so a repeated call changes nothing.
                loadedProcessesList.Remove(processId);
                return loadedProcessesList;
            });
            ideaLogger.LogTrace("RemoveAppFromList end.");
        }

        /// <summary>
        /// Signs out only when status exists, the authentication file says signed in,
        /// keep-me-signed-in is off, and at most maxNumberOfApp processes are registered; returns
        /// true when the signed-out status was stored.
        /// </summary>
        internal static bool TryToSignOut(int maxNumberOfApp, ref ModuleStatus status)
        {
            bool isSignedIn = status != null && status.LoadSignedInStatusFromAuthenticationFile();
            bool isKeepMeSignedEnabled = status != null && status.LoadKeepMeSignedEnabledFromAuthenticationFile();
            ideaLogger.LogDebug(string.Format("TryToSignOut start, maxNumberOfApp = {0}", maxNumberOfApp));
            ideaLogger.LogDebug(string.Format("IsSignedIn = {0}", isSignedIn));
            ideaLogger.LogDebug(string.Format("IsKeepMeSignedEnabled = {0}", isKeepMeSignedEnabled));
            bool result = false;
            if (status != null && isSignedIn && !isKeepMeSignedEnabled)
            {
                int count = 0;
                WithNamedMutexAndMemoryMappedFile(loadedProcessesList =>
                {
                    // Count minus one skips slot 0: [t, 4120, 5312] gives 2, and an empty list
                    // gives -1, which still passes the comparison below. Returning null leaves the
                    // shared data untouched.
                    count = loadedProcessesList.Count - 1;
                    ideaLogger.LogTrace(string.Format("Processes count = {0}.", count));
                    return null;
                });
                // With maxNumberOfApp = 1 and only this process registered, count is 1 and
                // sign-out proceeds; a second running process makes it 2, and sign-out is skipped.
                if (count <= maxNumberOfApp)
                {
                    // A failure to return the licence is ignored, so the signed-out status is
                    // still stored.
                    try
                    {
                        status.ReturnLicense();
                    }
                    catch (Exception)
                    {
                    }
                    status.StoreSignedOutStatusToAuthenticationFile();
                    result = true;
                }
            }
            ideaLogger.LogTrace(string.Format("TryToSignOut end, result = {0}.", result));
            return result;
        }

        /// <summary>
        /// Reads slot 0 as seconds since 1 January 2000 and returns the current time when nothing
        /// is stored. For example, 86400 gives 2 January 2000 00:00.
        /// </summary>
        internal static DateTime GetNextLicenceCheck()
        {
            DateTime res = DateTime.Now;
            ideaLogger.LogDebug("Check start.");
            WithNamedMutexAndMemoryMappedFile(loadedProcessesList =>
            {
                if (loadedProcessesList.Count > 0)
                {
                    long ticks = loadedProcessesList[0];
                    // One second is 10,000,000 ticks; the value is widened to long first, so the
                    // product does not overflow int.
                    ticks *= 10000000L;
                    DateTime baseDate = new DateTime(2000, 1, 1);
                    res = new DateTime(baseDate.Ticks + ticks);
                }
                return null;
            });
            ideaLogger.LogTrace(string.Format("Check end, result = {0}.", res));
            return res;
        }

        /// <summary>
        /// Stores dt in slot 0 as whole seconds since 1 January 2000 and creates the slot on an
        /// empty list. For example, 1 January 2000 01:00:30.9 is stored as 3630.
        /// </summary>
        internal static void SetNextLicenceCheck(DateTime dt)
        {
            ideaLogger.LogDebug("Set start.");
            WithNamedMutexAndMemoryMappedFile(loadedProcessesList =>
            {
                DateTime baseDate = new DateTime(2000, 1, 1);
                long seconds = dt.Ticks - baseDate.Ticks;
                // Integer division drops the fraction of a second.
                seconds /= 10000000L;
                if (loadedProcessesList.Count > 0)
                {
                    // Overwrites the placeholder 0 that WriteAppToList puts there on an empty
                    // list.
                    loadedProcessesList[0] = (int)seconds;
                }
                else
                {
                    loadedProcessesList.Add((int)seconds);
                }
                return loadedProcessesList;
            });
            ideaLogger.LogTrace("Set end.");
        }

        /// <summary>
        /// Scans byte by byte from the current position to the end. Both outcomes restore the
        /// starting position, so Deserialize afterwards reads from where the scan began.
        /// </summary>
        private static bool StreamContainsOnlyZeros(Stream stream)
        {
            long startPosition = stream.Position;
            for (int value = stream.ReadByte(); value != -1; value = stream.ReadByte())
            {
                if (value != 0)
                {
                    ideaLogger.LogTrace(string.Format("Byte {0} at offset {1}, ContainsOnlyZeros returning false.", value, stream.Position - startPosition));
                    stream.Seek(startPosition, SeekOrigin.Begin);
                    return false;
                }
            }
            ideaLogger.LogTrace(string.Format("End of stream at offset {0}, ContainsOnlyZeros returning true.", stream.Position - startPosition));
            stream.Seek(startPosition, SeekOrigin.Begin);
            return true;
        }

        private static bool WaitMutex(Mutex mutex)
        {
            bool acquired = false;
            try
            {
                acquired = mutex.WaitOne();
            }
            catch (AbandonedMutexException)
            {
                // WaitOne throws AbandonedMutexException when the previous owner thread ended
                // without releasing; the caller still gains ownership, so this counts as acquired
                // and is released later.
                acquired = true;
            }
            return acquired;
        }

        /// <summary>
        /// Restricts deserialization to int[]: any other type name, from any assembly, is rejected.
        /// </summary>
        private sealed class Int32ArrayBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(int[]).FullName)
                {
                    return typeof(int[]);
                }
                throw new SerializationException("Unexpected type '" + typeName + "'.");
            }
        }
    }
}
