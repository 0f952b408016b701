/*
 * Reads and writes element text in an XML file addressed by dotted paths of element names below
 * the root, such as db.host for the text of host inside db inside the root element. The static
 * methods load the file on every call, and the static setter also saves it. An instance loads once
 * in its constructor, keeps the document in memory and lets setters defer saving until
 * SaveXmlDocument. Each path step takes the first child element with that name.
 */
using System;
using System.Xml;

namespace CalvaTix
{
	/// <summary>
	/// Summary description for QXml.
	/// </summary>
	public class QXml
	{
        public static string GetXmlValue(string fileName, string value_path)
        {
            XmlDocument doc = new XmlDocument();
            XmlTextReader txt = new XmlTextReader(fileName);
            // A null resolver stops the reader from fetching external DTDs or entities while
            // loading.
            txt.XmlResolver = null;
            doc.Load(txt);
            txt.Close();


            string[] comp = value_path.Split('.');
            XmlElement xel = doc.DocumentElement;
            // The loop stops when a step finds no child, and a missing element reads back as an
            // empty string, the same as an element with no text.
            for (int i = 0; xel != null && i < comp.Length; i++)
                xel = xel[comp[i]];
            if (xel == null)
                return "";
            return xel.InnerText;
        }

        public static bool SetXmlValue(string fileName, string value_path, string value)
        {
            XmlDocument doc = new XmlDocument();
            XmlTextReader txt = new XmlTextReader(fileName);
            txt.XmlResolver = null;
            doc.Load(txt);
            txt.Close();

            string[] comp = value_path.Split('.');
            XmlElement xel = doc.DocumentElement;
            for (int i = 0; xel != null && i < comp.Length; i++)
            {
                // Missing steps are created as empty child elements, so with a root holding an
                // empty db element, setting db.host appends host under db, sets its text and
                // saves.
                if (xel[comp[i]] == null)
                {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, comp[i], "");
                    xel.AppendChild(node);
                }
                xel = xel[comp[i]];
            }
            if (xel != null)
            {
                xel.InnerText = value;
                doc.Save(fileName);
                return true;
            }
            return false;
        }

        string fileName = "";
        public QXml(string nomeFile)
        {
            fileName = nomeFile;
            Init();
        }

        private void Init()
        {
            try
            {
                doc = new XmlDocument();
                XmlTextReader txt = new XmlTextReader(fileName);
                txt.XmlResolver = null;
                doc.Load(txt);
                txt.Close();
                // Loaded turns true only when the file parsed and has a root element; on failure
                // the message is printed to the console and the instance getters and setters
                // return empty or false.
                if (doc.DocumentElement != null)
                    load_ok = true;
            }
            catch (Exception e)
            {
                load_ok = false;
                Console.WriteLine(e.Message);
            }
        }
        public bool Loaded
        {
            get
            {
                return load_ok;
            }
        }

        public string GetXmlValue(string value_path)
        {
            if (doc == null || !load_ok)
                return "";
            string[] comp = value_path.Split('.');
            XmlElement xel = doc.DocumentElement;
            if (comp.Length > 0)
            {
                for (int i = 0; xel != null && i < comp.Length; i++)
                    xel = xel[comp[i]];
            }
            if (xel == null)
                return "";
            return xel.InnerText;
        }

        public bool SetXmlValue(string value_path, string value)
        {
            return SetXmlValue(value_path, value, true);
        }

        /// <summary>
        /// With saveDoc false, several values can be changed in memory and written once through
        /// SaveXmlDocument.
        /// </summary>
        public bool SetXmlValue(string value_path, string value, bool saveDoc)
        {
            if (doc == null || !load_ok)
                return false;

            string[] comp = value_path.Split('.');
            XmlElement xel = doc.DocumentElement;
            for (int i = 0; xel != null && i < comp.Length; i++)
            {
                if (xel[comp[i]] == null)
                {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, comp[i], "");
                    xel.AppendChild(node);
                }
                xel = xel[comp[i]];
            }
            if (xel != null)
            {
                xel.InnerText = value;
                if (saveDoc)
                    doc.Save(fileName);
                return true;
            }
            return false;
        }

        public bool SaveXmlDocument()
        {
            try  {  doc.Save(fileName);    return true;  }
            catch (Exception e) { Console.WriteLine(e.Message);  }
            return false;
        }
        public bool SaveXmlDocument(string nomeFile)
        {
            try { doc.Save(nomeFile);   return true; }
            catch (Exception e) { Console.WriteLine(e.Message); }
            return false;
        }


        XmlDocument doc;
        bool load_ok;
	}
}
