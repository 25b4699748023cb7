/*
 * Writes the monitor size and ratio to Settings.xml in the working directory, replacing any
 * earlier file. It nests them under Settings and Monitor elements, while LoadSetting looks up the
 * element names at any depth.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Mousometro.Settings
{
	internal class SaveSetting
	{
		public  void Save(float monitorInch, int ratioX, int ratioY)
		{
			XmlWriter writer;
			XmlWriterSettings settings;

			settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.NewLineOnAttributes = true;
			writer = XmlWriter.Create("Settings.xml", settings);
			
			writer.WriteStartDocument();
				writer.WriteStartElement("Settings");
					writer.WriteStartElement("Monitor");
						// XmlConvert writes the float without culture formatting, so LoadSetting's
						// ReadElementContentAsFloat can parse it back.
						writer.WriteElementString("MonitorSize", XmlConvert.ToString(monitorInch));
						writer.WriteElementString("MonitorRatioX", ratioX.ToString());
						writer.WriteElementString("MonitorRatioY", ratioY.ToString());
					writer.WriteEndElement();
				writer.WriteEndElement();
			writer.WriteEndDocument();
			
			writer.Flush();
			writer.Close();
		}
	}
}
