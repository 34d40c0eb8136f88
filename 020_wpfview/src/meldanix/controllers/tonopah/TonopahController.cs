using meldanix.interfaces;
using meldanix.models.properties;
using tonopahclient;

namespace meldanix.controllers.tonopah
{
    /// <summary>
    /// The content service's signature check: files that come from the service are signed with its key, whose public
    /// half (PEM) the setting tonopah.publickey holds. The key is loaded once, when first needed.
    /// </summary>
    public class TonopahController
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TonopahController));
        private static readonly TonopahController _instance = new TonopahController();
        private CryptographicValidationUtility _validator;

        public static TonopahController Instance
        {
            get { return _instance; }
        }

        /// <summary>Whether the public key is loaded (loading it now if it is not yet).</summary>
        public bool IsReady
        {
            get
            {
                lock (this)
                {
                    if (_validator == null)
                    {
                        var validator = new CryptographicValidationUtility();
                        if (validator.LoadPublicKeyFromPem(AppSetting.TONOPAH_PUBLIC_KEY.StringValue))
                        {
                            _validator = validator;
                        }
                        else
                        {
                            LOG.Error("The content service's public key could not be loaded: " + validator.getErrors());
                            validator.Dispose();
                        }
                    }
                    return _validator != null;
                }
            }
        }

        public bool VerifyXmlSignature(string xml)
        {
            return IsReady && _validator.VerifyXmlSignature(xml);
        }
    }
}
