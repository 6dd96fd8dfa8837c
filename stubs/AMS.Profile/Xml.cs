// Replacement for the AMS.Profile settings library: an XML file of sections and entries,
// <profile><section name="..."><entry name="...">value</entry></section></profile>,
// read on each GetValue and written on each SetValue.
using System;
using System.IO;
using System.Xml;

namespace AMS.Profile
{
    public class Xml
    {
        private readonly string _path;

        public Xml(string path)
        {
            _path = path;
        }

        public string GetValue(string section, string entry, string defaultValue)
        {
            XmlElement node = FindEntry(Load(), section, entry);
            return node == null ? defaultValue : node.InnerText;
        }

        public int GetValue(string section, string entry, int defaultValue)
        {
            int value;
            return int.TryParse(GetValue(section, entry, string.Empty), out value) ? value : defaultValue;
        }

        public void SetValue(string section, string entry, object value)
        {
            XmlDocument doc = Load();
            XmlElement node = FindEntry(doc, section, entry);
            if (node == null)
            {
                XmlElement sectionNode = (XmlElement)doc.DocumentElement.SelectSingleNode(Path("section", section));
                if (sectionNode == null)
                {
                    sectionNode = doc.CreateElement("section");
                    sectionNode.SetAttribute("name", section);
                    doc.DocumentElement.AppendChild(sectionNode);
                }
                node = doc.CreateElement("entry");
                node.SetAttribute("name", entry);
                sectionNode.AppendChild(node);
            }
            // A null value stores an empty entry here, whereas AMS.Profile removes the entry when
            // given null.
            node.InnerText = value == null ? string.Empty : value.ToString();
            doc.Save(_path);
        }

        private XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(_path))
            {
                doc.Load(_path);
            }
            else
            {
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement("profile"));
            }
            return doc;
        }

        private static XmlElement FindEntry(XmlDocument doc, string section, string entry)
        {
            return (XmlElement)doc.DocumentElement.SelectSingleNode(Path("section", section) + "/" + Path("entry", entry));
        }

        private static string Path(string element, string name)
        {
            return element + "[@name='" + name + "']";
        }
    }
}
