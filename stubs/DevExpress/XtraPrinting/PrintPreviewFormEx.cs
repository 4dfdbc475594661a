// Stand-in for DevExpress: DevExpress.XtraPrinting.PrintPreviewFormEx; a window with a WinForms
// PrintPreviewControl of the printing system's document and a bar to print, zoom, page and close,
// its tool tips taken from PreviewLocalizer.Active.
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Localization;

namespace DevExpress.XtraPrinting
{
	public class PrintPreviewFormEx : Form
	{
		readonly PrintingSystem printingSystem;
		readonly PrintPreviewControl preview = new PrintPreviewControl();
		readonly PrintPreviewBar bar = new PrintPreviewBar();

		public PrintPreviewFormEx(PrintingSystem printingSystem)
		{
			this.printingSystem = printingSystem;
			Text = "Preview";
			Width = 900;
			Height = 700;
			StartPosition = FormStartPosition.CenterParent;
			preview.Dock = DockStyle.Fill;
			preview.Document = printingSystem.Document;
			bar.Dock = DockStyle.Top;
			bar.Appearance = ToolBarAppearance.Flat;
			bar.ShowToolTips = true;
			bar.TextAlign = ToolBarTextAlign.Right;
			AddButton(PreviewStringId.TB_TTip_Print);
			AddButton(PreviewStringId.TB_TTip_ZoomIn);
			AddButton(PreviewStringId.TB_TTip_ZoomOut);
			AddButton(PreviewStringId.TB_TTip_PreviousPage);
			AddButton(PreviewStringId.TB_TTip_NextPage);
			AddButton(PreviewStringId.TB_TTip_Close);
			bar.ButtonClick += Bar_ButtonClick;
			Controls.Add(preview);
			Controls.Add(bar);
		}

		public PrintPreviewBar PrintPreviewBar
		{
			get { return bar; }
		}

		void AddButton(PreviewStringId id)
		{
			ToolBarButton b = new ToolBarButton(PreviewLocalizer.Active.GetLocalizedString(id));
			b.ToolTipText = b.Text;
			b.Tag = id;
			bar.Buttons.Add(b);
		}

		void Bar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			switch ((PreviewStringId)e.Button.Tag)
			{
				case PreviewStringId.TB_TTip_Print:
					printingSystem.PrintDlg();
					break;
				case PreviewStringId.TB_TTip_ZoomIn:
					preview.Zoom *= 1.25;
					break;
				case PreviewStringId.TB_TTip_ZoomOut:
					preview.Zoom /= 1.25;
					break;
				case PreviewStringId.TB_TTip_PreviousPage:
					preview.StartPage = Math.Max(0, preview.StartPage - 1);
					break;
				case PreviewStringId.TB_TTip_NextPage:
					preview.StartPage++;
					break;
				default:
					Close();
					break;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			preview.InvalidatePreview();
		}
	}
}
