/*
 * Bundle version entries and their list, each with a ToString that builds a multi-line text
 * description.
 */
using System;
using System.Collections.Generic;

namespace Assets.Script.DataAccess.DataStruct
{
    public class BundleVersion
    {
        public string Menu;
        public int Version;
        public string Path;
        public string Include;
        public string Folder;
        public string Folder_txt;

        /// <summary>
        /// Folder_txt is left out of the text.
        /// </summary>
        public override string ToString()
        {
            string result = "BundleVersion: \n";
            result += "Menu: " + Menu + "\n";
            result += "Version: " + Version + "\n";
            result += "Path: " + Path + "\n";
            result += "Include: " + Include + "\n";
            result += "Folder: " + Folder + "\n";
            return result;
        }
    }

    public class BundleVersionList
    {
        public List<BundleVersion> allData;
        public BundleVersionList()
        {
            this.allData = new List<BundleVersion>();
        }
        ~BundleVersionList()
        {
            this.allData = null;
        }

        /// <summary>
        /// Concatenates each entry's text in list order; an empty list gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            foreach (var d in this.allData)
            {
                result += d.ToString();
            }
            return result;
        }
    }
}
