using System.IO;
using System.Xml;

namespace OblaDex.Tool.SAppli_Compile_Supporter
{
    /// <summary>
    /// Reads and writes an XML file one element at a time. OpenElement steps into a child of the
    /// current element and CloseElement steps back out; the values are the texts of its children.
    /// </summary>
    class SWXmlEditor
    {
        private string sFileName;
        private XmlDocument xmlDocument = new XmlDocument();
        private XmlElement xmlCurrent;

        /// <summary>
        /// A file that is missing or can't be read starts an empty document.
        /// </summary>
        public SWXmlEditor(string sFileName)
        {
            this.sFileName = sFileName;
            try
            {
                xmlDocument.Load(sFileName);
            }
            catch
            {
                xmlDocument.LoadXml("<Root />");
            }
            xmlCurrent = xmlDocument.DocumentElement;
        }

        public bool OpenElement(string sName)
        {
            return OpenElement(sName, false);
        }

        /// <summary>
        /// Steps into the child named sName, creating it when missing and bElementCreate is true.
        /// Returns false, staying where it is, when there is no such child to step into.
        /// </summary>
        public bool OpenElement(string sName, bool bElementCreate)
        {
            XmlElement xmlChild = xmlCurrent[sName];
            if (xmlChild == null)
            {
                if (!bElementCreate) return false;
                xmlChild = (XmlElement)xmlCurrent.AppendChild(xmlDocument.CreateElement(sName));
            }
            xmlCurrent = xmlChild;
            return true;
        }

        /// <summary>
        /// Steps back to the parent; at the top it stays there.
        /// </summary>
        public void CloseElement()
        {
            if (xmlCurrent != xmlDocument.DocumentElement) xmlCurrent = (XmlElement)xmlCurrent.ParentNode;
        }

        /// <summary>
        /// A missing child reads as "", and so as 0 or false below.
        /// </summary>
        public string ReadElementString(string sName)
        {
            XmlElement xmlChild = xmlCurrent[sName];
            return xmlChild == null ? "" : xmlChild.InnerText;
        }

        public int ReadElementInt(string sName)
        {
            int iValue;
            int.TryParse(ReadElementString(sName), out iValue);
            return iValue;
        }

        public bool ReadElementBool(string sName)
        {
            bool bValue;
            bool.TryParse(ReadElementString(sName), out bValue);
            return bValue;
        }

        public void WriteElementValue(string sName, string sValue)
        {
            OpenElement(sName, true);
            xmlCurrent.InnerText = sValue;
            CloseElement();
        }

        public void WriteElementValue(string sName, int iValue)
        {
            WriteElementValue(sName, iValue.ToString());
        }

        public void WriteElementValue(string sName, bool bValue)
        {
            WriteElementValue(sName, bValue.ToString());
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sFileName));
            xmlDocument.Save(sFileName);
        }
    }
}
