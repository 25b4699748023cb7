/*
 * Reads the monitor size and ratio values from Settings.xml in the working directory. Each ref
 * argument is overwritten only when its element is found, so a missing element leaves the caller's
 * value.
 */
using System.Xml;

namespace Mousometro.Settings
{
	internal class LoadSetting
	{
		public void Load(ref float monitorInch, ref int ratioX, ref int ratioY)
		{
			XmlReader reader;
			
			using(reader = XmlReader.Create("Settings.xml"))
			while(reader.Read())
			{
				if(reader.NodeType == XmlNodeType.Element)
				{
					if(reader.Name == "MonitorSize")
					{
						monitorInch = reader.ReadElementContentAsFloat();
					}
					else if(reader.Name == "MonitorRatioX")
					{
						ratioX = reader.ReadElementContentAsInt();
					}
					else if(reader.Name == "MonitorRatioY")
					{
						ratioY = reader.ReadElementContentAsInt();
					}
				}
			}

			reader.Close();
		}
	}
}
