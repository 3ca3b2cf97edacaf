/*
 * Renders one table data set into a standalone HTML page and writes it to the shared temp
 * directory. The constructor builds a temp file name, loads the procedure template and copies the
 * stylesheet into temp once, then checks that all eight placeholders exist. It then points a
 * `VFTableDataHtmlConverter` at temp, renders it, fills the template and saves the page. `Reload`
 * repeats render, fill and save with the same converter. `RelocateToStationTemp` points the
 * converter at another folder and writes a second copy there. Every temp-directory file access
 * goes through the caller's `m_FileLock`, so builders sharing that object don't touch the same
 * files at once.
 */
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace TelbeRen.DormeDor.HtmlGraphTableViewer
{
    public class VFHtmlBuilder : VFObject
    {
        /// <summary>
        /// Placeholders the template must contain; `BuildHtmlFile` substitutes them by index, so
        /// the order here fixes which converter fragment goes where.
        /// </summary>
        private readonly string[] m_TagsList = {"[PROCEDURE TITLE]",
                                       "[HEADER]",
                                       "[TITLE]",
                                       "[SUBTITLE]",
                                       "[GRAPH]",
                                       "[IMAGES]",
                                       "[PARAMETERSTABLE]",
                                       "[RESULTSTABLE]"};

        private const string StyleSheetName = "StyleSheet.css";
        private const string TemplateFileName = "ProcedureTemplate.html";

        /// <summary>
        /// Raw template text, kept unchanged so each rebuild starts from the untouched
        /// placeholders.
        /// </summary>
        private System.String m_HtmlTemplateContent;
        private System.String m_HtmlContent;

        private VFTableData m_TableData;
        private VFTableDataHtmlConverter m_TableDataConverter;

        /// <summary>
        /// Base name without extension, shared by the temp HTML file and, through the converter, by
        /// the generated graph and image files.
        /// </summary>
        private string m_TempFileName = "";

        /// <summary>
        /// Lock object supplied by the caller; builders that share it serialize the stylesheet copy
        /// and the temp writes.
        /// </summary>
        private Object m_FileLock;

        #region properties

        public String TempFileLocation
        {
            get
            {
                // Same path `SaveInTemp` writes to, so callers can open the page it produced.
                return Path.Combine(VFDirectories.Temp, m_TempFileName + ".html");
            }
        }

        #endregion

        public VFHtmlBuilder(VFTableData tableData, Object fileLock)
            : base("HTML Builder")
        {
            // With null data the constructor only logs and stops, leaving the remaining fields at
            // their defaults.
            if (tableData == null)
            {
                Log.Critical("Empty VFTableData!");
                return;
            }

            m_TableData = tableData;
            m_FileLock = fileLock;

            m_TempFileName = m_TableData.NameForExportWithoutSpecialChars;
            // Export name, then a timestamp to the second, then the managed thread id, joined by
            // underscores, so builders on different threads or in different seconds get different
            // files.
            m_TempFileName += "_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            m_TempFileName += "_" + Thread.CurrentThread.ManagedThreadId;

            LoadHtmlTemplate();

            // Returns false both when the template failed to load (content still null) and when a
            // placeholder is missing.
            if (!CheckHtmlTemplateTags())
            {
                Log.Critical("The HTML template is corrupted!");
                return;
            }

            m_TableDataConverter = new VFTableDataHtmlConverter(m_TableData, m_TempFileName);
            // Images are saved straight into temp and referenced as ".\\", because the page is
            // written to the same folder.
            m_TableDataConverter.SetGraphImgPath(VFDirectories.Temp, ".\\", true);

            m_TableDataConverter.Render();

            BuildHtmlFile();

            SaveInTemp();
        }


        private bool LoadHtmlTemplate()
        {
            // Only a missing template makes this fail; a missing stylesheet is just a warning, and
            // the page is then built unstyled.
            string htmlTemplateFileLocation = Path.Combine(VFDirectories.ResultsHtml, TemplateFileName);

            if (!File.Exists(htmlTemplateFileLocation))
            {
                Log.Critical("Is not possible to load the HTML template to display the results!");
                return false;
            }

            string htmlStyleFileLocation = Path.Combine(VFDirectories.ResultsHtml, StyleSheetName);

            if (!File.Exists(htmlStyleFileLocation))
            {
                Log.Warning("Is not possible to load the HTML style! Formating the results is not possible.");
            }

            string copyStyleFilePath = Path.Combine(VFDirectories.Temp, StyleSheetName);

            try
            {
                // The existence check and the copy run under the shared lock, so concurrent
                // builders copy the stylesheet into temp at most once.
                lock (m_FileLock)
                {
                    if (File.Exists(htmlStyleFileLocation) && !File.Exists(copyStyleFilePath))
                    {
                        File.Copy(htmlStyleFileLocation, copyStyleFilePath, true);
                    }
                }

                using (StreamReader sr = new StreamReader(htmlTemplateFileLocation))
                {
                    m_HtmlTemplateContent = sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Log.Internal(e);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Reuses the converter and names from construction, so the temp file is overwritten in
        /// place rather than given a new name.
        /// </summary>
        public void Reload()
        {
            m_TableDataConverter.Render();
            BuildHtmlFile();
            SaveInTemp();
        }

        private bool CheckHtmlTemplateTags()
        {
            if (m_HtmlTemplateContent == null)
            {
                return false;
            }

            foreach (string tag in m_TagsList)
            {
                if (!m_HtmlTemplateContent.Contains(tag))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each call starts from the pristine template, so repeated calls don't find placeholders
        /// already replaced. `Replace` swaps every occurrence. Both "[PROCEDURE TITLE]" and
        /// "[TITLE]" receive the same `TitleHtml`.
        /// </summary>
        private void BuildHtmlFile()
        {
            m_HtmlContent = m_HtmlTemplateContent.ToString();

            m_HtmlContent = m_HtmlContent.Replace(m_TagsList[0], m_TableDataConverter.TitleHtml);
            m_HtmlContent = m_HtmlContent.Replace(m_TagsList[1], m_TableDataConverter.HeaderHtml);
            m_HtmlContent = m_HtmlContent.Replace(m_TagsList[2], m_TableDataConverter.TitleHtml);
            m_HtmlContent = m_HtmlContent.Replace(m_TagsList[3], m_TableDataConverter.SubTitleHtml);
            m_HtmlContent = m_HtmlContent.Replace(m_TagsList[4], m_TableDataConverter.GraphHtml);
            m_HtmlContent = m_HtmlContent.Replace(m_TagsList[5], m_TableDataConverter.ImagesHtml);
            m_HtmlContent = m_HtmlContent.Replace(m_TagsList[6], m_TableDataConverter.ParamTableHtml);
            m_HtmlContent = m_HtmlContent.Replace(m_TagsList[7], m_TableDataConverter.ResultsTableHtml);
        }

        private void SaveInTemp()
        {
            string htmlFullPathName = Path.Combine(VFDirectories.Temp, m_TempFileName + ".html");

            try
            {
                // `StreamWriter` truncates any existing file; I/O errors are logged, not thrown.
                lock (m_FileLock)
                {
                    using (StreamWriter sw = new StreamWriter(htmlFullPathName))
                    {
                        sw.Write(m_HtmlContent);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Internal(e.ToString());
            }
        }

        /// <summary>
        /// Example: "C:\\out\\Run1" yields folder "C:\\out" and name "Run1", and the page is
        /// written as "C:\\out\\Run1.html". An empty argument gives an empty folder, which fails
        /// the existence check and throws.
        /// </summary>
        public void RelocateToStationTemp(String filePathName)
        {
            String path = GetPath(filePathName);
            String fileName = GetFileName(filePathName);

            if (!Directory.Exists(path))
            {
                throw new Exception("The path " + path + " does not exist!");
            }

            string copyStyleFilePath = Path.Combine(path, StyleSheetName);
            string originalStyleFilePath = Path.Combine(VFDirectories.ResultsHtml, StyleSheetName);

            // A failed stylesheet copy aborts the whole relocation before anything is rendered.
            try
            {
                if (File.Exists(originalStyleFilePath))
                    File.Copy(originalStyleFilePath, copyStyleFilePath, true);
            }
            catch (Exception e)
            {
                Log.Internal(e.ToString());
                return;
            }

            // The converter keeps this new name and folder afterwards, so a later `Reload` renders
            // images into the relocated folder while the page itself still goes to temp.
            m_TableDataConverter.SetProcedureName(fileName);
            m_TableDataConverter.SetGraphImgPath(path, ".\\", true);
            m_TableDataConverter.Render();
            BuildHtmlFile();

            try
            {
                using (StreamWriter sw = new StreamWriter(Path.Combine(path, fileName + ".html")))
                {
                    sw.Write(m_HtmlContent);
                }
            }
            catch (Exception e)
            {
                Log.Critical(e.ToString());
            }
        }

        /// <summary>
        /// Splits at the last backslash or platform separator: "a\\b\\c" gives "a\\b", and a name
        /// with no separator gives ".".
        /// </summary>
        private String GetPath(String filePathName)
        {
            if (filePathName == null || filePathName == "")
            {
                return "";
            }

            int position = filePathName.LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar });

            if (position == -1)
            {
                return ".";
            }

            return filePathName.Remove(position);
        }

        /// <summary>
        /// Counterpart of `GetPath`: "a\\b\\c" gives "c", a bare name is returned whole, and a
        /// trailing separator gives "".
        /// </summary>
        private String GetFileName(String filePathName)
        {
            if (filePathName == null || filePathName == "")
            {
                return "";
            }

            int position = filePathName.LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar });

            if (position == -1)
            {
                return filePathName;
            }
            else
            {
                ++position;
                return filePathName.Substring(position, filePathName.Length - position);
            }
        }
    }
}
