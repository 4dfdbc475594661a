/*
 * Renders the tree list into a DevExpress printing document as bricks: a caption row for the
 * DetailHeader area and, for the Detail area, one row per node, walked depth-first with an
 * indented first column, dotted connector lines and plus/minus images. Initialize scales the
 * visible columns to fit the landscape page width. CreateHeader sets the row height that every
 * detail row uses, so the header area has to be built before the detail area. The fields
 * nodecount, offset and invert hold the state of the walk: the row index that gives each row's Y,
 * the current indent and the alternating shading. CreateNode and CheckSubNodes call each other to
 * recurse, and SetTextSize moves nodecount forward when text wraps.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraPrinting;

using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using BrivaNo.Communication.DataBase;
using System.Data;

namespace BrivaNo.Communication.Printing {
    public class TreeListPrinter : BrivaNo.Communication.PositionLoader.LoadTreeList, IPrintable {
        PrintingSystem ps;
        IBrickGraphics graph;

        /// <summary>
        /// Printed width of each column, in the same order as Columns; a hidden column gets 0 so it
        /// takes no space.
        /// </summary>
        float[] columnWidths;
        /// <summary>
        /// Height of one text line. Only CreateHeader sets it; until then it is 0 and every detail
        /// row would have zero height.
        /// </summary>
        float columnHeight = 0;
        /// <summary>
        /// Index of the next row slot. CreateNode advances it by one per node, and SetTextSize
        /// advances it by the extra lines when text wraps.
        /// </summary>
        int nodecount = 0;
        /// <summary>
        /// Current indent of the node being drawn. CheckSubNodes raises it by offsetgr for each
        /// tree level and lowers it again afterwards.
        /// </summary>
        float offset = 0;
        int offsetgr = 16;
        /// <summary>
        /// Vertical gap added between detail rows on top of columnHeight.
        /// </summary>
        float columnHeightDiff = 2;

        public void RejectChanges()
        {
 
        }

        public void ShowHelp()
        {

        }

        /// <summary>
        /// Agrees with PropertyEditorControl returning null: the printer offers no editor and no
        /// help.
        /// </summary>
        public bool HasPropertyEditor()
        {
            return false;
        }

        public bool SupportsHelp()
        {
            return false;
        }

        public UserControl PropertyEditorControl
        {
            get
            {
                return null;
            }        
        }

        public void AcceptChanges()
        {
 
        }

        private void InitColumnWidths()
        {
            // Example: a usable width of 1000 gives pageWidth 960; visible widths 100, 200 and 300
            // sum to 600, so coef is 1.6 and the widths become 160, 320 and 480, filling exactly
            // 960.
            columnWidths = new float[Columns.Count];

            float width = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                if (Columns[i].VisibleIndex >= 0)
                {
                    width += Columns[i].VisibleWidth;
                }
            }

            float pageWidth = ps.PageSettings.UsablePageSize.Width - 40;


            float coef = pageWidth / width;
            float iwidth = 0;
            for (int i = 0; i < columnWidths.Length; ++i)
            {
                columnWidths[i] = Columns[i].VisibleIndex >= 0 ? coef * Columns[i].VisibleWidth : 0;
                iwidth += columnWidths[i];
            }
        }

        public void Initialize(IPrintingSystem ps, ILink link)
        {
            this.ps = (PrintingSystem)ps; 

            // Landscape is set before the widths are computed, because UsablePageSize depends on
            // the page orientation.
            this.ps.PageSettings.Landscape = true;

            // InitColumnWidths reads the control's Columns, so it is marshalled to the UI thread.
            // Invoke waits for it to finish before returning.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(InitColumnWidths));
                return;
            }

            InitColumnWidths();
        }

        public void CreateArea(string areaName, IBrickGraphics graph)
        {
            try
            {
                this.graph = graph;
                switch (areaName)
                {
                    case "Detail":
                        for (int i = 0; i < Nodes.Count; ++i)
                            CreateNode(Nodes[i], null);
                        // The row counter is reset after the detail rows, so the next pass starts
                        // again at the top.
                        nodecount = 0;
                        break;
                    case "DetailHeader":
                        CreateHeader();
                        break;
                }

            }
            catch (Exception exc)
            {
                // Any failure while building an area is shown to the user as the full exception
                // text instead of being passed on to the printing system.
                MessageBox.Show(exc.ToString());
            }
        }
        
        private TextBrick CreateTextBrick()
        {
            TextBrick tb = new TextBrick();
            tb.Font = new Font("Tahoma", (float)8.25);
            return tb;
        }

        private void CreateHeader()
        {
            TextBrick tb = CreateTextBrick();
            // Sets the line height that CreateNode and SetTextSize use for every row.
            columnHeight = tb.Font.Height + 1;
            tb.Font = new System.Drawing.Font("Tahoma", (float)8.25);

            // The rectangle is reused for every caption. A height grown by SetTextSize for one
            // caption therefore carries over to the cells that follow.
            RectangleF rect = new RectangleF(0f, nodecount * columnHeight, columnWidths[0], columnHeight);
            int i = 0;
            foreach (TreeListColumn column in Columns)
            {
                rect.Width = columnWidths[i];

                TextBrick td = CreateTextBrick();
                td.Font = new Font("Tahoma", (float)8.25);
                td.BackColor = Color.FromArgb(236, 233, 214);
                td.Text = column.Caption;
                
                SetTextSize(ref rect, td.Text, 3);

                td.BorderColor = Color.Black;
                td.BorderWidth = 1;
                td.Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom;

                graph.DrawBrick(td, rect);
                
                rect.X += columnWidths[i]; ;
                i++;
            }

            // A transparent, borderless 1x1 brick is placed at the bottom edge of the caption row.
            RectangleF hidden = new RectangleF(offset, rect.Height,1,1);
            tb.Sides = BorderSide.None;
            tb.BackColor = Color.Transparent;
            graph.DrawBrick(tb, hidden);
        }

        private void SetLineProperties(LineBrick ls)
        {
            ls.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            ls.Separable = ls.SeparableHorz = ls.SeparableVert = true;
        }
      
        public int calcLineCount(RectangleF rect, string text)
        {
            try
            {
                // Greedy line count: from each word, more words are appended until the phrase,
                // measured with the control's Font, is wider than the rectangle minus 2; each
                // overflow adds one line. A single word that is too wide on its own returns -1,
                // and any exception returns 1.
                string[] strs = text.Split(' ','\\');
                string phrase = "";
                Graphics g = CreateGraphics();
                int c = 1;
                int j = 0;
                for (int i = 0; i < strs.Length; i++)
                {

                    j = 0;
                    phrase = strs[i];
                    do
                    {
                        if (g.MeasureString(phrase, Font).Width > rect.Width-2)
                        {
                            if (j == 0) return -1;
                            i += j;
                            ++c;
                            break;
                        }
                        
                        

                        ++j;
                        if (i + j < strs.Length)
                            phrase += " " + strs[i + j];
                        else
                        {
                            i = strs.Length;
                            break;
                        }
                    }
                    while (i + j < strs.Length);

                }

                return c;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Example: columnHeight 14, rect.Height 14 and a text needing 3 lines: 42 &gt; 14, so
        /// oldcount is 1, nodecount rises by 2 and the height becomes 42. A count of -1 never
        /// exceeds the height, so an unbreakable word leaves the size as it is.
        /// </summary>
        private void SetTextSize(ref RectangleF rect, string text, int maxCount)
        {
            int count = calcLineCount(rect, text);
            if (count * columnHeight > rect.Height)
            {
                // The cap is applied only after the comparison. A text needing 4 lines in a cell
                // already 3 lines high is clamped to 3, and nothing changes.
                if (count > maxCount)
                    count = maxCount;

                // Convert.ToInt32 rounds the quotient to the nearest whole number of lines already
                // reserved.
                int oldcount = Convert.ToInt32(rect.Height / columnHeight);
                nodecount += count - oldcount;
                rect.Height = count * columnHeight;
            }
        }

        private void AddImageList(ImageList il, ref RectangleF r, TreeListNode node, int val)
        {
            if (il != null)
            {
                // The first column is shifted right and narrowed by one image width, leaving space
                // for the icon that DrawImageList draws.
                r.Width -= il.ImageSize.Width;
                r.X += il.ImageSize.Width;

            }
        }

        private void DrawImageList(ImageList il, RectangleF r, TreeListNode node, string val)
        {
            if (il != null)
            {
                TextBrick tr = new TextBrick();
                tr.BackColor = GetBackColor();
                tr.Sides = BorderSide.None;
                // Paints the icon slot at the current indent with the row's shading, across the
                // full row height.
                graph.DrawBrick(tr, new RectangleF(offset, r.Y, il.ImageSize.Width, r.Height));
                // A row without an image (index -1, as an unknown event gets) keeps the cell blank.
                if ((int)node[val] < 0)
                    return;
                ImageBrick ib = new ImageBrick();
                ib.Sides = BorderSide.None;
                ib.Image = il.Images[(int)node[val]];
                // The icon is centred vertically in the row. The image height is halved with
                // integer division.
                graph.DrawBrick(ib, new RectangleF(offset, r.Y + r.Height / 2 - il.ImageSize.Height / 2, il.ImageSize.Width, il.ImageSize.Height));
            }
        }

        /// <summary>
        /// Holds image bricks and draws them later, in the order they were added. CheckSubNodes
        /// uses it so that the children's plus/minus buttons are drawn after the vertical connector
        /// line.
        /// </summary>
        private class DrawItemCollector
        {
            private IBrickGraphics graph;
            DrawItem[] items;

            public void AddItem(Image ib, RectangleF rect)
            {
                // Each addition copies the array into one that is a single slot longer.
                DrawItem[] temp = new DrawItem[items.Length + 1];
                items.CopyTo(temp, 0);
                temp[items.Length] = new DrawItem(ib, rect);

                items = temp;
            }

            public DrawItemCollector(IBrickGraphics graph)
            {
                this.graph = graph;
                items = new DrawItem[] { };
            }

            public void Draw()
            {
                for (int i = 0; i < items.Length; ++i)
                {
                    graph.DrawBrick(items[i].ib, items[i].rect);
                }
            }

            class DrawItem
            {
                public ImageBrick ib;
                public RectangleF rect;
                public DrawItem(Image ib, RectangleF rect)
                {
                    this.ib = new ImageBrick();
                    this.ib.BackColor = Color.Transparent;
                    this.ib.Sides = BorderSide.None;
                    this.ib.Image = ib;
                    this.rect = rect;
                }
            }
        }

        public static Image GetImageType(MainDatabase.Types type)
        {
            // The enum value is used directly as an index into the shared icon list.
            return MainDatabase.MainData.mainRuleImageIcons.Images[(int)type];
        }

        private void DrawButton(bool expanded, RectangleF r, DrawItemCollector ic)
        {
            int width = 16;
            // Example: with offset 16 the 16x16 button spans x 0 to 16, centred at 8, the X of the
            // parent's vertical connector. It is also centred vertically on the row.
            RectangleF rect = new RectangleF(offset - offsetgr / 2-width/2, r.Y + r.Height / 2 - width / 2, width, width);

            ic.AddItem(expanded ? GetImageType(MainDatabase.Types.TreeListPrintMinus) : GetImageType(MainDatabase.Types.TreeListPrintPlus), rect);
        }

        private bool IsExpanded(TreeListNode node)
        {
            // Root nodes, drawn at offset 0, always print their children whatever their expanded
            // state.
            return node.Expanded || offset == 0;            
        }

        private void CheckSubNodes(TreeListNode node, RectangleF r, DrawItemCollector ic)
        {
            if (node.Nodes.Count > 0)
            {
                if (IsExpanded(node))
                {
                    // A separate collector holds the children's buttons, so they can be drawn
                    // after the connector line that runs through them.
                    DrawItemCollector ic1 = new DrawItemCollector(graph);
                    offset += offsetgr;

                    float lineY = r.Y;
                    foreach (TreeListNode subnode in node.Nodes)
                    {                        
                        // Keeps the vertical centre of the last child's row, which is where the
                        // connector ends.
                        lineY = CreateNode(subnode, ic1);
                    }

                    offset -= offsetgr;
                    // The dotted line runs down from the parent's row centre to the last child. At
                    // the root it starts lower by half the select image height.
                    SetLineProperties((graph as BrickGraphics).DrawLine(new PointF(offset + offsetgr / 2, offset == 0 ? r.Y + r.Height / 2 + (SelectImageList != null ? SelectImageList.ImageSize.Height / 2 : 0) : r.Y + r.Height / 2), new PointF(offset + offsetgr / 2, lineY), Color.Gray, 1));
                    ic1.Draw();
                }

                // Only non-root nodes get a button, and it shows the real Expanded state. Root
                // nodes are called with a null collector, and this check keeps it from being used.
                if (offset > 0)
                    DrawButton(node.Expanded, r, ic);
            }
        }

        /// <summary>
        /// Callers check that node[col] is not null before calling, because each branch calls
        /// ToString on it.
        /// </summary>
        private string GetString(TreeListNode node, TreeListColumn col)
        {
            if (col.ColumnEdit == null)
                return node[col].ToString();
            else if (col.ColumnEdit is RepositoryItemLookUpEdit)
            {
                RepositoryItemLookUpEdit rep = col.ColumnEdit as RepositoryItemLookUpEdit;

                if (rep.DataSource is DataTable)
                {
                    // A lookup column prints its display text. The raw value is put into the
                    // filter as a quoted literal. If no row matches, or the source is another type, the raw
                    // text is printed.
                    DataRow[] dr = (rep.DataSource as DataTable).Select(rep.ValueMember + "='" + node[col].ToString().Replace("'", "''") + "'");

                    if (dr.Length > 0)
                    {
                        return dr[0][rep.DisplayMember].ToString();
                    }
                }
                else if (rep.DataSource is DataView)
                {
                    DataView dv = rep.DataSource as DataView;
                    // Example: RowFilter "Active=1", ValueMember "Id" and the value O'Brien give
                    // "(Active=1) and (Id='O''Brien')". This filter is run on the view's
                    // underlying table.
                    string flt = (String.IsNullOrEmpty(dv.RowFilter) ? "" : "(" + dv.RowFilter + ") and ") + "(" + rep.ValueMember + "='" + node[col].ToString().Replace("'", "''") + "')";
                    DataRow[] dr = dv.Table.Select(flt);

                    if (dr.Length > 0)
                        return dr[0][rep.DisplayMember].ToString();
                }
            }

            return node[col].ToString();
        }

        private Color GetBackColor()
        {
            // The invert field flips after every node, so rows alternate between transparent and
            // light grey.
            return invert ? Color.Transparent : Color.FromArgb(240, 240, 240);
        }

        private float CreateNode(TreeListNode node, DrawItemCollector ic)
        {
            float x = offset;
                // Example: with columnHeight 14 the fourth row slot (nodecount 3) starts at Y 48.
                // The first column is narrowed by the indent, so the other columns stay aligned at
                // every tree level.
                RectangleF r = new RectangleF(x, (columnHeight+ columnHeightDiff) * nodecount++, columnWidths[0] - offset, columnHeight);

                float width = 0;
                int i = 0;
                // The first pass only sizes the row. Because r is reused, the tallest wrapped cell
                // (up to 5 lines) sets the height of the whole row before anything is drawn.
                foreach (TreeListColumn column in Columns)
                {
                    if (i == 0)
                    {
                        AddImageList(StateImageList, ref r, node, node.StateImageIndex);
                        AddImageList(SelectImageList, ref r, node, node.SelectImageIndex);
                    }
                    else r.Width = columnWidths[i];

                    if (node[column] != null)
                        SetTextSize(ref r, GetString(node,column), 5);

                    width += columnWidths[i];
                    // The columns after the first start at the sum of the earlier widths, which
                    // does not include the indent.
                    r.X = width;
                    ++i;
                }
               
                // The second pass resets X and width but keeps the height from the first pass, so
                // every cell is drawn at the same row height.
                r.X = offset;
                r.Width = columnWidths[0] - offset;
                
                width = 0;
                i = 0;
                foreach (TreeListColumn column in Columns)
                {
                    if (i == 0)
                    {
                        AddImageList(StateImageList, ref r, node, node.StateImageIndex);
                        AddImageList(SelectImageList, ref r, node, node.SelectImageIndex);
                    }
                    else r.Width = columnWidths[i];
                    
                    if (node[column] != null)
                    {
                        TextBrick td = CreateTextBrick();
                        td.BackColor = GetBackColor();
                        td.Text = GetString(node,column);
                        // SetTextSize changes nothing here if the first pass already made room for
                        // the text.
                        SetTextSize(ref r, td.Text, 3);

                        td.StringFormat = new BrickStringFormat(StringAlignment.Near, StringAlignment.Center);

                        td.Sides = BorderSide.None;
                        graph.DrawBrick(td, r);
                    }
                    width += columnWidths[i];
                    r.X = width;
                    ++i;
                }

                // Both icon lists are read from the same image-index field and drawn at the
                // current indent.
                DrawImageList(StateImageList, r, node, this.ImageIndexFieldName);
                DrawImageList(SelectImageList, r, node, this.ImageIndexFieldName);
            
                invert = !invert;  
                  
                if (offset > 0)
                {
                    // Short horizontal stub from the parent's connector line to the node's indent.
                    SetLineProperties((graph as BrickGraphics).DrawLine(new PointF(offset - offsetgr / 2, r.Y + r.Height / 2), new PointF(offset, r.Y + r.Height / 2), Color.Gray, 1));
                }

                CheckSubNodes(node, r, ic);

                // The row's vertical centre goes to CheckSubNodes as the end point of the
                // connector line.
                return r.Y + r.Height/2;
        }

        /// <summary>
        /// Not reset between prints, so the shading continues from wherever the previous pass
        /// stopped.
        /// </summary>
        private bool invert = true;
   
   

        public void Finalize(IPrintingSystem ps, ILink link)
        {
            // Releases the printing system reference taken in Initialize.
            this.ps = null;
        }
    }
}
