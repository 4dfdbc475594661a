/*
 * Sends an IPrintable control to DevExpress printing, either straight to the print dialog or into
 * a modal preview window. Each call builds a temporary PrintManager whose designer-made
 * PrintingSystem and PrintableComponentLink supply A4 landscape page setup plus header and footer
 * areas. Header and footer text is looked up through MainDatabase.GetString before the link
 * renders the document. A print indicator and its timer on the main form's status bar are turned
 * on before direct printing. They are turned off after the dialog returns, or when the preview
 * form loads. These toggles are marshalled onto the main form's thread when called from another
 * thread.
 */
using System;
using System.Windows.Forms;
using BrivaNo.Communication.DataBase;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;

namespace BrivaNo.Communication.Printing
{
	/// <summary>
	/// The constructor is private, so instances come only from the static PrintItem and PreviewItem
	/// methods in this class.
	/// </summary>
	public class PrintManager : BrivaNo.Communication.PositionLoader.LoadXtraUserControl	
    {
        /// <summary>
        /// Created in InitializeComponent and owned by the components container, which Dispose
        /// releases along with the link and image list.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Assigned only by InitLocale.
        /// </summary>
        DevExpress.XtraPrinting.Localization.PreviewLocalizer locali;
		
		/// <summary>
		/// Renders the control and shows the print dialog, with the status-bar print indicator
		/// shown for the duration of the call.
		/// </summary>
		public static void PrintItem(DevExpress.XtraPrinting.IPrintable control,string HeaderText)
		{
			ShowPrintIconSafe();

			PrintManager ctrl = new PrintManager();
			ctrl.printingSystem.PageSettings.Landscape = true;
			// Content[1] is the middle slot of the header area, which replaces the designer's
			// "Report" text with the localized HeaderText.
			ctrl.printableComponentLink.PageHeaderFooter.Header.Content[1] = MainDatabase.GetString(HeaderText);
			ctrl.printableComponentLink.PageHeaderFooter.Footer.Content[2] = "EagleEyeOS™ Professional 2.0";
			string Page = MainDatabase.GetString("Page") + ":";
			// Footer slot 0 becomes localized "Page", a colon, then the localized page-number
			// placeholder, so the printout shows text such as "Page:" followed by the number.
			ctrl.printableComponentLink.PageHeaderFooter.Footer.Content[0] = Page + MainDatabase.GetString("[Page #]");
            ctrl.printableComponentLink.Component = control;
			// Component must be set before CreateDocument, because that call renders the control's
			// content into printingSystem.
			ctrl.printableComponentLink.CreateDocument(ctrl.printingSystem);
			// The indicator is hidden only after PrintDlg returns.
			ctrl.printingSystem.PrintDlg();

			HidePrintIconSafe();
		}

		/// <summary>
		/// Touches a timer and a bar item on the main form, so it must run on that form's UI
		/// thread, which the Safe wrapper arranges.
		/// </summary>
		static void ShowPrintIcon()
		{
			Main_Begin.main.timer_Printer.Start();
			Main_Begin.main.barStaticItemStatusPrint.Visibility=DevExpress.XtraBars.BarItemVisibility.Always;
		}

		static void ShowPrintIconSafe()
		{
			// BeginInvoke only queues the call, so from a worker thread the indicator may appear
			// after this method has already returned.
			if(Main_Begin.main.InvokeRequired)
				Main_Begin.main.BeginInvoke(new MethodInvoker(ShowPrintIcon));
			else
				ShowPrintIcon();
		}

		static void HidePrintIconSafe()
		{
			if(Main_Begin.main.InvokeRequired)
				Main_Begin.main.BeginInvoke(new MethodInvoker(HidePrintIcon));
			else
				HidePrintIcon();
		}

		/// <summary>
		/// Counterpart of ShowPrintIcon that stops the timer and hides the bar item.
		/// </summary>
		static void HidePrintIcon()
		{
			Main_Begin.main.timer_Printer.Stop();
			Main_Begin.main.barStaticItemStatusPrint.Visibility=DevExpress.XtraBars.BarItemVisibility.Never;
		}

		/// <summary>
		/// Uses the same header and footer setup as PrintItem but opens a modal preview window
		/// instead of the print dialog.
		/// </summary>
		public static void PreviewItem(DevExpress.XtraPrinting.IPrintable control,string HeaderText)
		{
			PrintManager ctrl = new PrintManager();
			ctrl.printableComponentLink.PageHeaderFooter.Header.Content[1] = MainDatabase.GetString(HeaderText);
			ctrl.printableComponentLink.PageHeaderFooter.Footer.Content[2] = "EagleEyeOS™ Professional 2.0";
			string Page = MainDatabase.GetString("Page") + ":";
			ctrl.printableComponentLink.PageHeaderFooter.Footer.Content[0] = Page + MainDatabase.GetString("[Page #]");
            ctrl.printableComponentLink.Component = control;
			ctrl.printingSystem.PageSettings.Landscape = true;
			ctrl.printableComponentLink.CreateDocument(ctrl.printingSystem);
            // Sets each preview toolbar command to visible or hidden by its raw enum value;
            // editing these numbers changes which buttons the preview offers.
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)5,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)20,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)3,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)1,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)7,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)27,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)22,DevExpress.XtraPrinting.CommandVisibility.None);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)24,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)31,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)28,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)25,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)30,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)26,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)29,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)18,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)19,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)2,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)8,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)17,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)35,DevExpress.XtraPrinting.CommandVisibility.None);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)23,DevExpress.XtraPrinting.CommandVisibility.None);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)32,DevExpress.XtraPrinting.CommandVisibility.None);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)36,DevExpress.XtraPrinting.CommandVisibility.None);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)33,DevExpress.XtraPrinting.CommandVisibility.None);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)38,DevExpress.XtraPrinting.CommandVisibility.None);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)34,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)37,DevExpress.XtraPrinting.CommandVisibility.None);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)21,DevExpress.XtraPrinting.CommandVisibility.All);
            ctrl.printingSystem.SetCommandVisibility((PrintingSystemCommand)11,DevExpress.XtraPrinting.CommandVisibility.All);
            // Replaces the preview toolbar's images with imageList1, which InitializeComponent
            // loads from the resource file.
            ctrl.printingSystem.PreviewForm.PrintPreviewBar.ImageList=ctrl.imageList1;

            // Gives the preview window the main form's icon and keeps it off the taskbar.
            ctrl.printingSystem.PreviewForm.Icon=Main_Begin.main.Icon;
            ctrl.printingSystem.PreviewForm.ShowInTaskbar=false;
            // The static handler hides the print indicator once the preview window has loaded.
            ctrl.printingSystem.PreviewForm.Load+=new EventHandler(PreviewForm_Load);
        
			// ShowDialog blocks until the user closes the preview.
			ctrl.printingSystem.PreviewForm.ShowDialog();
		}

		/// <summary>
		/// Requests the first 20 preview strings and discards them. It stops at the first id that
		/// throws, and hands that exception to Logger.DoNothing.
		/// </summary>
		void InitLocale()
		{
			locali=new PreviewLocalizer();
			for(int i=0;i<20;i++)
			{
				try
				{
					string t=locali.GetLocalizedString((PreviewStringId)i);
				}
				catch(Exception ex)
				{
                    Logger.DoNothing(ex);
					break;
				}
			}
		}
		private PrintManager()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the components container is disposed, and with it the
			// printing system, link and image list it owns.
			if( disposing )
			{
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PrintManager));
            this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
            this.printingSystem.Links.AddRange(new object[] {
            this.printableComponentLink});
            this.printableComponentLink.Images.AddRange(new object[] {
            ((object)(resources.GetObject("printableComponentLink.Images")))});
            this.printableComponentLink.Landscape = true;
            this.printableComponentLink.Margins = null;
            this.printableComponentLink.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] {
                                                                                                              "[Image 0]",
                                                                                                              "Report",
                                                                                                              ""}, new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), DevExpress.XtraPrinting.BrickAlignment.Center), new DevExpress.XtraPrinting.PageFooterArea(new string[] {
                                                                                                                                                                                                                                                                                   "[Page #]",
                                                                                                                                                                                                                                                                                   "",
                                                                                                                                                                                                                                                                                   "EagleEyeOS™ v#Verzió"}, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), DevExpress.XtraPrinting.BrickAlignment.Far));
            this.printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printableComponentLink.PrintingSystem = this.printingSystem;
            this.printableComponentLink.SkipArea = (DevExpress.XtraPrinting.BrickModifier)20;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.Name = "PrintManager";
            this.Size = new System.Drawing.Size(728, 568);
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();

        }
		#endregion

		/// <summary>
		/// Wired in PreviewItem, so the indicator is turned off once the preview window is on
		/// screen.
		/// </summary>
		static void PreviewForm_Load(object sender, System.EventArgs e)
		{
			HidePrintIconSafe();
		}
	}
}
