using System;
using System.Security.Cryptography;
using System.Text;
using appupdatercommon.utilities;

namespace PelviMex.DataStore
{
    /// <summary>
    /// How the program reaches the Internet: the system's settings (the default), a direct connection, or the proxy
    /// server given here. Each value is kept in the data store as it is set, the password encrypted for the current user
    /// as the updater reads it (ContentEncryptionUtility); SettingsChanged tells those registered.
    /// </summary>
    public class ProxyInfo : IProxyInfo
    {
        private readonly MetaDataStore _store;
        private event ExecuteOperationDelegate Changed;

        public ProxyInfo(MetaDataStore store)
        {
            _store = store;
        }

        public void RegisterForChange(ExecuteOperationDelegate onChanged)
        {
            Changed += onChanged;
        }

        public void SettingsChanged()
        {
            var changed = Changed;
            if (changed != null) changed();
        }

        public bool UseSystemSettings
        {
            get { return _store.GetBool("proxy.UseSystemSettings") ?? true; }
            set { _store.WriteValue("proxy.UseSystemSettings", value.ToString(), "proxy"); }
        }

        public bool DirectConnection
        {
            get { return _store.GetBool("proxy.DirectConnection") ?? false; }
            set { _store.WriteValue("proxy.DirectConnection", value.ToString(), "proxy"); }
        }

        public string Server
        {
            get { return _store.GetValue("proxy.Server"); }
            set { _store.WriteValue("proxy.Server", value, "proxy"); }
        }

        public int Port
        {
            get { return (int)_store.GetLong("proxy.Port", 0); }
            set { _store.WriteValue("proxy.Port", value.ToString(), "proxy"); }
        }

        public string Username
        {
            get { return _store.GetValue("proxy.Username"); }
            set { _store.WriteValue("proxy.Username", value, "proxy"); }
        }

        public string EncryptedPassword
        {
            get { return ContentEncryptionUtility.DecodeDecrypt(_store.GetValue("proxy.EncryptedPassword")); }
            set
            {
                byte[] secret = ProtectedData.Protect(Encoding.UTF8.GetBytes(value ?? ""), null, DataProtectionScope.CurrentUser);
                _store.WriteValue("proxy.EncryptedPassword", string.IsNullOrEmpty(value) ? "" : Convert.ToBase64String(secret), "proxy");
            }
        }
    }
}
