using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PelviMex.SystemInformation
{
    /// <summary>
    /// The system's crashes from the engine's event history (its OS_CRASH alerts), grouped by bug check and driver; the
    /// list is read again on Update. Troubleshooting tasks come from the task factories of the loaded assemblies, and a
    /// task is made again from its type name and parameters (its priority is the fix action's priority setting).
    /// </summary>
    public class EngineBlueScreens : IBlueScreens
    {
        private readonly Dictionary<string, EngineBsod> _known = new Dictionary<string, EngineBsod>();
        private List<IBsod> _cached = new List<IBsod>();

        public IEnumerable<IBsod> CachedBSODs()
        {
            foreach (var bsod in _cached)
                yield return bsod;
        }

        public void Update()
        {
            var crashes = new List<EngineBsodOccurrence>();
            using (var store = new zalnono.EventDataStore())
            using (var logs = store.alerts())
                for (uint i = 0; i < logs.size(); i++)
                {
                    var log = logs.get(i);
                    if (log.type().toString() == "OS_CRASH")
                        crashes.Add(new EngineBsodOccurrence(log));
                }
            var cached = new List<IBsod>();
            lock (_known)
                foreach (var kind in crashes.GroupBy(crash => crash.BugCheck + " " + crash.Driver))
                {
                    EngineBsod bsod;
                    if (!_known.TryGetValue(kind.Key, out bsod))
                        _known[kind.Key] = bsod = new EngineBsod(kind.Key, TaskFactories());
                    bsod.SetOccurrences(kind);
                    cached.Add(bsod);
                }
            _cached = cached;
        }

        public string GetBsodId(IBsod bsod)
        {
            return bsod.Key;
        }

        private static IEnumerable<Type> LoadedTypes()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(type => type != null).ToArray(); }
                foreach (var type in types)
                    yield return type;
            }
        }

        private static List<ITaskFactory> TaskFactories()
        {
            return LoadedTypes().Where(type => typeof(ITaskFactory).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                .Select(type => (ITaskFactory)Activator.CreateInstance(type)).ToList();
        }

        /// <summary>The task of that type (its full name) made with these parameters, or null when no loaded task type has that name.</summary>
        public ITask CreateTaskFromParameters(string type, string key, string label, string content)
        {
            var taskType = LoadedTypes().FirstOrDefault(t => t.FullName == type && typeof(ITask).IsAssignableFrom(t) && !t.IsAbstract);
            if (taskType == null || taskType.GetConstructor(new[] { typeof(string), typeof(string), typeof(string), typeof(int) }) == null)
                return null;
            string setting = "swdiag.fixaction." + key + ".priority";
            int priority;
            int.TryParse(Core.Instance.DataStore.ContainsKey(setting) ? Core.Instance.DataStore.GetValue(setting) : Core.Instance.Configuration.GetSetting(setting), out priority);
            return (ITask)Activator.CreateInstance(taskType, key, label, content, priority);
        }
    }
}
