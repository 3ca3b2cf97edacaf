/*
 * Shows up to three HTML pages side by side in a window; at start only the first column has width,
 * and the Show methods open the others. LoadPane reads a page under the shared lock, keeps its
 * body, splits it at image tags and fills the pane with pictures and with labels of text made by
 * ToText and TableText. Other threads reach the window through BeginInvoke, or through Invoke for
 * Print, using the handle created in the constructor. StopRefresh makes loads leave the panes as
 * they are until RefreshContent reloads the remembered files.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.HtmlGraphTableViewer
{
    /// The HTML viewer's window: up to three panes, each showing one page (the output and up to two inputs).
    /// The browser control that drew the pages has no engine under Mono; in its place each pane is a plain
    /// renderer (stand-in): the page's text with its tables in aligned columns, and its images.
    internal class VFHtmlForm : Form
    {
        /// <summary>
        /// Passed in by the caller and locked around each file read, so any writer that locks the
        /// same object is kept out while a page is read.
        /// </summary>
        private readonly object m_FileLock;
        private readonly TableLayoutPanel m_Layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
        private readonly FlowLayoutPanel[] m_Panes = new FlowLayoutPanel[3];
        private readonly string[] m_Files = new string[3];
        private bool m_RefreshStopped;

        public VFHtmlForm(object fileLock)
        {
            m_FileLock = fileLock;
            Text = "HTML Viewer";
            Size = new Size(1000, 800);
            for (int i = 0; i < m_Panes.Length; i++)
            {
                m_Panes[i] = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
                // Percent widths are shared in proportion: 100/0/0 shows only pane 0, and setting
                // another column to 100 gives two panes half each, or three a third each.
                m_Layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, i == 0 ? 100 : 0));
                m_Layout.Controls.Add(m_Panes[i], i, 0);
            }
            Controls.Add(m_Layout);
            // the window's handle exists from the start, so that other threads can send it calls at once
            CreateHandle();
        }

        public void LoadHtml(string htmlFile)
        {
            LoadPane(0, htmlFile);
        }

        public void LoadHtmlSecondary(string htmlFile)
        {
            LoadPane(1, htmlFile);
        }

        public void LoadHtmlTertiary(string htmlFile)
        {
            LoadPane(2, htmlFile);
        }

        public void ShowSecondaryBrowser()
        {
            m_Layout.ColumnStyles[1].Width = 100;
        }

        public void ShowTertiaryBrowser()
        {
            m_Layout.ColumnStyles[2].Width = 100;
        }

        /// Shows the window and runs its messages until it is closed.
        public void ShowHtmlViewer()
        {
            Application.Run(this);
        }

        public void HideHtmlViewer()
        {
            // Queued on the window's thread and returns at once.
            BeginInvoke(new Action(Hide));
        }

        public void CloseHtmlViewer()
        {
            BeginInvoke(new Action(Close));
        }

        /// The pages are being rewritten: keep showing what is there.
        public void StopRefresh()
        {
            // Only read by LoadPane; paths are still recorded while stopped, so RefreshContent
            // loads the latest ones.
            m_RefreshStopped = true;
        }

        /// Shows the pages again as they are now.
        public void RefreshContent()
        {
            m_RefreshStopped = false;
            // Queued after the flag is cleared, so every remembered path is reloaded; null paths
            // are skipped by LoadPane.
            BeginInvoke(new Action(() =>
            {
                for (int i = 0; i < m_Files.Length; i++)
                {
                    LoadPane(i, m_Files[i]);
                }
            }));
        }

        /// Prints the pages (text and images, one page after the other) and closes the window.
        public void Print()
        {
            // Blocks the calling thread until printing and closing are done.
            Invoke(new Action(() =>
            {
                Control[] parts = m_Panes.SelectMany(p => p.Controls.Cast<Control>()).ToArray();
                int next = 0;
                using (PrintDocument document = new PrintDocument { DocumentName = Text })
                {
                    document.PrintPage += (sender, e) =>
                    {
                        float y = e.MarginBounds.Top;
                        // A part goes on the page if it is the first one there or it fits above
                        // the bottom margin, so an oversized part still prints; next carries over
                        // between pages. With margins 100 to 1000 and heights 500, 500, 300: page
                        // one takes the first part (y 600), the second would end at 1100, so page
                        // two takes the last two.
                        for (; next < parts.Length && (y == e.MarginBounds.Top || y + parts[next].Height <= e.MarginBounds.Bottom); next++)
                        {
                            PictureBox picture = parts[next] as PictureBox;
                            if (picture != null)
                            {
                                e.Graphics.DrawImage(picture.Image, e.MarginBounds.Left, y);
                            }
                            else
                            {
                                e.Graphics.DrawString(parts[next].Text, parts[next].Font, Brushes.Black, e.MarginBounds.Left, y);
                            }
                            y += parts[next].Height;
                        }
                        e.HasMorePages = next < parts.Length;
                    };
                    try
                    {
                        document.Print();
                    }
                    catch (Exception ex)
                    {
                        // A failed print is logged and the window is still closed.
                        VFLogger.Instance.Critical("Could not print the HTML viewer's pages.", ex);
                    }
                }
                Close();
            }));
        }

        private void LoadPane(int pane, string htmlFile)
        {
            // Recorded even when the page is not loaded, so a later RefreshContent can load it.
            m_Files[pane] = htmlFile;
            // Refresh stopped or file missing: the pane keeps its current content.
            if (htmlFile == null || m_RefreshStopped || !File.Exists(htmlFile))
            {
                return;
            }
            string html;
            lock (m_FileLock)
            {
                html = File.ReadAllText(htmlFile);
            }
            // Greedy, so it reaches the last closing body tag; with no body tag the whole text is
            // used.
            Match body = Regex.Match(html, "<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = body.Success ? body.Groups[1].Value : html;

            FlowLayoutPanel panel = m_Panes[pane];
            panel.SuspendLayout();
            // Copied to an array before Clear so each control can be disposed after it is removed.
            Control[] removed = panel.Controls.Cast<Control>().ToArray();
            panel.Controls.Clear();
            foreach (Control old in removed)
            {
                // each picture and label was given its own image or font
                Image image = (old as PictureBox)?.Image;
                Font font = (old as Label)?.Font;
                old.Dispose();
                image?.Dispose();
                font?.Dispose();
            }
            // Because the pattern captures the src, Split puts it between the pieces: "a<img
            // src="x.png">b" gives ["a", "x.png", "b"], so odd indexes are image paths and even
            // ones are text.
            string[] parts = Regex.Split(html, "<img[^>]*src=\"([^\"]*)\"[^>]*>", RegexOptions.IgnoreCase);
            for (int i = 0; i < parts.Length; i++)
            {
                if (i % 2 == 1)
                {
                    // an image, its path relative to the page
                    string imageFile = Path.Combine(Path.GetDirectoryName(htmlFile), WebUtility.HtmlDecode(parts[i]).Replace('\\', '/'));
                    if (File.Exists(imageFile))
                    {
                        // The Bitmap is built from the bytes in memory, so the image file itself
                        // is not held open.
                        panel.Controls.Add(new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Image = new Bitmap(new MemoryStream(File.ReadAllBytes(imageFile))) });
                    }
                    continue;
                }
                string text = ToText(parts[i]);
                if (text.Length > 0)
                {
                    // UseMnemonic false shows an ampersand as itself.
                    panel.Controls.Add(new Label { AutoSize = true, UseMnemonic = false, Font = new Font(FontFamily.GenericMonospace, 10), Text = text });
                }
            }
            panel.ResumeLayout();
            if (pane == 0)
            {
                // Only the first pane sets the window title.
                Text = "HTML Viewer - " + Path.GetFileName(htmlFile);
            }
        }

        // the text of an HTML part: a line per heading, paragraph and table row, table cells in aligned columns
        private static string ToText(string html)
        {
            // The backreference makes each element end at its own closing tag, and its content is
            // dropped with it.
            html = Regex.Replace(html, "<(script|style|head)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Tables are turned to text before tags are stripped; TableText encodes its result, so
            // the decode below restores it and a "<" in a cell is not taken for a tag.
            html = Regex.Replace(html, "<table[^>]*>.*?</table>", m => "\n" + TableText(m.Value) + "\n", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Closing block tags, br and hr become line breaks, and whitespace around them is
            // dropped.
            html = Regex.Replace(html, "\\s*(<br\\s*/?>|</h\\d>|</p>|</div>|</li>|<hr[^>]*>)\\s*", "\n", RegexOptions.IgnoreCase);
            html = WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
            // Runs of blank lines shrink to one blank line.
            return Regex.Replace(html, "[ \\t]*\\n\\s*\\n+", "\n\n").Trim('\r', '\n', ' ', '\t');
        }

        private static string TableText(string table)
        {
            string[][] rows = Regex.Matches(table, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline | RegexOptions.IgnoreCase).Cast<Match>()
                .Select(row => Regex.Matches(row.Groups[1].Value, "<t[dh][^>]*>(.*?)</t[dh]>", RegexOptions.Singleline | RegexOptions.IgnoreCase).Cast<Match>()
                    .Select(cell => WebUtility.HtmlDecode(Regex.Replace(cell.Groups[1].Value, "<[^>]*>", "")).Trim()).ToArray())
                .ToArray();
            // Number of columns is the longest row; an empty table gives 0.
            int columns = rows.Length == 0 ? 0 : rows.Max(r => r.Length);
            // Each column is as wide as its longest cell; a row too short for the column counts as
            // 0.
            int[] widths = Enumerable.Range(0, columns).Select(c => rows.Max(r => c < r.Length ? r[c].Length : 0)).ToArray();
            StringBuilder text = new StringBuilder();
            foreach (string[] row in rows)
            {
                // Cells [a, bb] and [ccc, d] give widths 3 and 2, so the lines are "a    bb" and
                // "ccc  d", with trailing spaces trimmed.
                text.AppendLine(string.Join("  ", row.Select((cell, c) => cell.PadRight(widths[c]))).TrimEnd());
            }
            return WebUtility.HtmlEncode(text.ToString().TrimEnd());
        }
    }
}
