// Stands in for DevExpress (DevExpress.XtraPrinting export): draws a printed document on pages or one image, and
// writes it as PDF, image, RTF, HTML, MHT, XLS, CSV or text. Each file holds the printed rows' text in a plain form.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    /// <summary>Draws the document's header and rows; splits them into pages.</summary>
    internal sealed class DocumentPainter
    {
        private readonly PrintedDocument mDoc;
        private readonly float mScale;
        internal readonly int RowHeight, HeaderHeight, TableWidth;

        internal DocumentPainter(PrintedDocument doc, int maxWidth)
        {
            mDoc = doc;
            int width = 0;
            foreach (int w in doc.Widths) width += w;
            mScale = width > maxWidth && width > 0 ? (float)maxWidth / width : 1f;
            TableWidth = (int)(width * mScale);
            RowHeight = doc.Font.Height + 6;
            HeaderHeight = RowHeight + 2;
        }

        internal int HeightOf(PrintedDocument.Row row) { return RowHeight + (row.Preview != null ? RowHeight : 0); }

        /// <summary>Row indexes per page for pages whose table area is pageHeight high.</summary>
        internal List<List<int>> Paginate(int pageHeight)
        {
            var pages = new List<List<int>> { new List<int>() };
            int y = HeaderHeight;
            for (int i = 0; i < mDoc.Rows.Count; i++)
            {
                int h = HeightOf(mDoc.Rows[i]);
                if (y + h > pageHeight && pages[pages.Count - 1].Count > 0) { pages.Add(new List<int>()); y = HeaderHeight; }
                pages[pages.Count - 1].Add(i);
                y += h;
            }
            return pages;
        }

        /// <summary>Draws the header and the given rows from origin down.</summary>
        internal void Draw(Graphics g, Point origin, IEnumerable<int> rows)
        {
            int x0 = origin.X, y = origin.Y;
            var cols = new List<Rectangle>();
            int x = x0;
            foreach (int w in mDoc.Widths) { int sw = (int)(w * mScale); cols.Add(new Rectangle(x, 0, sw, 0)); x += sw; }
            using (var bold = new Font(mDoc.Font, FontStyle.Bold))
            {
                for (int c = 0; c < cols.Count; c++)
                {
                    var r = new Rectangle(cols[c].X, y, cols[c].Width, HeaderHeight);
                    g.FillRectangle(Brushes.Gainsboro, r);
                    g.DrawRectangle(Pens.Gray, r);
                    DrawText(g, mDoc.Captions[c], bold, Color.Black, Rectangle.Inflate(r, -3, 0));
                }
            }
            y += HeaderHeight;
            foreach (int i in rows)
            {
                PrintedDocument.Row row = mDoc.Rows[i];
                for (int c = 0; c < cols.Count && c < row.Cells.Count; c++)
                {
                    VisualBrick brick = row.Cells[c];
                    var r = new Rectangle(cols[c].X, y, cols[c].Width, RowHeight);
                    Color back = brick.BackColor;
                    if (!back.IsEmpty) using (var b = new SolidBrush(back)) g.FillRectangle(b, r);
                    g.DrawRectangle(Pens.LightGray, r);
                    Rectangle content = Rectangle.Inflate(r, -3, 0);
                    if (c == 0) { content.X += row.Level * mDoc.LevelIndent; content.Width -= row.Level * mDoc.LevelIndent; }
                    if (brick is ImageBrick ib && ib.Image != null)
                        g.DrawImage(ib.Image, content.X, r.Y + (r.Height - ib.Image.Height) / 2, ib.Image.Width, ib.Image.Height);
                    else
                        DrawText(g, brick.Text, brick.Style.Font ?? mDoc.Font, brick.Style.ForeColor.IsEmpty ? Color.Black : brick.Style.ForeColor, content);
                }
                y += RowHeight;
                if (row.Preview != null)
                {
                    var r = new Rectangle(x0 + row.Level * mDoc.LevelIndent, y, TableWidth - row.Level * mDoc.LevelIndent, RowHeight);
                    DrawText(g, row.Preview.Text, row.Preview.Style.Font ?? mDoc.Font, row.Preview.Style.ForeColor, Rectangle.Inflate(r, -3, 0));
                    y += RowHeight;
                }
            }
        }

        private static void DrawText(Graphics g, string text, Font font, Color color, Rectangle r)
        {
            using (var b = new SolidBrush(color))
            using (var sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                g.DrawString(text ?? string.Empty, font, b, r, sf);
        }
    }

    internal static class DocumentExport
    {
        /// <summary>Header and rows as lines of cell texts; plain text indents the first cell by level.</summary>
        private static IEnumerable<List<string>> Lines(PrintedDocument doc, bool indent)
        {
            yield return doc.Captions;
            foreach (PrintedDocument.Row row in doc.Rows)
            {
                var cells = new List<string>(row.Texts);
                if (indent && cells.Count > 0) cells[0] = new string(' ', row.Level * 2) + cells[0];
                yield return cells;
                if (row.Preview != null && indent) yield return new List<string> { new string(' ', row.Level * 2 + 2) + row.Preview.Text };
            }
        }

        internal static void WriteText(PrintedDocument doc, string path, string separator, bool csv)
        {
            var sb = new StringBuilder();
            foreach (List<string> line in Lines(doc, !csv))
            {
                for (int i = 0; i < line.Count; i++)
                {
                    if (i > 0) sb.Append(separator);
                    string t = line[i] ?? string.Empty;
                    if (csv && (t.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0)) t = "\"" + t.Replace("\"", "\"\"") + "\"";
                    sb.Append(t);
                }
                sb.Append("\r\n");
            }
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
        }

        private static string HtmlColor(Color c) { return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2"); }

        /// <summary>
        /// This page is one plain table, and check cells show the text [x] or [ ] rather than a
        /// picture. The DevExpress HTML and MHT exports keep the bricks' pictures and layout.
        /// </summary>
        private static string Html(PrintedDocument doc, string title)
        {
            var sb = new StringBuilder();
            sb.Append("<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"><title>").Append(WebUtility.HtmlEncode(title)).Append("</title></head>\r\n<body>\r\n");
            sb.Append("<table style=\"border-collapse:collapse;font-family:sans-serif;font-size:10pt\" border=\"1\">\r\n<tr>");
            foreach (string c in doc.Captions) sb.Append("<th style=\"background-color:#DCDCDC\">").Append(WebUtility.HtmlEncode(c)).Append("</th>");
            sb.Append("</tr>\r\n");
            foreach (PrintedDocument.Row row in doc.Rows)
            {
                sb.Append("<tr>");
                for (int i = 0; i < row.Texts.Count; i++)
                {
                    Color back = row.Cells[i].BackColor;
                    sb.Append("<td style=\"background-color:").Append(HtmlColor(back.IsEmpty ? Color.White : back));
                    if (i == 0) sb.Append(";padding-left:").Append(row.Level * 16 + 2).Append("px");
                    sb.Append("\">").Append(WebUtility.HtmlEncode(row.Texts[i])).Append("</td>");
                }
                sb.Append("</tr>\r\n");
                if (row.Preview != null)
                    sb.Append("<tr><td colspan=\"").Append(row.Texts.Count).Append("\" style=\"padding-left:").Append(row.Level * 16 + 18).Append("px\">")
                      .Append(WebUtility.HtmlEncode(row.Preview.Text)).Append("</td></tr>\r\n");
            }
            sb.Append("</table>\r\n</body></html>\r\n");
            return sb.ToString();
        }

        internal static void WriteHtml(PrintedDocument doc, string path)
        {
            File.WriteAllText(path, Html(doc, Path.GetFileNameWithoutExtension(path)), new UTF8Encoding(false));
        }

        /// <summary>A MIME web archive holding the HTML page.</summary>
        internal static void WriteMht(PrintedDocument doc, string path)
        {
            const string boundary = "----=_NextPart_000_0000";
            string body = Convert.ToBase64String(Encoding.UTF8.GetBytes(Html(doc, Path.GetFileNameWithoutExtension(path))), Base64FormattingOptions.InsertLineBreaks);
            var sb = new StringBuilder();
            sb.Append("MIME-Version: 1.0\r\n");
            sb.Append("Content-Type: multipart/related; boundary=\"").Append(boundary).Append("\"; type=\"text/html\"\r\n\r\n");
            sb.Append("--").Append(boundary).Append("\r\n");
            sb.Append("Content-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: base64\r\nContent-Location: file:///")
              .Append(Uri.EscapeDataString(Path.GetFileNameWithoutExtension(path))).Append(".htm\r\n\r\n");
            sb.Append(body).Append("\r\n\r\n--").Append(boundary).Append("--\r\n");
            File.WriteAllText(path, sb.ToString(), Encoding.ASCII);
        }

        private static string RtfText(string text)
        {
            var sb = new StringBuilder();
            foreach (char ch in text ?? string.Empty)
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch == '\n') sb.Append("\\line ");
                else if (ch == '\r') continue;
                else if (ch > 127) sb.Append("\\u").Append(((int)(short)ch).ToString(CultureInfo.InvariantCulture)).Append('?');
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>An RTF table of the rows, with the cells' background colours.</summary>
        internal static void WriteRtf(PrintedDocument doc, string path)
        {
            var colors = new List<Color>();
            Func<Color, int> colorIndex = c =>
            {
                int i = colors.FindIndex(x => x.ToArgb() == c.ToArgb());
                if (i < 0) { colors.Add(c); i = colors.Count - 1; }
                return i + 1;
            };
            var table = new StringBuilder();
            Action<List<string>, List<Color>, int, bool> row = (texts, backs, level, bold) =>
            {
                table.Append("\\trowd\\trgaph60");
                int x = 0;
                for (int i = 0; i < texts.Count; i++)
                {
                    x += Math.Max(20, i < doc.Widths.Count ? doc.Widths[i] : 100) * 15;
                    if (backs != null && !backs[i].IsEmpty) table.Append("\\clcbpat").Append(colorIndex(backs[i]));
                    table.Append("\\clbrdrt\\brdrs\\clbrdrb\\brdrs\\clbrdrl\\brdrs\\clbrdrr\\brdrs\\cellx").Append(x);
                }
                table.Append("\r\n");
                for (int i = 0; i < texts.Count; i++)
                {
                    table.Append("\\pard\\intbl");
                    if (i == 0 && level > 0) table.Append("\\li").Append(level * 240);
                    table.Append(bold ? "\\b " : " ").Append(RtfText(texts[i])).Append(bold ? "\\b0" : string.Empty).Append("\\cell\r\n");
                }
                table.Append("\\row\r\n");
            };
            var headerBack = new List<Color>();
            foreach (string c in doc.Captions) headerBack.Add(Color.Gainsboro);
            row(doc.Captions, headerBack, 0, true);
            foreach (PrintedDocument.Row r in doc.Rows)
            {
                var backs = new List<Color>();
                foreach (VisualBrick b in r.Cells) backs.Add(b.BackColor);
                row(r.Texts, backs, r.Level, false);
                if (r.Preview != null) table.Append("\\pard\\li").Append(r.Level * 240 + 240).Append(' ').Append(RtfText(r.Preview.Text)).Append("\\par\r\n");
            }
            var sb = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl{\\f0\\fswiss Arial;}}\r\n{\\colortbl;");
            foreach (Color c in colors) sb.Append("\\red").Append(c.R).Append("\\green").Append(c.G).Append("\\blue").Append(c.B).Append(';');
            sb.Append("}\r\n\\f0\\fs18\r\n").Append(table).Append("\\pard\\par\r\n}");
            File.WriteAllText(path, sb.ToString(), Encoding.ASCII);
        }

        private static Encoding Latin1
        {
            get { try { return Encoding.GetEncoding(1252); } catch (NotSupportedException) { return Encoding.GetEncoding(28591); } }
        }

        /// <summary>An Excel (BIFF) worksheet with one text cell per printed cell, header in row 0.</summary>
        internal static void WriteXls(PrintedDocument doc, string path)
        {
            // Only one text LABEL record per cell goes into this sheet, with no colours, fonts or
            // column widths. Text is cut to 255 bytes, and code page 1252 turns characters it
            // lacks into '?'. The DevExpress XLS export keeps the printed cells' formatting.
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write((ushort)0x0809); w.Write((ushort)8); w.Write((ushort)0); w.Write((ushort)0x10); w.Write((ushort)0); w.Write((ushort)0); // BOF
                ushort r = 0;
                foreach (List<string> line in Lines(doc, false))
                {
                    for (int c = 0; c < line.Count && c < 256; c++)
                    {
                        byte[] text = Latin1.GetBytes(line[c] ?? string.Empty);
                        int len = Math.Min(text.Length, 255);
                        w.Write((ushort)0x0204); w.Write((ushort)(8 + len)); w.Write(r); w.Write((ushort)c); w.Write((ushort)0); w.Write((ushort)len); // LABEL
                        w.Write(text, 0, len);
                    }
                    if (++r == ushort.MaxValue) break;
                }
                w.Write((ushort)0x000A); w.Write((ushort)0); // EOF
            }
        }

        /// <summary>The whole document drawn on one image; the format follows the file extension (PNG otherwise).</summary>
        internal static void WriteImage(PrintedDocument doc, string path)
        {
            var painter = new DocumentPainter(doc, int.MaxValue);
            int height = painter.HeaderHeight + 20;
            var all = new List<int>();
            for (int i = 0; i < doc.Rows.Count; i++) { all.Add(i); height += painter.HeightOf(doc.Rows[i]); }
            using (var bmp = new Bitmap(Math.Max(painter.TableWidth + 20, 100), height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    painter.Draw(g, new Point(10, 10), all);
                }
                string ext = Path.GetExtension(path).ToLowerInvariant();
                ImageFormat format = ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ext == ".bmp" ? ImageFormat.Bmp
                    : ext == ".gif" ? ImageFormat.Gif : ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff : ImageFormat.Png;
                using (FileStream file = File.Create(path)) // through the runtime's file layer (its path mapping), not the image library's
                    bmp.Save(file, format);
            }
        }

        private static string PdfString(string text)
        {
            var sb = new StringBuilder("(");
            foreach (char ch in text ?? string.Empty)
            {
                if (ch == '(' || ch == ')' || ch == '\\') sb.Append('\\').Append(ch);
                else if (ch < 32) sb.Append(' ');
                else sb.Append(ch);
            }
            return sb.Append(')').ToString();
        }

        private static string Num(float v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }

        /// <summary>A PDF of Letter pages with the rows as text in columns (Helvetica), header repeated on each page.</summary>
        internal static void WritePdf(PrintedDocument doc, string path)
        {
            // Pages are always US Letter with half-inch margins, whatever the printing system's
            // page settings. Helvetica and Helvetica-Bold are named but not embedded, and text is
            // cut by a character-count estimate instead of measured glyph widths. The DevExpress
            // PDF export lays the document out on its own page size and margins.
            const float pageW = 612, pageH = 792, margin = 36, lineH = 13, fontSize = 9;
            float tableW = pageW - 2 * margin;
            int total = 0;
            foreach (int w in doc.Widths) total += w;
            var colX = new List<float>();
            float x = margin;
            foreach (int w in doc.Widths) { colX.Add(x); x += total > 0 ? w * tableW / total : 0; }
            colX.Add(margin + tableW);

            var lines = new List<KeyValuePair<PrintedDocument.Row, bool>>(); // row, is preview line
            foreach (PrintedDocument.Row r in doc.Rows)
            {
                lines.Add(new KeyValuePair<PrintedDocument.Row, bool>(r, false));
                if (r.Preview != null) lines.Add(new KeyValuePair<PrintedDocument.Row, bool>(r, true));
            }
            int perPage = (int)((pageH - 2 * margin) / lineH) - 1;
            var contents = new List<string>();
            for (int start = 0; start == 0 || start < lines.Count; start += perPage)
            {
                var s = new StringBuilder();
                float y = pageH - margin - lineH;
                Action<IList<string>, IList<Color>, int, string> line = (texts, backs, level, font) =>
                {
                    for (int c = 0; c < texts.Count && c < colX.Count - 1; c++)
                    {
                        if (backs != null && !backs[c].IsEmpty && backs[c].ToArgb() != Color.White.ToArgb())
                            s.Append(Num(backs[c].R / 255f)).Append(' ').Append(Num(backs[c].G / 255f)).Append(' ').Append(Num(backs[c].B / 255f))
                             .Append(" rg ").Append(Num(colX[c])).Append(' ').Append(Num(y - 3)).Append(' ').Append(Num(colX[c + 1] - colX[c])).Append(' ').Append(Num(lineH)).Append(" re f 0 g\n");
                        float indent = c == 0 ? level * 10 : 0;
                        int maxChars = Math.Max(1, (int)((colX[c + 1] - colX[c] - indent - 4) / (fontSize * 0.5f)));
                        string t = texts[c] ?? string.Empty;
                        if (t.Length > maxChars) t = t.Substring(0, Math.Max(0, maxChars - 1)) + "~";
                        s.Append("BT /").Append(font).Append(' ').Append(Num(fontSize)).Append(" Tf ").Append(Num(colX[c] + 2 + indent)).Append(' ').Append(Num(y)).Append(" Td ")
                         .Append(PdfString(t)).Append(" Tj ET\n");
                    }
                    y -= lineH;
                };
                line(doc.Captions, null, 0, "F2");
                for (int i = start; i < lines.Count && i < start + perPage; i++)
                {
                    PrintedDocument.Row r = lines[i].Key;
                    if (lines[i].Value) { line(new[] { "    " + r.Preview.Text }, null, r.Level, "F1"); continue; }
                    var backs = new List<Color>();
                    foreach (VisualBrick b in r.Cells) backs.Add(b.BackColor);
                    line(r.Texts, backs, r.Level, "F1");
                }
                contents.Add(s.ToString());
                if (lines.Count == 0) break;
            }

            var objects = new List<byte[]>();
            Encoding enc = Latin1;
            Func<string, int> add = text => { objects.Add(enc.GetBytes(text)); return objects.Count; };
            add("<< /Type /Catalog /Pages 2 0 R >>");
            add(string.Empty); // pages, filled in below
            add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
            var kids = new StringBuilder();
            foreach (string content in contents)
            {
                byte[] data = enc.GetBytes(content);
                int stream = add("<< /Length " + data.Length + " >>\nstream\n" + content + "endstream");
                int page = add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(pageW) + " " + Num(pageH) + "] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + stream + " 0 R >>");
                kids.Append(page).Append(" 0 R ");
            }
            objects[1] = enc.GetBytes("<< /Type /Pages /Kids [" + kids + "] /Count " + contents.Count + " >>");

            using (var f = File.Create(path))
            {
                var offsets = new List<long>();
                Action<string> write = t => { byte[] b = enc.GetBytes(t); f.Write(b, 0, b.Length); };
                write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(f.Position);
                    write((i + 1) + " 0 obj\n");
                    f.Write(objects[i], 0, objects[i].Length);
                    write("\nendobj\n");
                }
                long xref = f.Position;
                write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offsets) write(o.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
                write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }
    }
}
