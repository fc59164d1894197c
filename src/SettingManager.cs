using System.IO;
using System.Xml;
using UnityEngine;

/// <summary>
/// Reads the plant description once, when constructed, from rules.xml in Application.dataPath
/// ("/" works as the separator on every platform). A missing rules.xml throws from
/// File.ReadAllText.
/// </summary>
public class SettingManager
{
	public SettingManager()
	{
		string xml = File.ReadAllText(Application.dataPath + "/rules.xml");
		using (XmlReader xmlReader = XmlReader.Create(new StringReader(xml)))
		{
			// Remembers the last element opened so the text node that follows it can be assigned.
			// If several POWERPLANT_DESC elements exist, the last text wins.
			string currentfield = "null";
			while (xmlReader.Read())
			{
				switch (xmlReader.NodeType)
				{
				case XmlNodeType.Element:
					switch (xmlReader.Name)
					{
					case "POWERPLANT_DESC":
						currentfield = xmlReader.Name;
						break;
					default:
						currentfield = "null";
						break;
					}
					break;
				case XmlNodeType.Text:
					switch (currentfield)
					{
					case "POWERPLANT_DESC":
						this.powerPlantDesc = xmlReader.Value;
						break;
					}
					break;
				}
			}
		}
	}

	public string powerPlantDesc;
}
