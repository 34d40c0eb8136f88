/*
 * Asks the toolbox remote service about this machine's system id over HTTP and turns the answer
 * into a connection state. Each request goes to the configured URL plus "/systems/" and the id:
 * GET reads the state, POST with a token connects, DELETE disconnects. A token given with -tbr
 * makes the first NotConnected answer raise OnTriggerTbrDialog, at most once per run.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models.properties;

namespace meldanix.helpers.toolboxremote
{
    /// <summary>
    /// The connection of this machine to the toolbox remote service. The two names of each state come from the main
    /// window and the remote dialog.
    /// </summary>
    public enum TbrConnectionStatus
    {
        Unknown,
        Connected,
        NotConnected,
        LogoComplianceSuspended,
        NoInternetConnection,
        BelongsToSomeoneElse,
        /// <summary>
        /// These aliases share the values of the states above. Converting such a value to text may
        /// give either of its names.
        /// </summary>
        CONNECTED = Connected,
        NOT_CONNECTED = NotConnected,
        INCORRECT_INTERNET = NoInternetConnection,
        INCORRECT_RESPONSE = Unknown
    }

    public class NoInternetException : Exception
    {
    }

    public class BadSystemIdException : Exception
    {
    }

    public class BadTbrURLException : Exception
    {
    }

    /// <summary>
    /// Client of the toolbox remote service (setting toolboxremote.url): a system, named by its id, is connected to a
    /// toolbox with a device token. A start through the pelvimex: URL protocol (-tbr TOKEN) brings the token, and the
    /// main window opens the remote dialog for it once.
    /// </summary>
    public class TbrHelper
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TbrHelper));
        private static TbrHelper _instance;
        /// <summary>
        /// A reply slower than ten seconds ends in an exception. GetConnectionStatus reports that
        /// as Unknown.
        /// </summary>
        private readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        /// <summary>
        /// Set before the event is raised, so the remote dialog is offered at most once for the
        /// life of this instance.
        /// </summary>
        private bool _tokenOffered;

        public static TbrHelper Instance
        {
            get { return _instance ?? (_instance = new TbrHelper()); }
        }

        private TbrHelper()
        {
            var tbr = MainController.Instance.CommandLineManager.GetGivenOptionFromString("tbr");
            Token = tbr != null ? tbr.Argument : null;
        }

        public event Action OnTriggerTbrDialog;

        public string SystemId { get; set; }
        public string Token { get; private set; }

        public string URI
        {
            get { return AppSetting.TOOLBOXREMOTE_URL.StringValue; }
        }

        /// <summary>
        /// 2xx gives Connected, 404 gives NotConnected and 403 gives BelongsToSomeoneElse; any
        /// other code gives Unknown. A missing URL or system id also ends as Unknown through the
        /// general catch.
        /// </summary>
        public async Task<TbrConnectionStatus> GetConnectionStatus()
        {
            TbrConnectionStatus status;
            try
            {
                HttpResponseMessage response = await Send(HttpMethod.Get, null).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    status = TbrConnectionStatus.Connected;
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    status = TbrConnectionStatus.NotConnected;
                }
                else if (response.StatusCode == HttpStatusCode.Forbidden)
                {
                    status = TbrConnectionStatus.BelongsToSomeoneElse;
                }
                else
                {
                    status = TbrConnectionStatus.Unknown;
                }
            }
            catch (NoInternetException)
            {
                status = TbrConnectionStatus.NoInternetConnection;
            }
            catch (Exception e)
            {
                LOG.Warn("Toolbox remote status unknown: " + e.Message);
                status = TbrConnectionStatus.Unknown;
            }
            if (status == TbrConnectionStatus.NotConnected && !string.IsNullOrEmpty(Token) && !_tokenOffered)
            {
                _tokenOffered = true;
                // Because of ConfigureAwait(false) above, this may run on a pool thread, so a
                // handler that touches the UI must switch to its dispatcher.
                OnTriggerTbrDialog?.Invoke();
            }
            return status;
        }

        public Task<HttpResponseMessage> Connect(string token)
        {
            // Surrounding spaces are trimmed from the token before it is sent as the form field
            // "token".
            return Send(HttpMethod.Post, new FormUrlEncodedContent(new[] { new System.Collections.Generic.KeyValuePair<string, string>("token", token.Trim()) }));
        }

        public Task<HttpResponseMessage> Disconnect()
        {
            return Send(HttpMethod.Delete, null);
        }

        private async Task<HttpResponseMessage> Send(HttpMethod method, HttpContent content)
        {
            if (string.IsNullOrWhiteSpace(URI))
            {
                throw new BadTbrURLException();
            }
            if (string.IsNullOrWhiteSpace(SystemId))
            {
                throw new BadSystemIdException();
            }
            // A base ending in ".../api/" with system id "a b" gives ".../api/systems/a%20b". The
            // trailing slash is dropped first, so no double slash appears.
            var request = new HttpRequestMessage(method, URI.TrimEnd('/') + "/systems/" + Uri.EscapeDataString(SystemId)) { Content = content };
            try
            {
                return await _client.SendAsync(request).ConfigureAwait(false);
            }
            catch (HttpRequestException e) when ((e.InnerException as WebException)?.Status == WebExceptionStatus.NameResolutionFailure)
            {
                throw new NoInternetException();
            }
        }
    }
}
