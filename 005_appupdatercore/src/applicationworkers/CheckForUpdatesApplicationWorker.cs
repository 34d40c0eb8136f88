/*
 * Runs the update check as a background worker step. It first downloads a public key as hex text
 * carrying a signature, accepts it only if a certificate in the local machine store matches that
 * signature, and stores the converted key on the application controller. With a key in place it
 * clears orphaned downloads, attaches update URLs, loads an update record for each selected build
 * that has a URL, optionally loads and runs that build's rules, and may then start billboard
 * loading. Each failing stage puts an ApplicationWorkerResult in e.Result and returns at once, so
 * a later stage runs only when every earlier one produced no result.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using appupdatercommon.utilities;
using appupdatercore.applicationworkers;
using appupdatercore.controllers;
using appupdatercore.managers;
using appupdatercore.models;
using appupdatercore.utility;
using appupdatercore.v2;
using appupdaterrules;

namespace appupdatercore.applicationworkers
{
	class CheckForUpdatesApplicationWorker : ApplicationWorkerBase
	{
		#region ApplicationWorkerBase Members
		protected override void DoWork(object sender, DoWorkEventArgs e)
		{
			ProtectedKeyStatus protectedPublicKeyStatus;
			// An empty key means download or verification failed, and the status out parameter
			// then decides which exit code and message are reported.
			ApplicationController.Instance.PublicKey = DownloadProtectedPublicKey(P5IManager.Instance.Value("url.public.key"), out protectedPublicKeyStatus);
			
			if ( string.IsNullOrEmpty( ApplicationController.Instance.PublicKey ) ) 
			{
                // ProxyAuthFailure maps to Proxy407 and KeyFormatFailure to
                // InvalidPublicKeyFormat. Any other status, including OtherFailure for a missing
                // URL or empty download, reports NoInternet.
                switch( protectedPublicKeyStatus )
                {
                    case ProtectedKeyStatus.ProxyAuthFailure:
                        {
                            e.Result = new ApplicationWorkerResult( MeldanixExitCode.Proxy407, P5PManager.Instance.Value( "proxy.407.prompt" ) );
                            break;
                        }
                    case ProtectedKeyStatus.KeyFormatFailure:
                        {
                            e.Result = new ApplicationWorkerResult( MeldanixExitCode.InvalidPublicKeyFormat, P5PManager.Instance.Value( "interenet.connection.required" ) );
			                break;
                        }
                    default:
                        {
			                e.Result = new ApplicationWorkerResult( MeldanixExitCode.NoInternet, P5PManager.Instance.Value( "interenet.connection.required" ) );
			                break;
                        }
                }
			    return;
			}

			BuildUpdateManager.CleanOrphanedDownloads();

			ApplicationWorkerResult attachResult = null;
			// A non-null result from attaching update URLs is a failure to report. Null means
			// continue.
			attachResult = BuildUpdateManager.DownloadAndAttachBuildUpdateUrls();
			
			if (attachResult != null) { 
				e.Result = attachResult;
				return;
			}
			
			// Counts builds that are both selected for install and carry an update URL. When none
			// qualify, the run ends with UpdateNotFound.
			int numBuildsNotInInstallOrder = 0;
			foreach(BuildIdentifier build in ApplicationController.Instance.ExecutionRequest.Builds)
			{
				if(build.SelectedForInstall && build.HasUpdateUrl)
				{
					numBuildsNotInInstallOrder++;
				}
			}
			
			if (numBuildsNotInInstallOrder <= 0) {
				ApplicationController.Instance.SetShouldRunAgainIfInstructed(false);
				e.Result = new ApplicationWorkerResult(appupdaterrules.MeldanixExitCode.UpdateNotFound, P5PManager.Instance.Value("no.update.found"));
				return;
			}
			
			ApplicationController.Instance.SetShouldRunAgainIfInstructed(false);
            foreach (BuildIdentifier build in ApplicationController.Instance.ExecutionRequest.Builds) 
			{
                if (build.SelectedForInstall && build.HasUpdateUrl)
                {
					// The first non-null load result ends the run. When that result's exit code is
					// 0, the run-again flag is cleared before returning.
					ApplicationWorkerResult loadResult = BuildUpdateManager.LoadBuildUpdateRecord(build);
					
                    if (loadResult != null) 
					{
						if((int)loadResult.ExitCode == 0)
						{
							ApplicationController.Instance.SetShouldRunAgainIfInstructed(false);
						}
						e.Result = loadResult;
						return;
					}

					// Reads build.UpdateRecord.PatchFilename, so it is reached only after the load
					// for this build returned null.
					ApplicationController.Instance.CheckApplicationMutex(build.UpdateRecord.PatchFilename, build.LocalizedApplicationName);
                }
            }

			if ( ApplicationController.Instance.ExecutionRequest.ExecuteRules ) 
			{
				foreach(BuildIdentifier build in ApplicationController.Instance.ExecutionRequest.Builds) 
				{
					// Rules run only for builds that are selected, hold an update record and name
					// a rules URL. Loading must come before executing because execution iterates
					// the rules that LoadRules appended.
					if(build.SelectedForInstall && build.HasUpdateRecord && !String.IsNullOrEmpty(build.UpdateRecord.RulesUrl)) 
					{
						ApplicationWorkerResult result = null;
						result = RuleManager.LoadRules(build);
						if ( result != null) 
						{  
							e.Result = result; 
							return;
						}
						
						result = RuleManager.DownloadAndExecuteRules( build.UpdateRecord );
						if ( result != null ) 
						{
							e.Result = result; 
							return;
						}
					}	
				}				
			}

            // Billboards are skipped for a silent install or when not requested. DoWork does not
            // wait on or read anything back from LoadAsync.
            if (ApplicationController.Instance.ExecutionRequest.Function != AppUpdaterCommand.Function.SILENT_INSTALL 
                && ApplicationController.Instance.ExecutionRequest.ShowBillboards)
            {
                 BillboardLoader.Instance.LoadAsync();
            }
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Fetches the key text from url, strips an XML declaration, and converts a PEM-style key
		/// to XML, returning any other text as is. A missing URL returns null with downloadError
		/// left false. Only an empty download sets it true.
		/// </summary>
		[Obsolete]
		private static string DownloadPublicKey(string url, out bool downloadError)
		{
			downloadError = false;

			if (string.IsNullOrEmpty(url))
			{
				Logger.Instance.Error("No URL defined for public Key");
				return null;
			}

			string publicKey = ApplicationController.DownloadText(url);

			if (string.IsNullOrEmpty(publicKey))
			{
				downloadError = true;
				Logger.Instance.Error("Public Key not downloaded, url = " + url);
				return null;
			}

			// For example, "<?xml version=\"1.0\"?><RSAKeyValue>…" becomes "<RSAKeyValue>…", so
			// the StartsWith check sees the key itself.
			Regex r = new Regex(@"\<\?xml.+\?\>");
			string xml = r.Replace(publicKey, "");

			if (xml.StartsWith("-----BEGIN PUBLIC KEY-----")) 
			{
				string exponentStr;
				return SignatureUtility.OpenSslKeyToXml(xml, out exponentStr);
			}
			else 
			{
				return xml;
			}
		}
		
		/// <summary>
		/// Verifies a hex-encoded key against the hex signature in its root element's hash
		/// attribute. The signature is checked over the whole text with that attribute's value
		/// replaced by false. Status stays Success only when a matching certificate is found and
		/// the key converts. Any exception, such as malformed XML, a missing attribute or bad hex,
		/// is caught and reported as KeyFormatFailure.
		/// </summary>
		private string DownloadProtectedPublicKey(string url, out ProtectedKeyStatus status)
		{
			status = ProtectedKeyStatus.Success;

			try 
			{
				Logger.Instance.Info("DownloadProtectedPublicKey("+url+")");
				if (string.IsNullOrEmpty(url))
				{
					Logger.Instance.Error("No URL defined for public Key");
					status = ProtectedKeyStatus.OtherFailure;
					return null;
				}
	
				/*
				 * The xml stream looks like this:
				 * <xml-stream hash="dc09574d2c5560333604a2b0d6805d38e1aa6d72b6c3a042380fc5bfb5266eea">52ee1d19b5e512a374288ba4e44eb75c94096fa390c33631c53270ed825dd657</xml-stream>
				 * hash is the cert signature of the contents of the xml-stream tag, with hash attribute set to "false"
				 */
				
				Exception downloadException;
				string protectedPublicKey = ApplicationController.DownloadText(url, out downloadException);
				
				// The proxy check comes before the empty check so that a 407 is not reported as a
				// generic failure.
				if ( protectedPublicKey == null && downloadException is ProxyAuthenticationRequiredException) 
				{
					status = ProtectedKeyStatus.ProxyAuthFailure;
					return null;
				}
				
				if (string.IsNullOrEmpty(protectedPublicKey))
				{
					status = ProtectedKeyStatus.OtherFailure;
					Logger.Instance.Error("Public Key not downloaded, url = " + url);
					return null;
				}
				
				// Without a byte order mark the hashed bytes are exactly the UTF-8 bytes of the
				// rebuilt text. The second false means invalid characters are replaced rather than
				// throwing.
				UTF8Encoding utf8 = new UTF8Encoding(false, false);
							
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(protectedPublicKey);

				// If the text starts with an XML declaration, FirstChild is that declaration. It
				// has no attributes, so the lookup throws and the catch reports KeyFormatFailure.
				XmlNode documentNode = doc.FirstChild;
				string publicKeyHashHex = documentNode.Attributes["hash"].Value;			
				byte[] publicKeyHash = ContentValidationUtility.HexStringToByteArray(publicKeyHashHex);
				
				// The element's text is the key itself as hex. It is logged as hex on failure and
				// passed to conversion as base64 on success.
				byte[] publicKey = ContentValidationUtility.HexStringToByteArray(documentNode.InnerText);
				
				// Put "false" into the hash attribute and rebuild the hash
				string plainPublicKey = protectedPublicKey.Replace("hash=\"" + publicKeyHashHex + "\"", "hash=\"false\"");
				
				// now, finally, on to compute the hash
				byte[] hashableBytes = ContentValidationUtility.ComputeSHA512Hash( utf8.GetBytes( plainPublicKey ) );
				
				// Now, is there a certificate in the local machine store that creates the matching hash?
				X509Certificate2 certificate = ContentValidationUtility.FindCertificateInStoreUsingSHA512Signature( "PelviMex, Inc.", StoreLocation.LocalMachine, hashableBytes, publicKeyHash );
				
				// A null certificate means no certificate in the local machine store produced the
				// hash attribute's signature over the rebuilt text.
				if ( certificate == null ) {
					Logger.Instance.Error( "Failed to match a certificate in " + StoreLocation.LocalMachine + "(PelviMex, Inc.) with protected(" + ContentValidationUtility.ToHex( publicKeyHash ) + ") public key(" + ContentValidationUtility.ToHex( publicKey ) + ")." );
					status = ProtectedKeyStatus.KeyFormatFailure;
					return null;
				}
				
				Logger.Instance.Info( "Public key was signed with certificate in " + StoreLocation.LocalMachine + "(PelviMex, Inc.): " + certificate );
				
				string exponentStr;
				// The key bytes are re-encoded as base64 for the conversion. The exponent out
				// value is not used.
				return SignatureUtility.OpenSslKeyToXml( Convert.ToBase64String( publicKey ), out exponentStr );
			}
			catch ( Exception e )
			{
				status = ProtectedKeyStatus.KeyFormatFailure;
				Logger.Instance.Error("Failed to load the protected public key: " + e.Message );
				return null;
			}
		}
		#endregion
		
		/// <summary>
		/// Outcome of the protected key download. Success is the starting value, and DoWork maps
		/// each failure value to an exit code.
		/// </summary>
		private enum ProtectedKeyStatus
		{
			Success,
			ProxyAuthFailure,
			KeyFormatFailure,
			OtherFailure
		}
	}
}
