using System;
using System.Threading;
using Microsoft.Win32;

namespace appupdatercommon.utilities
{
    /// <summary>
    /// Watches one value under a registry key and tells when it changes (it reads the value twice a second).
    /// </summary>
    public class RegistryWatcher : IDisposable
    {
        private const int PollMilliseconds = 500;

        private readonly RegistryKey _baseKey;
        private readonly string _path;
        private Timer _timer;
        private string _valueName;
        private string _lastValue;

        private RegistryWatcher(RegistryKey baseKey, string path)
        {
            _baseKey = baseKey;
            _path = path;
        }

        /// <summary>The new value, when the watched value changes.</summary>
        public event Action<string> OnRegistryValueChanged;

        /// <summary>Why the value could not be read.</summary>
        public event Action<string> OnError;

        public static RegistryWatcher Open(Registry.Hive hive, string path)
        {
            RegistryKey baseKey = hive == Registry.Hive.HKCU ? Microsoft.Win32.Registry.CurrentUser : Microsoft.Win32.Registry.LocalMachine;
            return new RegistryWatcher(baseKey, path);
        }

        public void ListenForChanges(string valueName)
        {
            _valueName = valueName;
            _lastValue = Read();
            _timer = new Timer(Poll, null, PollMilliseconds, PollMilliseconds);
        }

        private string Read()
        {
            using (RegistryKey key = _baseKey.OpenSubKey(_path))
            {
                return key == null ? null : Convert.ToString(key.GetValue(_valueName));
            }
        }

        private void Poll(object state)
        {
            try
            {
                string value = Read();
                if (value != _lastValue)
                {
                    _lastValue = value;
                    Action<string> changed = OnRegistryValueChanged;
                    if (changed != null)
                    {
                        changed(value);
                    }
                }
            }
            catch (Exception e)
            {
                Action<string> error = OnError;
                if (error != null)
                {
                    error(e.Message);
                }
            }
        }

        public void Dispose()
        {
            Timer timer = Interlocked.Exchange(ref _timer, null);
            if (timer != null)
            {
                timer.Dispose();
            }
        }
    }
}
