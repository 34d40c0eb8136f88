/*
 * Declares the global Internet service. It exposes access settings and a background downloader,
 * turns possibly proxied URLs into executable ones, downloads text or bytes with an optional
 * timeout, and validates XML and targeting XML.
 */
using System.Windows;
using System.Windows.Interop;
using System.Collections;
using PelviMex.Data;

namespace PelviMex.Internet
{
   /// <summary>
   /// Interface for global Internet access
   /// </summary>
   public interface IInternet
   {
      PelviMex.Internet.IAccess Access { get; }
      string                    GetExecutableUrl ( string mayBeAProxyUrl );
      string                    GetExecutableUrl ( string mayBeAProxyUrl, Hashtable uiSubstitutions );
      /// <summary>
      /// This overload also reports a UrlResult, such as ValidationError or DownloadError,
      /// alongside the returned string.
      /// </summary>
      string                    GetExecutableUrl ( string mayBeAProxyUrl, Hashtable uiSubstitutions, out UrlResult result );

      string                    DownloadText(string url);
      string                    DownloadText(string url, int timeout);
      byte[]                    DownloadByteArray(string url);
      byte[]                    DownloadByteArray(string url, int timeout);

      PelviMex.Internet.IBackgroundDownloader BackgroundDownloader { get; }
      bool                                    ValidateXml(string xml);
      bool                                    ValidateTargeting(string xml);
   }
}
