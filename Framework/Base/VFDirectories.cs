using System;
using System.IO;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// DormeDor's folders, under one root: the installation's folder, which holds the plug-ins (the host sets it to the
    /// plug-in's folder; by default the program's folder).
    /// </summary>
    public static class VFDirectories
    {
        public static string Root { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Working files; made when missing.
        /// </summary>
        public static string Temp
        {
            get { return Directory.CreateDirectory(Path.Combine(Root, "Temp")).FullName; }
        }

        /// <summary>
        /// The HTML report templates, style sheet and script.
        /// </summary>
        public static string ResultsHtml
        {
            get { return Path.Combine(Root, "Results", "Html"); }
        }

        /// <summary>
        /// The images of a standard's procedures (connection diagrams and their parts).
        /// </summary>
        public static string Images(string standard)
        {
            return Path.Combine(Root, "Images", standard);
        }

        /// <summary>
        /// The Excel report template.
        /// </summary>
        public static string ResultsExcel
        {
            get { return Path.Combine(Root, "Results", "Excel"); }
        }
    }
}
