/*
 * Converts one `VFTableData` into separate HTML fragments — header, title, subtitle, graph image,
 * extra images, parameter table and results table — exposed through read-only properties.
 * `SetGraphImgPath` decides where graph and image files are written and which prefix their `src`
 * attributes get. It needs to be called before `Render` whenever the data has a graph or images.
 * `Render` rebuilds every fragment from the current data, and `SetProcedureName` changes the
 * prefix of the generated file names for the next render. Both HTML builders create one converter
 * per data set and paste these fragments into their templates.
 */
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;
using TelbeRen.DormeDor.Logging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Web.UI;

namespace TelbeRen.DormeDor.HtmlGraphTableViewer
{
    public class VFTableDataHtmlConverter
    {
        private VFTableData m_TableData;

        /// <summary>
        /// Absolute folder the graph and copied images are written to.
        /// </summary>
        private String m_GraphImgPath = "";
        /// <summary>
        /// Prefix put in each img `src`, so the page can reference files relative to itself.
        /// </summary>
        private String m_GraphImgRelativePath = "";

        /// <summary>
        /// Prefix for generated file names, e.g. "Run1_Img0.png"; never null or empty after
        /// construction.
        /// </summary>
        private String m_ProcedureName = "";
        /// <summary>
        /// When false, no files are written but the img tags are still emitted.
        /// </summary>
        private bool m_AutoSave;

        private String m_HeaderHtml = "";
        private String m_TitleHtml = "";
        private String m_SubtitleHtml = "";
        private String m_ParamTableHtml = "";
        private String m_GraphHtml = "";
        private String m_ImagesHtml = "";
        private String m_ResultsTableHtml = "";

        /// <summary>
        /// Last rendered graph image; null until a render with `UseGraph` set.
        /// </summary>
        private Image m_Graph;

        #region properties

        public String HeaderHtml
        {
            get
            {
                return m_HeaderHtml;
            }
        }

        public String TitleHtml
        {
            get
            {
                return m_TitleHtml;
            }
        }

        public String SubTitleHtml
        {
            get
            {
                return m_SubtitleHtml;
            }
        }

        public String ParamTableHtml
        {
            get
            {
                return m_ParamTableHtml;
            }
        }

        public String GraphHtml
        {
            get
            {
                return m_GraphHtml;
            }
        }

        public String ImagesHtml
        {
            get
            {
                return m_ImagesHtml;
            }
        }

        public String ResultsTableHtml
        {
            get
            {
                return m_ResultsTableHtml;
            }
        }

        public Image Graph
        {
            get
            {
                return m_Graph;
            }
        }

        #endregion

        public VFTableDataHtmlConverter(VFTableData tableData, String procedureName)
        {
            if(tableData == null)
            {
                throw new Exception("Invalid VFTableData!");
            }

            if(procedureName == null || procedureName == "")
            {
                throw new Exception("Invalid procedure name!");
            }

            m_TableData = tableData;

            m_ProcedureName = procedureName;
        }

        /// <summary>
        /// Only the absolute path is validated; the relative path is taken as given, including
        /// empty.
        /// </summary>
        public void SetGraphImgPath(String absolutePath, String relativePath, bool autoSave)
        {
            if(absolutePath == null || absolutePath == "")
            {
                throw new Exception("The graph and images path is not valid!");
            }

            if(!Directory.Exists(absolutePath))
            {
                throw new Exception("The graph and images path does not exist!");
            }

            m_GraphImgPath = absolutePath;
            m_GraphImgRelativePath = relativePath;
            m_AutoSave = autoSave;
        }

        private void BuildTitlesHtml()
        {
            // `<Header>` and `<Footer>` parameter values joined by a tab. The parameter table
            // skips these two names because they appear here.
            m_HeaderHtml = (String)m_TableData.ParameterHashTable["<Header>"] + "\t" + (String)m_TableData.ParameterHashTable["<Footer>"];
            // A null title or subtitle leaves the previous value in place, which is "" before the
            // first render.
            if (m_TableData.Title != null)
            {
                m_TitleHtml = m_TableData.Title;
            }

            if (m_TableData.SubTitle != null)
            {
                m_SubtitleHtml = m_TableData.SubTitle;
            }
        }

        private void BuildGraphHtml()
        {
            // Cleared so a re-render after the graph was switched off leaves no stale image tag.
            if (!m_TableData.UseGraph)
            {
                m_GraphHtml = "";
                return;
            }

            using (StringWriter stringWriter = new StringWriter())
            {
                using (var writer = new HtmlTextWriter(stringWriter))
                {
                    writer.BeginRender();

                    VFGraphZedGraph zedgraph = new VFGraphZedGraph(m_TableData.Graph);
                    m_Graph = zedgraph.GetImage();
                    // Includes the managed thread id, e.g. "Run1_7_Graph.png".
                    string graphImgFileName = m_ProcedureName + "_" + Thread.CurrentThread.ManagedThreadId + "_Graph.png";
                    if(m_AutoSave)
                    {
                        string imageAbsolutePath = Path.Combine(m_GraphImgPath, graphImgFileName);
                        // Paths of 260 characters or more, the classic Windows path limit, are
                        // logged and not saved, but the img tag is still emitted.
                        if(imageAbsolutePath.Length < 260)
                        {
                            m_Graph.Save(Path.Combine(m_GraphImgPath, graphImgFileName));
                        }
                        else
                        {
                            VFLogger.Instance.Critical("Too long path to file " + imageAbsolutePath + ", this file will not be saved");
                        }
                    }

                    writer.AddAttribute(HtmlTextWriterAttribute.Src, Path.Combine(m_GraphImgRelativePath, graphImgFileName));
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();  // </img >

                    writer.EndRender();
                }

                m_GraphHtml = stringWriter.ToString();
            }
        }

        private void BuildImagesHtml()
        {
            // An empty image list yields an empty fragment.
            if (m_TableData.ImageFilePaths.Count != 0)
            {
                using (StringWriter stringWriter = new StringWriter())
                {
                    using (var writer = new HtmlTextWriter(stringWriter))
                    {
                        writer.BeginRender();

                        // copy file images to output directory and build img tags
                        for (int imgCounter = 0; imgCounter < m_TableData.ImageFilePaths.Count; imgCounter++)
                        {
                            // Copies are named "<procedure>_Img<n>.png" by list position, whatever
                            // the source file's extension.
                            string tempImageName = m_ProcedureName + "_Img" + imgCounter.ToString() + ".png";

                            if (m_AutoSave)
                            {
                                string originalImageName = m_TableData.ImageFilePaths[imgCounter];
                                string imageAbsolutePath = Path.Combine(m_GraphImgPath, tempImageName);

                                // An existing copy is kept, so re-rendering doesn't copy the same
                                // image again.
                                if (!File.Exists(imageAbsolutePath))
                                {
                                    File.Copy(originalImageName, imageAbsolutePath);
                                }
                            }

                            writer.AddAttribute(HtmlTextWriterAttribute.Src, Path.Combine(m_GraphImgRelativePath, tempImageName));
                            writer.RenderBeginTag(HtmlTextWriterTag.Img);
                            writer.RenderEndTag();  // </img >
                        }

                        writer.EndRender();

                        m_ImagesHtml = stringWriter.ToString();
                    }
                }
            }
            else
            {
                m_ImagesHtml = "";
            }
        }

        private void BuildParamTableHtml()
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                using (var writer = new HtmlTextWriter(stringWriter))
                {
                    writer.BeginRender();

                    // The table appears only when there are parameter names. If the only names are
                    // `<Header>` and `<Footer>`, an empty table is still emitted.
                    if (m_TableData.ParameterNameList.Count > 0)
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Class, "parameters");
                        writer.RenderBeginTag(HtmlTextWriterTag.Table); // <table

                        foreach (String parameterName in m_TableData.ParameterNameList)
                        {
                            if (parameterName == "<Header>" || parameterName == "<Footer>")
                            {
                                continue;
                            }
                            writer.RenderBeginTag(HtmlTextWriterTag.Tr);   // <tr>
                            writer.RenderBeginTag(HtmlTextWriterTag.Td);   // <td>
                            writer.WriteEncodedText(parameterName);
                            writer.RenderEndTag();
                            writer.RenderBeginTag(HtmlTextWriterTag.Td);  // <td>
                            // Single quotes are stripped from the value before it is HTML-encoded.
                            writer.WriteEncodedText(((string)m_TableData.ParameterHashTable[parameterName]).Replace("'", ""));
                            writer.RenderEndTag();
                            writer.RenderEndTag();  // </tr>
                        }

                        writer.RenderEndTag(); // </table>
                    }

                    writer.EndRender();

                    m_ParamTableHtml = stringWriter.ToString();
                }
            }
        }

        private void BuildResultsTableHtml()
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                using (var writer = new HtmlTextWriter(stringWriter))
                {
                    writer.BeginRender();

                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "result");
                    writer.RenderBeginTag(HtmlTextWriterTag.Table); // <table class="result">

                    // columns names
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "centered");
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);   // <tr>
                    foreach (VFColumnData columnData in m_TableData.ColumnList)
                    {
                        // Header width is 8 px per displayed character, e.g. a limit of 10 gives
                        // "80px".
                        writer.AddStyleAttribute(HtmlTextWriterStyle.Width, (columnData.DisplayedCharactersLimit * 8).ToString() + "px");
                        writer.RenderBeginTag(HtmlTextWriterTag.Th);  // <th>
                        writer.WriteEncodedText(columnData.Label);
                        writer.RenderEndTag();
                    }
                    writer.RenderEndTag();

                    // Advances once per cell in row-major order, so the colour list is indexed per
                    // cell. With 3 columns, row 1, column 2 uses index 5.
                    int colourOffset = 0;

                    // Row count is the longest column; shorter columns are padded with empty
                    // cells.
                    int maxTableElements = GetMaxTableElements();
                    for (int rowCounter = 0; rowCounter < maxTableElements; rowCounter++)
                    {
                        writer.RenderBeginTag(HtmlTextWriterTag.Tr);   // <tr

                        for (int columnCounter = 0; columnCounter < m_TableData.ColumnList.Count; columnCounter++)
                        {
                            VFColumnData columnData = (VFColumnData)m_TableData.ColumnList[columnCounter];

                            string colorHex = "";
                            // Cells past the end of the colour list, or with a transparent colour,
                            // get an empty colour string.
                            if (m_TableData.ColourList.Count > 0 && m_TableData.ColourList.Count > colourOffset)
                            {
                                VFColor color = (VFColor)m_TableData.ColourList[colourOffset];

                                if (color.Value != Color.Transparent)
                                {
                                    int R = color.Value.R;
                                    int G = color.Value.G;
                                    int B = color.Value.B;
                                    // Two uppercase hex digits per channel, e.g. R=255, G=0, B=128
                                    // gives "#FF0080".
                                    colorHex = "#" + R.ToString("X2") + G.ToString("X2") + B.ToString("X2");
                                }
                            }

                            // Padding cells get no colour, but the cell still consumes a colour
                            // index below.
                            if (columnData.EntryList.Count <= rowCounter)
                            {
                                writer.RenderBeginTag(HtmlTextWriterTag.Td);  // <td
                                writer.RenderEndTag();
                            }
                            else
                            {
                                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, colorHex);
                                writer.RenderBeginTag(HtmlTextWriterTag.Td);  // <td

                                if (columnData.EntryType == ColumnEntryType.String)
                                {
                                    string entry = (string)columnData.EntryList[rowCounter];

                                    // Spreadsheet-style HYPERLINK entries become anchors that call
                                    // `ShowOnly` with the target id stripped of its quotes.
                                    if (entry.Contains("HYPERLINK"))
                                    {
                                        String[] hyperLink = CleanHyperlink(entry);
                                        writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:void(0);");
                                        string onclickAttr = "ShowOnly('" + hyperLink[0].Trim('\'') + "');";
                                        writer.AddAttribute(HtmlTextWriterAttribute.Onclick, onclickAttr, false);
                                        writer.RenderBeginTag(HtmlTextWriterTag.A);
                                        writer.Write(hyperLink[1]);
                                        writer.RenderEndTag();  // </a>
                                    }
                                    else
                                    {
                                        // Newlines become `<br/>`, and the text is written
                                        // unencoded so the breaks and any markup in the entry
                                        // render as HTML.
                                        entry = entry.Replace("\n", "<br/>");
                                        writer.Write(entry);
                                    }
                                }
                                else if (columnData.EntryType == ColumnEntryType.Number)
                                {
                                    double multiplier = columnData.Multiplier;
                                    double precision = columnData.DisplayedPrecision;

                                    // The displayed value is the raw entry times the column
                                    // multiplier, e.g. 1.5 × 1000 = 1500.
                                    double result = (double)(columnData.EntryList[rowCounter]) * multiplier;

                                    VFValue v = new VFValue((double)(columnData.EntryList[rowCounter]));
                                    // The sentinel check uses the raw entry, not the scaled value,
                                    // and sentinels are shown as their `VFValue` text.
                                    if (v.Value.Equals(VFNumber.NotApplicable) ||
                                        v.Value.Equals(VFNumber.Invalid) ||
                                        v.Value.Equals(VFNumber.EmptyString))
                                    {
                                        writer.WriteEncodedText(v.ToString());
                                    }
                                    else if (columnData.Unit == 17)
                                    {
                                        // Unit 17 is shown in scientific notation with three
                                        // decimals, e.g. 0.00012345 gives "1.235E-004".
                                        writer.WriteEncodedText(result.ToString("E3"));
                                    }
                                    else
                                    {
                                        // A precision of 2 builds the format "F2", so 1500 is
                                        // shown as "1500.00".
                                        writer.WriteEncodedText(result.ToString("F" + precision.ToString()));
                                    }
                                }
                                else if (columnData.EntryType == ColumnEntryType.Colour)
                                {
                                    string strResult = (string)columnData.EntryList[rowCounter];
                                    // Colour entries are written unencoded.
                                    writer.Write(strResult);
                                }
                                else
                                {
                                    // Any other entry type stops rendering with an exception.
                                    throw new Exception("EntryType not defined! Please add the required code to generate the HTML for this EntryType!");
                                }

                                writer.RenderEndTag();  // </td>
                            }

                            colourOffset++;
                        }
                        writer.RenderEndTag();  // </tr>
                    }

                    writer.RenderEndTag();  // </table>

                    writer.EndRender();

                    m_ResultsTableHtml = stringWriter.ToString();
                }
            }
        }

        /// <summary>
        /// Looks each column up again in `ColumnHashTable` by its name and counts entries there;
        /// with no columns it returns 0, and only the header row is drawn.
        /// </summary>
        private int GetMaxTableElements()
        {
            int maxSize = 0;
            foreach (VFColumnData columnData in m_TableData.ColumnList)
            {
                VFColumnData element = (VFColumnData)m_TableData.ColumnHashTable[columnData.Name];
                if (maxSize < element.EntryList.Count)
                {
                    maxSize = element.EntryList.Count;
                }
            }

            return maxSize;
        }

        /// <summary>
        /// Returns the link target and the link text. Tracing the example below: the part before
        /// the comma loses everything through '#' and everything from '!', giving "'ECI_1113'". The
        /// caller then trims the quotes. The part after the comma is trimmed of '"', ')' and '\\'
        /// at both ends, giving "bar A2932".
        /// </summary>
        private String[] CleanHyperlink(String hyperLinkValue)
        {
            String[] retVal = {"",""};

            string[] hyperLinkSubstring;

            //HYPERLINK("#'ECI_1113'!D143,"bar A2932
            hyperLinkSubstring = hyperLinkValue.Split(new char[] { ',' });

            // Any count other than two parts throws, including a single part when there is no
            // comma.
            if (hyperLinkSubstring.Length == 2)
            {
                //#'ECI_1113'!D143
                int position = hyperLinkSubstring[0].IndexOf('#');
                // Without '#', the target stays "" and the '!' search below finds nothing.
                if (position != -1)
                {
                    retVal[0] = hyperLinkSubstring[0].Remove(0, position + 1);
                }

                //'ECI_1113'!D143
                position = retVal[0].IndexOf('!');
                if (position != -1)
                {
                    retVal[0] = retVal[0].Remove(position, (retVal[0].Length - position));
                }

                retVal[1] = hyperLinkSubstring[1].Trim(new char[] {'"',')' , '\\'});
            }
            else
            {
                throw new Exception("More than two item after a split was not expected!");
            }
           

            return retVal;
        }

        /// <summary>
        /// Fragments are rebuilt in this fixed order, each from the current data and paths.
        /// </summary>
        public void Render()
        {
            BuildTitlesHtml();
            BuildGraphHtml();
            BuildImagesHtml();
            BuildParamTableHtml();
            BuildResultsTableHtml();
        }

        /// <summary>
        /// Affects only file names generated by the next `Render`.
        /// </summary>
        public void SetProcedureName(string procedureName)
        {
            m_ProcedureName = procedureName;
        }
    }
}
