/*
 * Combines several table data sets into one workbook HTML page, with a menu entry per data set and
 * a section holding each data set's rendered procedure content. The constructor splits the target
 * path, derives a "<name>_files" folder beside the page and copies the stylesheet, script and two
 * logos into it. `SaveWorkBook` then loads and validates the workbook template and cuts the
 * procedure template down to its body content. In one pass over the list it builds the menu and
 * appends a procedure div for each data set, saving graphs and images into the companion folder.
 * Finally it fills the workbook template and writes the page. The steps depend on each other's
 * fields, so they must run in that order.
 */
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.UI;

namespace TelbeRen.DormeDor.HtmlGraphTableViewer
{
    public class VFHtmlWorkBookBuilder : VFObject
    {
        private const string StyleSheet = "StyleSheet.css";
        private const string WorkBookTemplate = "WorkBookTemplate.html";
        private const string ProcedureTemplate = "ProcedureTemplate.html";
        private const string JavaScript = "jscript.js";
        private const string Logo1 = "logo1.png";
        private const string Logo2 = "logo2.png";

        /// <summary>
        /// Stays null if the constructor returned early on an empty list or an empty name.
        /// </summary>
        private List<VFTableData> m_TableDataList;

        private String m_WorkBookName;
        private String m_WorkBookDir;
        private String m_WorkBookPath;

        /// <summary>
        /// Full workbook template text, validated to contain its six required placeholders.
        /// </summary>
        private String m_WorkBookTemplateHolder;
        /// <summary>
        /// Procedure template reduced to the text between `&lt;body&gt;` and `&lt;/body&gt;`, so it
        /// can be nested inside a div.
        /// </summary>
        private String m_ProcedureTemplateHolder;

        /// <summary>
        /// Concatenation of every procedure div, in list order.
        /// </summary>
        private String m_ProceduresHtml;
        private String m_WorkBookMenuHtml;

        public VFHtmlWorkBookBuilder(List<VFTableData> tableDataList, String workbook)
            : base("VFHtmlWorkBookBuilder")
        {
            if (tableDataList == null || tableDataList.Count == 0)
            {
                return;
            }
            if (workbook == null || workbook == "")
            {
                return;
            }

            m_TableDataList = tableDataList;

            int separatorPosition = workbook.LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar });

            // Example: "D:\\reports\\Book.html" gives path "D:\\reports" and name "Book.html". A
            // name with no separator gives path "." and keeps the whole string as the name.
            m_WorkBookPath = separatorPosition < 0 ? "." : workbook.Remove(separatorPosition, (workbook.Length - separatorPosition));
            m_WorkBookName = workbook.Substring((separatorPosition + 1), (workbook.Length - (separatorPosition + 1)));

            // "Book.html" gives folder "Book_files". "Book" gives the same folder and becomes
            // "Book.html", so the page always ends in ".html".
            if (m_WorkBookName.EndsWith(".html"))
            {
                m_WorkBookDir = m_WorkBookName.Replace(".html", "") + "_files";
            }
            else
            {
                m_WorkBookDir = m_WorkBookName + "_files";
                m_WorkBookName += ".html";
            }

            try
            {
                DirectoryInfo newDir;
                // `CreateDirectory` succeeds when the folder already exists, so rebuilding a
                // workbook in place is allowed.
                newDir = Directory.CreateDirectory(Path.Combine(m_WorkBookPath, m_WorkBookDir));
                if (!newDir.Exists)
                {
                    Log.Critical("Could not create the workbook directory!");
                    return;
                }

                // Copies overwrite earlier assets. If one source file is missing, the exception is
                // logged and the copies after it are skipped.
                File.Copy(Path.Combine(VFDirectories.ResultsHtml, StyleSheet),
                             Path.Combine(m_WorkBookPath, m_WorkBookDir, StyleSheet), true);

                File.Copy(Path.Combine(VFDirectories.ResultsHtml, JavaScript),
                             Path.Combine(m_WorkBookPath, m_WorkBookDir, JavaScript), true);

                File.Copy(Path.Combine(VFDirectories.ResultsHtml, Logo1),
                             Path.Combine(m_WorkBookPath, m_WorkBookDir, Logo1), true);

                File.Copy(Path.Combine(VFDirectories.ResultsHtml, Logo2),
                             Path.Combine(m_WorkBookPath, m_WorkBookDir, Logo2), true);
            }
            catch (Exception ex)
            {
                Log.Critical(ex);
            }
        }

        public void SaveWorkBook()
        {
            LoadWorkBookTemplate();
            LoadProcedureTemplate();
            BuildHtml();
            StoreWorkBook();
        }

        private void BuildHtml()
        {
            // Reset so a repeated `SaveWorkBook` doesn't append the procedures a second time.
            m_ProceduresHtml = "";

            using (StringWriter stringWriter = new StringWriter())
            {
                using (var writer = new HtmlTextWriter(stringWriter))
                {
                    writer.BeginRender();

                    writer.RenderBeginTag(HtmlTextWriterTag.Ul);

                    foreach (VFTableData tableData in m_TableDataList)
                    {
                        writer.RenderBeginTag(HtmlTextWriterTag.Li);
                        // `HtmlTextWriter` attaches pending attributes to the next
                        // `RenderBeginTag`, so they must be added before the anchor is opened.
                        writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:void(0);");
                        // The id passed here equals the div id set in `BuildProcedureHtml`, which
                        // links each menu entry to its section.
                        string hyperlink = "ShowOnly('" + tableData.NameForExportWithoutSpecialChars + "');";
                        // Passed unencoded so the single quotes around the id stay literal in the
                        // handler.
                        writer.AddAttribute(HtmlTextWriterAttribute.Onclick, hyperlink, false);
                        writer.RenderBeginTag(HtmlTextWriterTag.A);

                        // The display name is HTML-encoded, while the id uses the
                        // special-character-free export name.
                        writer.WriteEncodedText(tableData.NameForExport);

                        writer.RenderEndTag();  // </a>
                        writer.RenderEndTag();  // </li>
                        writer.WriteLine();

                        BuildProcedureHtml(tableData);
                    }

                    writer.RenderEndTag();  // </ul>

                    writer.EndRender();
                }

                m_WorkBookMenuHtml = stringWriter.ToString();
            }
        }

        private void LoadWorkBookTemplate()
        {
            string templatePath = Path.Combine(VFDirectories.ResultsHtml, WorkBookTemplate);
            if (!File.Exists(templatePath))
            {
                throw new Exception("The WorkBook template was not found on the installation directory!");
            }

            using (StreamReader sr = new StreamReader(templatePath))
            {
                m_WorkBookTemplateHolder = sr.ReadToEnd();
            }

            // An empty file is rejected here, before the placeholder check.
            if (m_WorkBookTemplateHolder == String.Empty)
            {
                throw new Exception("Empty WorkBook template!");
            }

            CheckWorkBookTemplate();
        }

        private void CheckWorkBookTemplate()
        {
            // Only these six are required; [LOGO1] and [LOGO2] are substituted when present but
            // not enforced.
            string[] expectedTags = { "[FIRSTPROCEDUREID]", "[HEADTITLE]", "[JAVASCRIPT]", "[STYLESHEET]", "[PROCEDUREMENU]", "[PROCEDURES]" };
            foreach (string tag in expectedTags)
            {
                if (!m_WorkBookTemplateHolder.Contains(tag))
                {
                    throw new Exception("Invalid WorkBook template!");
                }
            }
        }

        private void LoadProcedureTemplate()
        {
            string templatePath = Path.Combine(VFDirectories.ResultsHtml, ProcedureTemplate);
            if (!File.Exists(templatePath))
            {
                throw new Exception("The WorkBook template was not found on the installation directory!");
            }

            int startRemovePosition, endRemovePosition;

            using (StreamReader sr = new StreamReader(templatePath))
            {
                m_ProcedureTemplateHolder = sr.ReadToEnd();
            }

            if (m_ProcedureTemplateHolder == String.Empty)
            {
                throw new Exception("Empty Procedure template!");
            }

            // remove body tag
            startRemovePosition = m_ProcedureTemplateHolder.IndexOf("<body>");
            m_ProcedureTemplateHolder = m_ProcedureTemplateHolder.Remove(0, (startRemovePosition + 6));
            endRemovePosition = m_ProcedureTemplateHolder.IndexOf("</body>");
            m_ProcedureTemplateHolder = m_ProcedureTemplateHolder.Remove(endRemovePosition, (m_ProcedureTemplateHolder.Length - endRemovePosition));
        }

        private void BuildProcedureHtml(VFTableData tableData)
        {
            // A fresh converter per data set, named by the export id, so its generated graph and
            // image files don't collide across procedures.
            VFTableDataHtmlConverter tableDataConverter = new VFTableDataHtmlConverter(tableData,
                                                                                       tableData.NameForExportWithoutSpecialChars);
            // Files are written into the absolute "<path>\\<name>_files" folder and referenced in
            // the page through the folder name alone, relative to the workbook page.
            tableDataConverter.SetGraphImgPath(Path.Combine(m_WorkBookPath, m_WorkBookDir), m_WorkBookDir, true);
            tableDataConverter.Render();

            String holder;
            // Works on a copy so the shared procedure template keeps its placeholders for the next
            // data set.
            holder = m_ProcedureTemplateHolder.ToString();

            holder = holder.Replace("[HEADER]", tableDataConverter.HeaderHtml);
            holder = holder.Replace("[TITLE]", tableDataConverter.TitleHtml);
            holder = holder.Replace("[SUBTITLE]", tableDataConverter.SubTitleHtml);
            holder = holder.Replace("[GRAPH]", tableDataConverter.GraphHtml);
            holder = holder.Replace("[IMAGES]", tableDataConverter.ImagesHtml);
            holder = holder.Replace("[PARAMETERSTABLE]", tableDataConverter.ParamTableHtml);
            holder = holder.Replace("[RESULTSTABLE]", tableDataConverter.ResultsTableHtml);

            using (StringWriter stringWriter = new StringWriter())
            {
                using (var writer = new HtmlTextWriter(stringWriter))
                {
                    writer.BeginRender();

                    // The div id must match the id used in the menu's onclick handler.
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "procedure");
                    writer.AddAttribute(HtmlTextWriterAttribute.Id, tableData.NameForExportWithoutSpecialChars);
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);  // <div class="procedure">

                    writer.Write(holder);

                    // Closing horizontal rule with class "procfooter" to mark the end of each
                    // section.
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "procfooter");
                    writer.RenderBeginTag(HtmlTextWriterTag.Hr);
                    writer.RenderEndTag();  // </hr>

                    writer.RenderEndTag();  // </div>

                    writer.EndRender();
                }

                m_ProceduresHtml += stringWriter.ToString();
            }
        }

        private void StoreWorkBook()
        {
            String holder;
            holder = m_WorkBookTemplateHolder.ToString();

            // [FIRSTPROCEDUREID] is the first list entry's id; the constructor guarantees the list
            // isn't empty.
            holder = holder.Replace("[FIRSTPROCEDUREID]", m_TableDataList[0].NameForExportWithoutSpecialChars);
            holder = holder.Replace("[HEADTITLE]", m_WorkBookName.Replace(".html", ""));
            // Asset references are relative, e.g. ".\\Book_files\\logo1.png", so the page and its
            // folder can be moved together.
            holder = holder.Replace("[LOGO1]", String.Format(".\\{0}\\{1}", m_WorkBookDir, Logo1));
            holder = holder.Replace("[LOGO2]", String.Format(".\\{0}\\{1}", m_WorkBookDir, Logo2));
            holder = holder.Replace("[JAVASCRIPT]", String.Format(".\\{0}\\{1}", m_WorkBookDir, JavaScript));
            holder = holder.Replace("[STYLESHEET]", String.Format(".\\{0}\\{1}", m_WorkBookDir, StyleSheet));
            holder = holder.Replace("[PROCEDUREMENU]", m_WorkBookMenuHtml);
            holder = holder.Replace("[PROCEDURES]", m_ProceduresHtml);

            // Overwrites any existing page; I/O errors here propagate to the caller of
            // `SaveWorkBook`.
            using (StreamWriter sw = new StreamWriter(Path.Combine(m_WorkBookPath, m_WorkBookName)))
            {
                sw.Write(holder);
            }
        }
    }
}
