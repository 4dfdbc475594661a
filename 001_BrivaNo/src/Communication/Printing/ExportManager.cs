/*
 * Exports grid or tree list data to a file picked in a save dialog. Each static Export creates a
 * private ExportManager just for its SaveFileDialog, appends the chosen format's extension when
 * the name has none, and lets the 1-based FilterIndex select the writer. Grids use their own HTML,
 * Excel or text export, while tree lists are walked recursively into semicolon text, pipe text or
 * nested XML. Each extension array, its enum and the generated filter must keep the same order,
 * because one index addresses all three.
 */
namespace BrivaNo.Communication.Printing
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.ComponentModel;
	using System. Windows. Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Layout;
	using DevExpress.Data.Filtering;
	using DevExpress.XtraBars;
	using DevExpress.XtraPrinting;
	using BrivaNo.Communication.PositionLoader;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.XtraTreeList.Columns;
	using System.IO;
	using System.Xml;

	public class ExportManager : BrivaNo.Communication.PositionLoader.LoadXtraUserControl 
	{
		
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Uses the grid filter set by the constructor; nothing happens if the dialog is cancelled.
		/// </summary>
		public static void Export(LoadGridControl grid)
		{
			ExportManager dialog = new ExportManager();
			if(DialogResult.OK == dialog.saveFileDialog.ShowDialog())
			{
				// Append the extension of the selected format if none was given
				if(dialog.saveFileDialog.FileName.Substring(dialog.saveFileDialog.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar)).IndexOf('.') < 0)
				{
					// Only the text after the last directory separator is checked for a dot. With
					// the second filter picked, "*.xls" loses its asterisk, so "report" becomes
					// "report.xls".
					dialog.saveFileDialog.FileName += GridExportExtensions[dialog.saveFileDialog.FilterIndex-1].Substring(1);
				}

				switch(dialog.saveFileDialog.FilterIndex-1)
				{
						// HTML
					case (int)GridExportTypes.HTML:
						grid.ExportToHtml(dialog.saveFileDialog.FileName);
						break;
						// Excel
					case (int)GridExportTypes.Excel:
						grid.ExportToExcel(dialog.saveFileDialog.FileName);
						break;
						// Text
					case (int)GridExportTypes.Text:
						grid.ExportToText(dialog.saveFileDialog.FileName);
						break;
						// Unknown format
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Indexed by the same position as the filter entries and the enum values.
		/// </summary>
		private static string[] GridExportExtensions = {
														   "*.html",
														   "*.xls",
														   "*.txt"};
		/// <summary>
		/// Num is not a format; its value 3 bounds the filter-building loop.
		/// </summary>
		private enum GridExportTypes
		{
			HTML = 0,
			Excel = 1,
			Text = 2,
			Num
		}

		/// <summary>
		/// Writes the node as one line, with one leading semicolon per depth level and a semicolon
		/// after each value, then recurses with depth+1. A child of a root node therefore gets one
		/// empty leading field, which shifts its values one column right.
		/// </summary>
		private void ExportNodeToCSV(TreeListNode node, TextWriter provi, int depth, LoadTreeList tree)
		{
			for(int w = 0; w < depth; ++w)
				provi.Write(";");
			for(int w = 0; w < tree.Columns.Count; ++w)
			{
				// colEvent and colResult hold codes that MainDatabase.GetString turns into text.
				// The event cell is unboxed as int, while the result cell is a string parsed by
				// Convert.ToInt32.
				if(tree.Columns[w].Name == "colEvent")
				{
					provi.Write(BrivaNo.Communication.DataBase.MainDatabase.GetString(BrivaNo.Communication.DataBase.MainDatabase.StringTypes.Event,(int)node[tree.Columns[w]])+";");
					continue;
				}
				if(tree.Columns[w].Name == "colResult")
				{
					provi.Write(BrivaNo.Communication.DataBase.MainDatabase.GetString(BrivaNo.Communication.DataBase.MainDatabase.StringTypes.Result,Convert.ToInt32((string)node[tree.Columns[w]]))+";");
					continue;
				}
				provi.Write(node[tree.Columns[w]].ToString()+";");
			}
			provi.WriteLine();
			
			foreach(TreeListNode tmp in node.Nodes)
				ExportNodeToCSV(tmp, provi, depth+1, tree);
		}

		/// <summary>
		/// Creates or overwrites the file, writes a header of captions each followed by a
		/// semicolon, then writes every root node with its subtree.
		/// </summary>
		private void ExportToCSV(string filename, LoadTreeList tree)
		{
			FileStream file = new FileStream(filename, FileMode.Create, FileAccess.Write);
			StreamWriter provi = new StreamWriter(file);

			foreach(TreeListColumn tmp in tree.Columns)
				provi.Write(tmp.Caption+";");
			provi.WriteLine();

			foreach(TreeListNode tmp in tree.Nodes)
				this.ExportNodeToCSV(tmp, provi, 0, tree);
			
			// Closing the writer flushes its buffer before the file stream closes.
			provi.Close();
			file.Close();
		}

		/// <summary>
		/// Same walk as the CSV writer, but depth is drawn with repeated "|-" and each value ends
		/// with " | ", so a depth-2 node starts "|-|-".
		/// </summary>
		private void ExportNodeToTXT(TreeListNode node, TextWriter provi, int depth, LoadTreeList tree)
		{
			for(int w = 0; w < depth; ++w)
				provi.Write("|-");
			for(int w = 0; w < tree.Columns.Count; ++w)
			{
				if(tree.Columns[w].Name == "colEvent")
				{
					provi.Write(BrivaNo.Communication.DataBase.MainDatabase.GetString(BrivaNo.Communication.DataBase.MainDatabase.StringTypes.Event,(int)node[tree.Columns[w]])+" | ");
					continue;
				}
				if(tree.Columns[w].Name == "colResult")
				{
					provi.Write(BrivaNo.Communication.DataBase.MainDatabase.GetString(BrivaNo.Communication.DataBase.MainDatabase.StringTypes.Result,Convert.ToInt32((string)node[tree.Columns[w]]))+" | ");
					continue;
				}
				provi.Write(node[tree.Columns[w]].ToString()+" | ");
			}
			provi.WriteLine();
			
			foreach(TreeListNode tmp in node.Nodes)
				ExportNodeToTXT(tmp, provi, depth+1, tree);
		}

		private void ExportToTXT(string filename, LoadTreeList tree)
		{
			FileStream file = new FileStream(filename, FileMode.Create, FileAccess.Write);
			StreamWriter provi = new StreamWriter(file);

			foreach(TreeListColumn tmp in tree.Columns)
				provi.Write(tmp.Caption+" | ");
			provi.WriteLine();

			foreach(TreeListNode tmp in tree.Nodes)
				this.ExportNodeToTXT(tmp, provi, 0, tree);
			
			provi.Close();
			file.Close();
		}


		/// <summary>
		/// Each node becomes an "entry" element with one attribute per column, named by the
		/// column's caption. It is appended to the parent before its children are nested inside it.
		/// </summary>
		private void ExportNodeToXML(TreeListNode node, XmlDocument doc, XmlNode parent, LoadTreeList tree)
		{
			XmlNode nd = doc.CreateNode(XmlNodeType.Element, "entry", "");


			for(int w = 0; w < tree.Columns.Count; ++w)
			{
				if(tree.Columns[w].Name == "colEvent")
				{
					nd.Attributes.Append(doc.CreateAttribute(tree.Columns[w].Caption)).Value = BrivaNo.Communication.DataBase.MainDatabase.GetString(BrivaNo.Communication.DataBase.MainDatabase.StringTypes.Event,(int)node[tree.Columns[w]]);
					continue;
				}
				if(tree.Columns[w].Name == "colResult")
				{
					nd.Attributes.Append(doc.CreateAttribute(tree.Columns[w].Caption)).Value = BrivaNo.Communication.DataBase.MainDatabase.GetString(BrivaNo.Communication.DataBase.MainDatabase.StringTypes.Result,Convert.ToInt32((string)node[tree.Columns[w]]));
					continue;
				}
				nd.Attributes.Append(doc.CreateAttribute(tree.Columns[w].Caption)).Value = node[tree.Columns[w]].ToString();
			}
			parent.AppendChild(nd);
			foreach(TreeListNode tmp in node.Nodes)
				ExportNodeToXML(tmp, doc, nd, tree);
		}

		/// <summary>
		/// The whole tree is built in memory under one "root" element and written once by Save.
		/// </summary>
		private void ExportToXML(string filename, LoadTreeList tree)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "Utf-8", "no"));
			XmlNode root = doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", ""));

			foreach(TreeListNode tmp in tree.Nodes)
				this.ExportNodeToXML(tmp, doc, root, tree);
			
			doc.Save(filename);
		}

		/// <summary>
		/// Swaps in the tree filter before showing the dialog, so FilterIndex now lines up with
		/// FLTExportExtensions and FLTExport.
		/// </summary>
		public static void Export(LoadTreeList treelist)
		{
			ExportManager dialog = new ExportManager();
			dialog.saveFileDialog.Filter = dialog.buildTreeFormatString();
			if(DialogResult.OK == dialog.saveFileDialog.ShowDialog())
			{
				// Append the extension of the selected format if none was given
				if(dialog.saveFileDialog.FileName.Substring(dialog.saveFileDialog.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar)).IndexOf('.') < 0)
				{
					dialog.saveFileDialog.FileName += FLTExportExtensions[dialog.saveFileDialog.FilterIndex-1].Substring(1);
				}

				switch(dialog.saveFileDialog.FilterIndex-1)
				{
						// CSV
					case (int)FLTExport.CSV:
						dialog.ExportToCSV(dialog.saveFileDialog.FileName, treelist);
						break;
						// Text
					case (int)FLTExport.Text:
						dialog.ExportToTXT(dialog.saveFileDialog.FileName, treelist);
						break;
						// XML
					case (int)FLTExport.Xml:
						dialog.ExportToXML(dialog.saveFileDialog.FileName, treelist);
						break;
						// Unknown format
					default:
						break;
				}
			}
		}

		private static string[] FLTExportExtensions = {
														   "*.csv",
														   "*.txt",
														   "*.xml"};
		private enum FLTExport
		{
			CSV = 0,
			Text = 1,
			Xml = 2,
			Num
		}

		/// <summary>
		/// Private, so instances come only from the static Export methods. The designer filter is
		/// replaced here with one built from GridExportExtensions.
		/// </summary>
		private ExportManager()
		{
			this.InitializeComponent();
			this.saveFileDialog.Filter = this.buildGridFormatString();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "HTML file (*.html)|*.html| Excel file (*.xls)|*.xls| Text file (*.txt)|*.txt";
			this.saveFileDialog.Title = "Export";
			// 
			// ExportManager
			// 
			this.Name = "ExportManager";
			this.Size = new System.Drawing.Size(480, 304);
		}
		#endregion

		/// <summary>
		/// Yields "HTML file|*.html|Excel file|*.xls|Text file|*.txt"; the final Substring removes
		/// the trailing pipe.
		/// </summary>
		private string buildGridFormatString()
		{
			string format="";
			for(int i=0; i<(int)GridExportTypes.Num; ++i)
			{
				format += ((GridExportTypes)i).ToString()+" file|";
				format += GridExportExtensions[i]+"|";
			}
			return format.Substring(0, format.Length-1);
		}

		/// <summary>
		/// Same build for trees, giving "CSV file|*.csv|Text file|*.txt|Xml file|*.xml".
		/// </summary>
		private string buildTreeFormatString()
		{
			string format="";
			for(int i=0; i<(int)FLTExport.Num; ++i)
			{
				format += ((FLTExport)i).ToString()+" file|";
				format += FLTExportExtensions[i]+"|";
			}
			return format.Substring(0, format.Length-1);
		}
	}
}
