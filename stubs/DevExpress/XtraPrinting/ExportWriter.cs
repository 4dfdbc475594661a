// Stand-in for DevExpress: the export behind the ExportTo* methods; writes a header and the shown
// rows in the plainest text form of each format (see README-export.md).
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;

namespace DevExpress.XtraPrinting
{
	internal enum ExportFormat
	{
		Html,
		Excel,
		Text,
		Csv,
		Xml
	}

	internal static class ExportWriter
	{
		public static void Write(string fileName, ExportFormat format, string[] header, List<string[]> rows)
		{
			using (StreamWriter w = new StreamWriter(fileName, false, Encoding.UTF8))
			{
				switch (format)
				{
					case ExportFormat.Html:
						w.WriteLine("<html><body><table border=\"1\">");
						w.WriteLine("<tr><th>" + string.Join("</th><th>", Encode(header, true)) + "</th></tr>");
						foreach (string[] r in rows)
							w.WriteLine("<tr><td>" + string.Join("</td><td>", Encode(r, true)) + "</td></tr>");
						w.WriteLine("</table></body></html>");
						break;
					case ExportFormat.Excel:
						w.WriteLine("<?xml version=\"1.0\"?>");
						w.WriteLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Sheet1\"><Table>");
						w.WriteLine(ExcelRow(header));
						foreach (string[] r in rows)
							w.WriteLine(ExcelRow(r));
						w.WriteLine("</Table></Worksheet></Workbook>");
						break;
					case ExportFormat.Csv:
						w.WriteLine(CsvRow(header));
						foreach (string[] r in rows)
							w.WriteLine(CsvRow(r));
						break;
					case ExportFormat.Xml:
						w.WriteLine("<?xml version=\"1.0\"?>");
						w.WriteLine("<Rows>");
						foreach (string[] r in rows)
						{
							w.Write("<Row>");
							for (int i = 0; i < r.Length && i < header.Length; i++)
								w.Write("<Cell Name=\"" + SecurityElement.Escape(header[i]) + "\">" + SecurityElement.Escape(r[i]) + "</Cell>");
							w.WriteLine("</Row>");
						}
						w.WriteLine("</Rows>");
						break;
					default:
						w.WriteLine(string.Join("\t", header));
						foreach (string[] r in rows)
							w.WriteLine(string.Join("\t", r));
						break;
				}
			}
		}

		static string[] Encode(string[] values, bool html)
		{
			string[] result = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				result[i] = html ? WebUtility.HtmlEncode(values[i]) : SecurityElement.Escape(values[i]);
			return result;
		}

		static string ExcelRow(string[] values)
		{
			return "<Row><Cell><Data ss:Type=\"String\">" + string.Join("</Data></Cell><Cell><Data ss:Type=\"String\">", Encode(values, false)) + "</Data></Cell></Row>";
		}

		static string CsvRow(string[] values)
		{
			string[] result = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				result[i] = values[i].IndexOfAny(new char[] { ',', '"', '\n' }) < 0 ? values[i] : "\"" + values[i].Replace("\"", "\"\"") + "\"";
			return string.Join(",", result);
		}
	}
}
