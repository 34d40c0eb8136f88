/*
 * Loads, downloads and runs per-build rule plug-ins. LoadRules fetches a signed rule master
 * document and appends one BuildUpdateRule per Rule_Info node to the build's update record.
 * DownloadAndExecuteRules then sorts the rules and, for each one, verifies and unpacks its zip,
 * loads the rule assembly and invokes its static IsRequirementMet method. Download failures and
 * failures after the rule has run are recorded on the rule and the loop moves on. A failure while
 * checking, loading or invoking the rule stops the pass and is returned. The Downloaded and
 * ExecutePassed flags let a repeated pass skip work already done.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using appupdatercommon;
using appupdatercommon.utilities;
using appupdatercore.applicationworkers;
using appupdatercore.controllers;
using appupdatercore.models;
using appupdatercore.utility;
using appupdatercore.v2;
using appupdaterrules;

namespace appupdatercore.managers
{
	class RuleManager
	{
		/// <summary>
		/// Every member is static, and the private constructor prevents instances from being
		/// created.
		/// </summary>
		private RuleManager() { }
        /// <summary>
        /// Returns null on success. Each call appends to build.UpdateRecord.Rules and does not
        /// clear rules already there.
        /// </summary>
        public static ApplicationWorkerResult LoadRules(BuildIdentifier build) 
        {
            Logger.Instance.Info("Build(" + build.ID + ") rules url: " + build.UpdateRecord.RulesUrl);

            if (string.IsNullOrEmpty(build.UpdateRecord.RulesUrl ))
            {
                return new ApplicationWorkerResult(MeldanixExitCode.UpdateNotFound);
            }

            // The text is used only after ApplicationController.ValidateSignature accepts it under
            // the Rule_Master element, so unsigned or altered rule lists never reach parsing.
            string xml_Master = ApplicationController.DownloadText(build.UpdateRecord.RulesUrl);
            if (string.IsNullOrEmpty(xml_Master))
            {
                Logger.Instance.Error("Empty rule master record");
                return new ApplicationWorkerResult(MeldanixExitCode.EmptyRuleMasterRecord);
            }

            //validate signature
            if (!ApplicationController.ValidateSignature(xml_Master, "Rule_Master"))
            {
                Logger.Instance.Error("RuleManager.LoadRules failed on Rule_Master signature, xml = " + xml_Master);
                return new ApplicationWorkerResult(MeldanixExitCode.InvalidRuleMasterRecordSignature);
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml_Master);
            XmlNamespaceManager ns = XmlUtility.CreateXmlNamespaceManager(doc);
			
            // Selects each Rule_Info node with the namespace manager built for this document, and
            // builds each rule from its node with the owning build.
            XmlNodeList ruleNodes = doc.SelectNodes("/Rule_Master/rules/Rule_Info", ns);
            foreach (XmlNode node in ruleNodes)
            {
                BuildUpdateRule rule = BuildUpdateRule.CreateFromXml(build, node, ns);
                build.UpdateRecord.Rules.Add(rule);
            }

            return null;
        }
		
		/// <summary>
		/// Returns null when every rule was attempted, even if some failed. Those failures are
		/// stored only via rule.SetFailure. A non-null return means ExecuteRule failed while
		/// chokedOnRule was still true.
		/// </summary>
		public static ApplicationWorkerResult DownloadAndExecuteRules( BuildUpdateRecord updateRecord ) 
		{
			// Rules run in sorted order, and a choke stops all later rules, so the sort decides
			// which rules run at all.
			updateRecord.SortRules();
			
			foreach( BuildUpdateRule rule in updateRecord.Rules ) 
			{
				ApplicationWorkerResult downloadAndValidationResult = DownloadRule( rule );
				
				if ( downloadAndValidationResult != null ) { 
					rule.SetFailure( downloadAndValidationResult ); 
					continue; 
				}
				
				bool chokedOnRule;
				
				ApplicationWorkerResult executionResult = ExecuteRule( rule, out chokedOnRule );
				
				// Example: if the rule dll lacks IsRequirementMet, the throw happens with
				// chokedOnRule true and the pass returns. If the rule's output XML fails to
				// deserialize, chokedOnRule is already false, so the failure is recorded and the
				// next rule runs.
				if ( executionResult != null ) {
					if ( chokedOnRule ) {
						return executionResult;
					} else {
						rule.SetFailure(executionResult);
					}
				}
			}
			
			return null;
		}		
		
		/// <summary>
		/// Returns null when the rule zip is on disk, matches rule.Signature and has been unzipped.
		/// It then marks the rule Downloaded and Validated, so later passes return immediately.
		/// </summary>
		private static ApplicationWorkerResult DownloadRule( BuildUpdateRule rule ) 
		{
			if ( rule.Downloaded ) {
				return null;
			}
				
			bool needToAttempDownload = true;
			//verify the existing file ourselves, since it's not a part of a patch we're applying
			if (File.Exists(rule.DownloadZipPath) && SignatureUtility.ValidateFileHash(File.ReadAllBytes(rule.DownloadZipPath), rule.Signature)) {
				needToAttempDownload = false;
			}
			
			if (needToAttempDownload) {
				Logger.Instance.Info("Rule download url = " + rule.Url);
				byte[] zipFile = ApplicationController.DownloadZipfile( rule.Url );
				
				if ( zipFile == null ) {
					Logger.Instance.Error( rule.Url + " returned a null byte array" );
					return new ApplicationWorkerResult( MeldanixExitCode.RuleDownloadFailure );
				}
				
				try {
					if (!Directory.Exists(rule.DownloadFolder)) {
						Directory.CreateDirectory(rule.DownloadFolder);
					}
					
					Logger.Instance.Info("Set zip file path = " + rule.DownloadZipPath);
					File.WriteAllBytes(rule.DownloadZipPath, zipFile);
				}
				catch (Exception e) {
					Logger.Instance.Error( e.Message + e.StackTrace );
					return new ApplicationWorkerResult( MeldanixExitCode.RuleSaveFailure );
				}
				
				// The hash is checked on the bytes read back from disk. A mismatch deletes the
				// file so that a bad zip is not reused next time.
				bool signatureMatches = SignatureUtility.ValidateFileHash(File.ReadAllBytes(rule.DownloadZipPath), rule.Signature);
				if (!(signatureMatches)) {
					Logger.Instance.Error( "Rule file failed signature validation: " + rule.DownloadZipPath + ", hash = " + rule.Signature);
					FileSystemHelper.DeleteFile(rule.DownloadZipPath);
					return new ApplicationWorkerResult( MeldanixExitCode.InvalidRuleRecordSignature );
				}
			}
			
			Logger.Instance.Info( "Unzip file " + rule.DownloadZipPath + " to " + rule.DownloadFolder);
			// Unzipping happens for both a reused and a freshly downloaded zip.
			FileSystemHelper.Unzip( rule.DownloadZipPath, rule.DownloadFolder );
			
			rule.Validated = true;
			rule.Downloaded = true;
			
			return null;
		}

		/// <summary>
		/// chokedOnRule is false only when the rule already passed or IsRequirementMet returned
		/// normally. A null result means the rule ran and its pass flag and error code were stored,
		/// or that the failure was treated as a forced pass.
		/// </summary>
		private static ApplicationWorkerResult ExecuteRule( BuildUpdateRule rule, out bool chokedOnRule ) 
		{
			if (rule.ExecutePassed) {
				chokedOnRule = false;
				return null;
			}
			
			// Set before any work, so that every throw up to the completed Invoke counts as a
			// choke.
			chokedOnRule = true;
			
			try 
			{
				Logger.Instance.Info( "Execute rule " + rule.ClassName + " from dll " + rule.DownloadDllPath );
				int apiVersion = 1;

				// The handle is opened with FileShare.Read, so other handles may read the dll but
				// none may write it while the certificate is checked and the assembly is loaded.
				using ( FileStream fileShareReadHandle = File.Open( rule.DownloadDllPath, FileMode.Open, FileAccess.Read, FileShare.Read ) ) {
					if ( ApplicationController.Instance.ExecutionRequest.RequireRuleCertificateCheck )
					{
						X509Certificate2 cert = ContentValidationUtility.LoadCertificateFromSignedFile( rule.DownloadDllPath );
						// Verify certificate is valid
						if ( !cert.Verify( ) ) { throw new CryptographicException( "Certificate on rule dll is not valid" ); }
						// Check the x509 store, if not found throw crypto exception
						if ( !ContentValidationUtility.FindCertificateInStore( "PelviMex, Inc.", StoreLocation.LocalMachine, cert ) ) { throw new CryptographicException( "Certificate on rules dll is not in the " + StoreLocation.LocalMachine + "(PelviMex, Inc.) cert store." ); }
					}

					Assembly assembly = Assembly.LoadFrom( rule.DownloadDllPath );
					
					// Example: for assembly name "Rules" and ClassName "DiskCheck",
					// "Rules.DiskCheck" is tried first and then "DiskCheck" alone.
					string strRule = assembly.GetName().Name + "." + rule.ClassName;
					Type type = assembly.GetType( strRule );
					
					// It may be that the rule isn't under the default project namespace - still need to find it, though.
					if ( type == null ) {
						string strRule2 = rule.ClassName;
						type = assembly.GetType( strRule2 );
						if ( type == null ) {
							throw new Exception( "Types " + strRule + " and " + strRule2 + " were not found in assembly " + rule.DownloadDllPath);
						}
					}
					
					apiVersion = GetRuleApiVersion( type );
					
					MethodInfo method = type.GetMethod( "IsRequirementMet" );
					if ( method == null ) {
						throw new Exception("Method IsRequirementMet not found in type " + strRule + " from assembly " + rule.DownloadDllPath);
					}
					
					// The null target means IsRequirementMet is called as a static method. The
					// second array slot receives its out parameter after Invoke returns.
					object[] results = new object[] { rule.XmlMessageIn, null };

					method.Invoke(null, results);
					
					// A value that is not a string becomes null here.
					rule.ExecuteXmlOut = results[1] as string;
					
					if ( apiVersion > 1 ) {
						LogRuleData( apiVersion, type );
					}

					chokedOnRule = false;
				}
				
				Logger.Instance.Info( string.Format ("Results for {0}, Class Name = {1}, Function Name = {2}, XML Msg Out = {3}",
					rule.DownloadDllPath, rule.ClassName, "IsRequirementMet", rule.ExecuteXmlOut) );
				
				// The XML is deserialized after chokedOnRule is cleared, so failures from here on
				// are recorded on the rule rather than stopping the pass.
				XmlData rmessage = XmlMessage.Deserialize(rule.ExecuteXmlOut);

				rule.ExecutePassed = rmessage.pass;
				rule.ExecuteErrorCode = (int)rmessage.errorCode;
			} 
            catch(CryptographicException ce)
            {
                Logger.Instance.Error(ce.Message);
                Logger.Instance.Error(string.Format("Dll Path = {0}, Class Name = {1}, Function Name = {2}, XML Msg In = {3}",
					rule.DownloadDllPath, rule.ClassName, "IsRequirementMet", rule.XmlMessageIn));
                return new ApplicationWorkerResult(MeldanixExitCode.RuleSigningConflict, P5PManager.Instance.Value("rule.signing.conflict"));
            }
			catch (Exception e) 
			{
				// The logging is wrapped so that an error while logging cannot escape the handler,
				// and RuleExecutionFailure is still returned.
				try {
					// An exception whose stack trace mentions System.Xml.Serialization.Compiler is
					// treated as a pass with error code 0 and null is returned, whatever
					// chokedOnRule holds.
					if (IsXmlSerializationCompilerException(e)) {
						Logger.Instance.Error("Forcing rule *PASS* since ExecuteRule encountered an Xml.Serialization.Compiler-based exception: " + e.Message + e.StackTrace);
						rule.ExecutePassed = true;
						rule.ExecuteErrorCode = 0;
						rule.ExecuteXmlOut = "";
						return null;
					}
					
					Logger.Instance.Error(string.Format("Exeception while executing rule: Dll Path = {0}, Class Name = {1}, Function Name = {2}, XML Msg In = {3}, XML Msg Out = {4}",
						rule.DownloadDllPath, rule.ClassName, "IsRequirementMet", rule.XmlMessageIn, rule.ExecuteXmlOut));
					
					int i = 0; 
					// Logs the exception and up to 99 inner exceptions, stopping at the first
					// null.
					while ( i < 100 && e != null ) {
						Logger.Instance.Error(e.Source + ": " + e.Message + e.StackTrace);
						i++; e = e.InnerException;
					}
				}
				catch (Exception ee) {
					Logger.Instance.Error("Exception in ExecuteRule exception handler: " + ee.Message + ee.StackTrace);
				}

				return new ApplicationWorkerResult(MeldanixExitCode.RuleExecutionFailure);
			}

			return null;
		}
		
		/// <summary>
		/// Returns the value of a static GetApiVersion only when its text parses to an integer
		/// above 1. For example, "3" gives 3, while "0", "abc", a null result, a missing method or
		/// any exception give 1.
		/// </summary>
		private static int GetRuleApiVersion( Type type )
		{
			try {
				MethodInfo methodInfo = type.GetMethod("GetApiVersion");
				
				if (methodInfo == null) { 
					return 1;
				}
				
				object result = methodInfo.Invoke(null, null);
				
				string apiStr = (result ?? "").ToString();
				
				int intApiVersion;
				
				if (Int32.TryParse(apiStr, out intApiVersion)) {
					if ( intApiVersion > 1 ) {
						return intApiVersion;
					}
				}
			}
			catch ( Exception e ) {
				Logger.Instance.Error("Attempt to GetRuleApiVersion failed: " + e.Message + e.StackTrace );
			}
			
			return 1;
		}
		
		/// <summary>
		/// Calls static GetLoggingData, whose out parameter in results[0] names the level and whose
		/// return value is the message. Example: "ERROR" lowercases to "error" and logs as an
		/// error, "info" logs as info, and anything else, including null, logs at debug.
		/// </summary>
		private static void LogRuleData( int api, Type type)
		{
			try {
				MethodInfo method = type.GetMethod("GetLoggingData");
				
				if ( method == null ) {
					Logger.Instance.Error("Rule(" + type.FullName + ")[API " + api + "] should contain GetLoggingData method, but does not.");
					return;
				}
				
				object[] results = new object[] { null as string };
				object result = method.Invoke(null, results);
				
				string logType = (results[0] ?? "").ToString().ToLowerInvariant();
				string messageStr = (result ?? "").ToString();
				
				string message = "RULE(" + type.FullName + "): " + messageStr;
					
				switch ( logType ) {
					case "error": 
						Logger.Instance.Error(message);
						break;
					case "info":
						Logger.Instance.Info(message);
						break;
					default:
						Logger.Instance.Debug(message);
						break;
				}
			}
			catch ( Exception e ) {
				Logger.Instance.Error("Attempt to LogRuleData failed: " + e.Message + e.StackTrace );
			}
		}
		
		/// <summary>
		/// Walks the exception and at most 99 inner exceptions looking for the serialization
		/// compiler in their stack traces.
		/// </summary>
		private static bool IsXmlSerializationCompilerException( Exception e ) 
		{
			int i = 0; 
			while ( i < 100 && e != null ) {
				if ( e.StackTrace.Contains("System.Xml.Serialization.Compiler") ) {
					return true;
				}
				i++; e = e.InnerException;
			}
			
			return false;
		}
	}
}
