/*
 * Reads and writes XML files through static XPath helpers. The readers load the file into a
 * read-only XPathDocument and return node values as strings. The writers load an editable
 * XmlDocument, replace element text and save it back to the same path. Every helper catches any
 * exception and shows an error box; the readers then return null, so callers must check for it.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;

namespace VelsaRio
{
    class InstruFile
    {
        public InstruFile()
        {
        }

        /// <summary>
        /// DTDs are parsed but no resolver is set, so external entities are not fetched; disposing
        /// the reader is fine because XPathDocument reads the whole input while it is built.
        /// </summary>
        private static XPathDocument LoadDocument(string path)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Parse;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(path, settings))
            {
                return new XPathDocument(reader);
            }
        }

        public static ArrayList ReadXmlFile(string path, string node)
        {
            try
            {
                ArrayList ar = new ArrayList();

                XPathDocument xpdDoc = LoadDocument(path);
                XPathNavigator xpnNav = xpdDoc.CreateNavigator();
                XPathNodeIterator xni = xpnNav.Select(node);
                IEnumerator enumerator = xni.GetEnumerator();

                while (enumerator.MoveNext())
                {                    
                    // Each Current is a navigator on a matched node, and ToString gives its text;
                    // a query matching nothing returns an empty list, not null.
                    ar.Add(enumerator.Current.ToString());
                }
                return ar;
            }
            catch (Exception e)
            {
                MessageBox.Show("Loading file failed :" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        public static string ReadXmlLine(string path, string node)
        {
            try
            {
                XPathDocument xpdDoc = LoadDocument(path);
                XPathNavigator xpnNav = xpdDoc.CreateNavigator();
                XPathNodeIterator xni = xpnNav.Select(node);
                IEnumerator enumerator = xni.GetEnumerator();
                // Only the first match is read, and MoveNext's result is ignored, so with no match
                // Current throws and the catch returns null.
                enumerator.MoveNext();
                return (string)enumerator.Current.ToString().Clone();
            }
            catch (Exception e)
            {
                MessageBox.Show("Loading file failed :" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }
        public static void WriteXmlLine(string path, string node, string value)
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.Load(path);
                // With no match SelectSingleNode returns null, the next line throws, and the catch
                // runs, so nothing is saved.
                XmlNode xn = xd.SelectSingleNode(node);
                xn.InnerText = value;
                xd.Save(path);
            }
            catch (Exception e)
            {
                MessageBox.Show("Writing file failed :" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public static void WriteXmlLines(string path, string node, string[] value)
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.Load(path);
                XmlNodeList xn = xd.SelectNodes(node);

                // Values go to matched nodes by position; with more values than nodes xn[i] is
                // null and throws before Save, while extra nodes keep their text.
                for (int i = 0; i < value.Length; i++)
                {
                    xn[i].InnerText = value[i];
                }

                xd.Save(path);
            }
            catch (Exception e)
            {
                MessageBox.Show("Writing file failed :" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
