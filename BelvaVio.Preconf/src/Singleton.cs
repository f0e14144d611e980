/*
 * Keeps one Singleton per session id in a shared static dictionary and creates it on first
 * request. Each instance carries a Name, and a per-instance lock serializes writes to it.
 */
using System.Collections.Generic;

namespace BelvaVio.Preconf
{
    public class Singleton
    {
        private static readonly object _staticLock = new object();
        private static volatile Dictionary<string, Singleton> _singletons = new Dictionary<string, Singleton>();

        private readonly object _lock = new object(); 
        private volatile string _name; 

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                lock (_lock)
                {
                    _name = value;
                }
            }

        }
        /// <summary>
        /// Private, so instances come only through GetSingleton.
        /// </summary>
        private Singleton()
        {
        }

        public static Singleton GetSingleton(string sessionId)
        {
            // The static lock makes the check-then-add atomic, so concurrent first calls for one
            // id get the same instance.
            lock (_staticLock)
            {
                if (!_singletons.ContainsKey(sessionId))
                {
                    _singletons.Add(sessionId, new Singleton());
                }

                return _singletons[sessionId];
            }
        }
    }
}
