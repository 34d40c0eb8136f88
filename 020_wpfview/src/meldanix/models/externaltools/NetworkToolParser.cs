using System.Collections.Generic;
using System.Linq;
using meldanix.models.properties;

namespace meldanix.models.externaltools
{
    /// <summary>A tool link of the network page: the string key of its name and the ExternalToolsUtility member it runs.</summary>
    public class NetworkToolData
    {
        public string Name { get; set; }
        public string KeyExternalTool { get; set; }
    }

    /// <summary>Reads the network page's tool links from the setting "network.tools": "nameKey=ExternalToolsUtilityMember", comma-separated.</summary>
    public class NetworkToolParser
    {
        public List<NetworkToolData> GetToolList()
        {
            return AppSetting.NETWORK_TOOLS.StringValue.Split(',').Select(t => t.Split('=')).Where(t => t.Length == 2)
                .Select(t => new NetworkToolData { Name = t[0].Trim(), KeyExternalTool = t[1].Trim() }).ToList();
        }
    }
}
