using System;
using System.Collections.Generic;

namespace RAGE_Transportation.Classes
{
    /// <summary>
    /// Delegate for the event of disposal of stuffs (e.g. items spawned in the world such as entities).
    /// </summary>
    public delegate void DisposeResourcesDelegate();

    /// <summary>
    /// Two separate cleanup paths: handlers on OnDisposeResources, and objects passed to
    /// RegisterDisposableRes. DisposeAll covers only the registered objects.
    /// </summary>
    public static class DisposableResController
    {
        /// <summary>
        /// List of all instaces which needs to be cleaned after their work
        /// </summary>
        static List<IDisposableRes> _list = new List<IDisposableRes>();
        /// <summary>
        /// Event which will be fired in order to clean all entities.
        /// </summary>
        public static event DisposeResourcesDelegate OnDisposeResources;

        private static void RaiseDisposeResources()
        {
            // Raising the event with no subscribers does nothing.
            OnDisposeResources?.Invoke();
            Rage.Game.LogVerbose("[DisposableRes] Dispose event raised.");
        }
        /// <summary>
        /// Registers resource which will be disposable (Entity/Any allocated thing that needs to be cleaned)
        /// </summary>
        /// <param name="resource"></param>
        public static void RegisterDisposableRes(IDisposableRes resource)
        {
            // No duplicate check. An object registered twice is disposed twice, and entries stay
            // in the list after DisposeAll.
            _list.Add(resource);
        }
        /// <summary>
        /// Cleans all spawned entities
        /// </summary>
        public static void DisposeAll()
        {
            foreach (IDisposableRes res in _list)
            {
                // Null entries are skipped.
                res?.Dispose();
            }

        }
    }
}
