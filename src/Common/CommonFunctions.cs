using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Common {
    public static class CommonFunctions {
        /// <summary>
        /// Appends the message to the file error_log in the folder path, after a dated line when withDate.
        /// </summary>
        public static void WriteLogError(string path, string message, bool withDate, bool toConsole) {
            File.AppendAllText(path + "error_log", (withDate ? DateTime.Now.ToString() + "\n" : "") + message + "\n", Encoding.UTF8);
            if (toConsole)
                Console.WriteLine(message);
        }

        /// <summary>
        /// Sets each name of nameValues as an attribute of the document's ChildNodes[node].ChildNodes[childNode].
        /// </summary>
        public static void SetConfigValue(string pathXml, int node, int childNode, Dictionary<string, string> nameValues) {
            XmlDocument document = new XmlDocument();
            document.Load(pathXml);
            XmlElement element = (XmlElement)document.ChildNodes[node].ChildNodes[childNode];
            foreach (KeyValuePair<string, string> nameValue in nameValues) {
                element.SetAttribute(nameValue.Key, nameValue.Value);
            }
            document.Save(pathXml);
        }
    }
}
