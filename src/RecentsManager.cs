/*
 * Keeps a most-recent-first list of up to nine project paths in an XML file under the user's local
 * application data folder. AddRecent creates the file on first use and otherwise rewrites it with
 * the new path at the front. Either way it then raises OnRecentsUpdate with the list as GetRecents
 * reads it back. GetRecents returns an empty list when the file is missing or unreadable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Remote_Operator
{
    // Client App Recent Projects components
    static class RecentsManager
    {
        const string RecentProjectsXML = "Recent Projects.xml";
        const string xmlRecentRoot = "RecentProjects";
        const string xmlRecentElement = "Recent";
        const string xmlPathAttribute = "Path";

        /// <summary>
        /// Caps both the stored and the returned list; appendRecentToXML keeps one fewer old entry
        /// so the new path fits.
        /// </summary>
        const int maxNumOfRecents = 9;

        /// <summary>
        /// Recomputed on every use; no code here creates the folder.
        /// </summary>
        private static string basePath => Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Kestrelsoft"), "Remote Operator");

        public static event EventHandler OnRecentsUpdate;

        public static void AddRecent(string filePath)
        {
            try
            {
                // Save recent projects file
                if (!File.Exists(basePath + Path.DirectorySeparatorChar + RecentProjectsXML))
                {
                    buildRecentsXML(filePath);
                }
                else
                {
                    appendRecentToXML(filePath);
                }
            }
            finally
            {
                // Runs in finally, so listeners are told even when saving throws; the exception
                // still reaches the caller.
                if (OnRecentsUpdate != null)
                    OnRecentsUpdate(GetRecents(), null);
            }
        }

        public static List<string> GetRecents()
        {
            try
            {
                XDocument doc = XDocument.Load(basePath + Path.DirectorySeparatorChar + RecentProjectsXML);
                // Every child of the root must carry a Path attribute; if one is missing, the
                // query throws and the catch returns an empty list.
                return doc.Element(xmlRecentRoot).Elements()
                .Select(e => e.Attribute(xmlPathAttribute).Value)
                .Take(maxNumOfRecents)
                .ToList()
                ;
            }
            catch
            {
                return new List<string>();
            }
        }

        private static void buildRecentsXML(string filePath)
        {
            XElement doc = new XElement(xmlRecentRoot);
            doc.Add(new XElement(xmlRecentElement, new XAttribute(xmlPathAttribute, filePath)));
            doc.Save(basePath + Path.DirectorySeparatorChar + RecentProjectsXML);
        }

        static private void appendRecentToXML(string filePath)
        {
            XDocument doc = XDocument.Load(basePath + Path.DirectorySeparatorChar + RecentProjectsXML);

            // Store the first 8 paths because we are about to insert the current path at the beginning
            XElement recentElement = new XElement(xmlRecentRoot);
            List<XElement> taken = doc.Element(xmlRecentRoot).Elements()
            .Where( val=> val.Attribute(xmlPathAttribute).Value != filePath)
            .Take(maxNumOfRecents-1)
            .ToList();

            // Insert current path
            recentElement.Add(new XElement(xmlRecentElement, new XAttribute(xmlPathAttribute, filePath)));
            // The kept elements go after the new one, so they keep their earlier order.
            recentElement.Add(taken);

            // Save XML
            recentElement.Save(basePath + Path.DirectorySeparatorChar + RecentProjectsXML);
        }
    }
}
