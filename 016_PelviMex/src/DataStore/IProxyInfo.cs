/*
 * Declares proxy settings: use of system settings or a direct connection, server, port, user name
 * and encrypted password. It also takes change callback registration and has a SettingsChanged
 * signal.
 */
namespace PelviMex.DataStore
{
    public interface IProxyInfo
    {
        // register for notification
        void RegisterForChange( ExecuteOperationDelegate onChanged );

        // set attributes
        bool UseSystemSettings { get; set; }
        bool DirectConnection { get; set; }
        string Server { get; set; }
        int Port { get; set; }
        string Username { get; set; }
        string EncryptedPassword { get; set; }

        void SettingsChanged();
    }
}
