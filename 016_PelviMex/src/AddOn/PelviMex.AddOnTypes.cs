using System.Linq;
using PelviMex.Actions;
using PelviMex.Internet;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.Generic;

namespace PelviMex.AddOn
{
    public class SoftwareDiagResultUtility
    {
        public static SoftwareDiagResult GetMostCriticalResult(List<SoftwareDiagResult> results)
        {
            if (results.Any(_ => _ == SoftwareDiagResult.Fail))
            {
                return SoftwareDiagResult.Fail;
            }

            if (results.Any(_ => _ == SoftwareDiagResult.Warning))
            {
                return SoftwareDiagResult.Warning;
            }

            if (results.Any(_ => _ == SoftwareDiagResult.Pass))
            {
                return SoftwareDiagResult.Pass;
            }

            if (results.Any(_ => _ == SoftwareDiagResult.Canceled))
            {
                return SoftwareDiagResult.Canceled;
            }

            return SoftwareDiagResult.None;
        }

        public static SoftwareDiagResult ToSoftwareDiagResult(string result)
        {
            switch (result.ToLowerInvariant())
            {
                case "canceled":
                    return SoftwareDiagResult.Canceled;
                case "fail":
                    return SoftwareDiagResult.Fail;
                case "pass":
                    return SoftwareDiagResult.Pass;
                case "warning":
                    return SoftwareDiagResult.Warning;
                default:
                    return SoftwareDiagResult.None;
            }
        }

        
    }

    /// <summary>
    /// Message type for addons (or others) to send to Main Stage to have it redisplay certain time sensitive
    /// information, such as a featured message.
    /// </summary>
    public class MessageTypeSupport
    {

    }

    /// <summary>
    /// Marketing message type for sending special offers
    /// </summary>
    public class MessageTypeOffer
    {

    }

    /// <summary>
    /// Critical message type for special cirsumstances when a customer's PC has detected a
    /// noticable or fundamental issue that could cause extreme adverse side-effects, like data loss,
    /// next to none performance, bad-sectors, failed antivirus, etc.
    /// </summary>
    public class MessageTypeCritical
    {
        
    }

    /// <summary>
    /// Marketing message used for very special offers
    /// </summary>
    public class MessageTypeSpecialOffer
    {

    }
}
