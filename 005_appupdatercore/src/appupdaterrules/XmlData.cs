/*
 * Maps a small XML message holding an error code, a pass flag and a failure-resolution URL to
 * XmlData and back using XmlSerializer. The reader skips DTDs and resolves no external resources.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace appupdaterrules
{
	public class XmlData
	{
		// xml element names
		public long errorCode;
		public bool pass;
		/// <summary>
		/// XmlSerializer keeps this initial value when the element is absent, so the field is not
		/// null after reading.
		/// </summary>
		public string urlFailureResolution = "";
	}

	public class XmlMessage
	{
		public static XmlData Deserialize(string xml)
		{
			XmlData xd = null;
			XmlSerializer deserializer = new XmlSerializer(typeof(XmlData)); 
			XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
			using (TextReader reader = new StringReader(xml))
			using (XmlReader xmlReader = XmlReader.Create(reader, settings))
			{
				xd = (XmlData)deserializer.Deserialize(xmlReader);
			}			
			return xd;
		}
		
		public static string Serialize(XmlData xd)
		{
			string s = "";
			XmlSerializer XMLserializer = new XmlSerializer(typeof(XmlData));
			using (StringWriter sw = new StringWriter())
			{
				XMLserializer.Serialize(sw, xd);
				s = sw.ToString();
			}
			return s;
		}
	}
}
