/*
 * Shows small topmost notification windows that slide up from the bottom of the screen, wait, then
 * lift and fade away, or stay until a button is pressed when the caller needs an answer. The
 * public static methods turn string-table indexes into keys and skip the message if the user
 * ticked its "don't display again" box or a window for the same CheckIndexes value is already
 * open. Otherwise they build a Comm_Window, fill in its title, text and icon, and show it modeless
 * or as a dialog. Each window then runs on three timers: timer_verticalPos rises and fades in,
 * timer_infoDelay waits, and timer_positioning lifts, fades out and closes. Closing stores the
 * checkbox state and frees the index for the next message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Localization;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DevExpress.XtraTab;

namespace BrivaNo
{
	/// <summary>
	/// The constructor is private, so instances come only from the static methods below, and each
	/// instance shows one notification.
	/// </summary>
	public class Comm_Window : BrivaNo.Communication.PositionLoader.LoadXtraForm
	{
		#region SHOWN
		/// <summary>
		/// Each value is both an index into IsVisible and the integer key RegistryHandler uses for
		/// the hide checkbox. No_Check (0) means no suppression and no checkbox. Num is the count
		/// that sizes the array, so new values must go before it.
		/// </summary>
		public enum CheckIndexes
		{
			No_Check = 0,
			
			Transfer_Success,
			LicenceMerge_Success,
			LicenceRenew_Success,
			No_Licence_Available,
			Report_Finished,
			Report_No_Result,
			
			Create_Filter,
			Create_Logfilter,
			Create_Device,
			Create_Printer,
			Create_Quarantine,
			
			Delete_Filter,
			Delete_Logfilter,
			Delete_Device,
			Delete_Printer,
			Delete_Quarantine,
			
			Auth_Failed ,
			Upload_Success,
			Num
		};

		/// <summary>
		/// Values are used directly as indexes into imageCollection_CW_StatusPic.Images, so their
		/// order must follow the image order. Num is a count, not a type.
		/// </summary>
		public enum MessageType
		{
			Error = 0,
			Info,
			Success,
			Warning,
			File,
			Num
		}

		/// <summary>
		/// Holds one flag per CheckIndexes value, true while a window for that value is open. It is
		/// static, so every window shares it.
		/// </summary>
		static bool[] isVisible;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private BrivaNo.Communication.PositionLoader.LoadPanelControl panelControl_CW_Main;
		private BrivaNo.Communication.Localization.LocalizableSimpleButton Button_CW_Ok;
		private BrivaNo.Communication.PositionLoader.LoadPanelControl panelControl_CW_LeftPic_Container;
		private DevExpress.Utils.ImageCollection imageCollection_CW_StatusPic;
		private BrivaNo.Communication.PositionLoader.LoadPanelControl panelControl_CW_LeftPic;
		private BrivaNo.Communication.PositionLoader.LoadPanelControl panelControl1;
		private BrivaNo.Communication.Localization.LocalizableCheckEdit checkEdit_CW_HideThis;
		private System.Windows.Forms.Timer timer_positioning;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer_infoDelay;
		private System.Windows.Forms.Timer timer_verticalPos;
		private BrivaNo.Communication.PositionLoader.LoadPanelControl panelControl_ComWindow_moveable;
		private BrivaNo.Communication.Localization.LocalizableLabel Label_CW_Title;
		private BrivaNo.Communication.Localization.LocalizableLabel label1;
		private BrivaNo.Communication.Localization.LocalizablePanelControl panelControl_fileButtons;
		private BrivaNo.Communication.Localization.LocalizableSimpleButton simpleButton_fileSave;
		private BrivaNo.Communication.Localization.LocalizableSimpleButton simpleButton_fileRun;
		private BrivaNo.Communication.Localization.LocalizableSimpleButton simpleButton_cancel;
		private BrivaNo.Communication.Localization.LocalizablePanelControl panelControl2;
		private BrivaNo.Communication.Localization.LocalizableSimpleButton localizableSimpleButton1;
		private BrivaNo.Communication.Localization.LocalizableSimpleButton localizableSimpleButton2;
		#region SINGLETON
		/// <summary>
		/// Allocated on first use with Num entries, all false.
		/// </summary>
		static bool[] IsVisible
		{
			get
			{
				if (isVisible == null)
				{
					isVisible = new bool[ (int) CheckIndexes.Num];

					for ( int i = 0; i < isVisible.Length; ++ i )
					{
						isVisible[i] = false;
					}
				}

				return isVisible;
			}
		}
		/// <summary>
		/// Works as test-and-set. It returns true if a window for ch is already open. Otherwise it
		/// marks ch as open and returns false, and every caller then shows a window whose Closed
		/// handler clears the mark. No_Check is never marked, so untracked messages can stack.
		/// </summary>
		private static bool IsShown ( CheckIndexes ch )
		{
			if ( ch == CheckIndexes.No_Check )
				return false;		// igy mindig megjelenik...
			if ( IsVisible[ (int ) ch ] )
				return true;		// ezt már engedélyeztük...

			IsVisible[ (int ) ch ] = true;

			return false;		// ezzel nem fog mindig megjelenni, egyszer csak...
		}

		/// <summary>
		/// Called from Comm_Window_Closed. For No_Check it clears slot 0, which IsShown never
		/// reads.
		/// </summary>
		private static void ClearShown ( CheckIndexes ch )
		{
			IsVisible[(int ) ch ] = false;
		}
		#endregion
		#endregion
		/// <summary>
		/// Shows a modeless report notice with the same image Message uses for MessageType.Success.
		/// The lone OK button is swapped for the OK/Show pair in panelControl2. clicked stays
		/// false, so the window fades out by itself after the delay.
		/// </summary>
		private static void ReportMessage ( string title, string message, object[] param, string reportTitle, CheckIndexes checkindex, DevExpress.XtraTab.XtraTabPage page )
		{
			// The registry is consulted only for real indexes. No_Check always gets past this
			// check.
			if ( checkindex != CheckIndexes.No_Check && RegistryHandler.IsCheckBoxSet ( (int ) checkindex ) )
				return;
			
			if ( IsShown ( checkindex ) ) return;

			Comm_Window cw = new Comm_Window ();
			// Kept for the Show button, which brings this page to the front.
			cw.tabcontrol = page.TabControl;
			cw.myIndex = checkindex;
			cw.tabpage = page;
			cw.Label_CW_Title.Text = MainDatabase.GetString ( title ) + " (" + reportTitle + ")";
			cw.label1.Text = MainDatabase.GetStringWithData ( message, param );
			cw.panelControl_CW_LeftPic.Appearance.Image = cw.imageCollection_CW_StatusPic.Images[2];
			cw.checkEdit_CW_HideThis.Visible = checkindex != CheckIndexes.No_Check;
			cw.hasHideCheck ( checkindex != CheckIndexes.No_Check );
			cw.panelControl2.Visible = true;
			cw.panelControl_fileButtons.Visible = false;
			cw.Button_CW_Ok.Visible = false;
			cw.Show ();
		}

		/// <summary>
		/// Same as ReportMessage, except it uses image 3, which Message uses for
		/// MessageType.Warning.
		/// </summary>
		private static void ReportMessageNoResult ( string title, string message, object[] param, string reportTitle, CheckIndexes checkindex, DevExpress.XtraTab.XtraTabPage page )
		{
			if ( checkindex != CheckIndexes.No_Check && RegistryHandler.IsCheckBoxSet ( (int ) checkindex ) )
				return;
			
			if ( IsShown ( checkindex ) ) return;

			Comm_Window cw = new Comm_Window ();
			cw.tabcontrol = page.TabControl;
			cw.myIndex = checkindex;
			cw.tabpage = page;
			cw.Label_CW_Title.Text = MainDatabase.GetString ( title ) + " (" + reportTitle + ")";
			cw.label1.Text = MainDatabase.GetStringWithData ( message, param );
			cw.panelControl_CW_LeftPic.Appearance.Image = cw.imageCollection_CW_StatusPic.Images[3];
			cw.checkEdit_CW_HideThis.Visible = checkindex != CheckIndexes.No_Check;
			cw.hasHideCheck ( checkindex != CheckIndexes.No_Check );
			cw.panelControl2.Visible = true;
			cw.panelControl_fileButtons.Visible = false;
			cw.Button_CW_Ok.Visible = false;
			cw.Show ();
		}

		/// <summary>
		/// The int overloads look up keys in StringLoader.DefaultStringTable. The private overloads
		/// then resolve those keys through MainDatabase.
		/// </summary>
		public static void ReportMessageNoResult ( int title, int message, object[] param, string reportTitle, CheckIndexes checkindex, DevExpress.XtraTab.XtraTabPage page )
		{
			ReportMessageNoResult ( StringLoader.DefaultStringTable.items[ title], StringLoader.DefaultStringTable.items[ message], param, reportTitle, checkindex, page );
		}

		public static void ReportMessage ( int title, int message, object[] param, string reportTitle, CheckIndexes checkindex, DevExpress.XtraTab.XtraTabPage page )
		{
			ReportMessage ( StringLoader.DefaultStringTable.items[ title], StringLoader.DefaultStringTable.items[ message], param, reportTitle, checkindex, page );
		}

		/// <summary>
		/// Only the title is looked up. The message text is shown exactly as passed, apart from the
		/// error punctuation below.
		/// </summary>
		private static void Message_TextNotLocalized ( string title, string mmessage, bool forceclick, CheckIndexes checkindex, MessageType type )
		{
			if ( checkindex != CheckIndexes.No_Check && RegistryHandler.IsCheckBoxSet ( (int ) checkindex ) )
				return;
			
			if ( IsShown ( checkindex ) ) return;

			string message = mmessage;

			if ( type == MessageType.Error )
			{
				// Errors always end in an exclamation mark: "Connection lost " becomes "Connection
				// lost!", while "Failed!" is left unchanged.
				if ( message.Trim()[ message.Trim().Length - 1 ] != '!' )
				   message = message.Trim () + '!';
			}

			Comm_Window cw = new Comm_Window ();
			cw.myIndex = checkindex;
			cw.Label_CW_Title.Text = MainDatabase.GetString ( title );
			cw.label1.Text = message;
			cw.panelControl_CW_LeftPic.Appearance.Image = cw.imageCollection_CW_StatusPic.Images[(int ) type];

			// A forced click keeps the window open until OK is pressed. clicked stops
			// timer_verticalPos from starting the auto-fade and makes hovering do nothing.
			if ( forceclick )
			{
				cw.clicked = true;
				cw.timer_infoDelay.Stop ();
			}
			cw.checkEdit_CW_HideThis.Visible = checkindex != CheckIndexes.No_Check;
			cw.hasHideCheck ( checkindex != CheckIndexes.No_Check );

			// ShowDialog blocks the caller until the window closes. Show returns at once and the
			// window fades away by itself.
			if ( forceclick )
				cw.ShowDialog ();
			else
				cw.Show ();
		}

		public static void Message_TextNotLocalized ( int title, string mmessage, bool forceclick, CheckIndexes checkindex, MessageType type )
		{
			Message_TextNotLocalized ( StringLoader.DefaultStringTable.items[ title], mmessage, forceclick, checkindex, type );
		}

		/// <summary>
		/// Like Message_TextNotLocalized, except the message key is looked up in MainDatabase and
		/// trimmed first.
		/// </summary>
		private static void Message (string title, string mmessage, bool forceclick, CheckIndexes checkindex, MessageType type )
		{
			if ( checkindex != CheckIndexes.No_Check && RegistryHandler.IsCheckBoxSet ( (int ) checkindex ) )
				return;
			
			if ( IsShown ( checkindex ) ) return;

			string message = MainDatabase.GetString ( mmessage ).Trim ();

			if ( type == MessageType.Error )
			{
				if ( message.Trim()[ message.Length - 1 ] != '!' )
					message += '!';
			}

			Comm_Window cw = new Comm_Window ();
			cw.myIndex = checkindex;
			cw.Label_CW_Title.Text = MainDatabase.GetString ( title );
			cw.label1.Text = message;
			cw.panelControl_CW_LeftPic.Appearance.Image = cw.imageCollection_CW_StatusPic.Images[(int ) type];

			if ( forceclick )
			{
				cw.clicked = true;
				cw.timer_infoDelay.Stop ();
			}
			cw.checkEdit_CW_HideThis.Visible = checkindex != CheckIndexes.No_Check;
			cw.hasHideCheck ( checkindex != CheckIndexes.No_Check );

			if ( forceclick )
				cw.ShowDialog ();
			else
				cw.Show ();
		}

		public static void Message (int title, int mmessage, bool forceclick, CheckIndexes checkindex, MessageType type )
		{
			Message ( StringLoader.DefaultStringTable.items[ title], StringLoader.DefaultStringTable.items[ mmessage], forceclick, checkindex, type );
		}

		string[] messageText = new string[] {"Error", "Info", "OK", "Warning"};

		/// <summary>
		/// Always modal, and returns the dialog result. A suppressed or already-open message
		/// returns OK straight away, so callers carry on as if it had been acknowledged.
		/// </summary>
		private static DialogResult Message ( string title, string mmessage, CheckIndexes checkindex, MessageType type )
		{
			// checkindex > 0 is the same test as != No_Check, because No_Check is 0.
			if ( (int ) checkindex > 0 && RegistryHandler.IsCheckBoxSet ( (int ) checkindex ) )
				return DialogResult.OK;
			
			if ( IsShown ( checkindex ) ) return DialogResult.OK;

			string message = MainDatabase.GetString ( mmessage ).Trim ();
			
			if ( type == MessageType.Error )
			{
				if ( message.Trim()[ message.Length - 1 ] != '!' )
					message += '!';
			}

			Comm_Window cw = new Comm_Window ();
			cw.myIndex = checkindex;
			cw.Label_CW_Title.Text = MainDatabase.GetString ( title );
			cw.label1.Text = message;
			// With the delay stopped and clicked set, the window never fades by itself and waits
			// for a button.
			cw.timer_infoDelay.Stop ();
			cw.clicked = true;
			// File has no image of its own and borrows the Success one.
			cw.panelControl_CW_LeftPic.Appearance.Image = cw.imageCollection_CW_StatusPic.Images[ ( type == MessageType.File ) ? (int ) MessageType.Success : ( int ) type ];
			cw.checkEdit_CW_HideThis.Visible = checkindex != CheckIndexes.No_Check;
			cw.hasHideCheck ( checkindex != CheckIndexes.No_Check );

			switch ( type ) 
			{
				// Save, Run and Cancel carry the DialogResults OK, Yes and Cancel. On a modal
				// form, pressing one closes it with that value. The checkbox is hidden, but
				// hasHideCheck has already sized the window.
				case MessageType.File:
					cw.panelControl_fileButtons.Visible = true;
					cw.checkEdit_CW_HideThis.Visible = false;
					cw.Button_CW_Ok.Visible = false;
					break;
				case MessageType.Success:
					// Shows the OK/Show pair. tabcontrol is never set on this path, so Show
					// behaves like OK.
					if ( checkindex == CheckIndexes.Report_Finished ) {
						cw.Button_CW_Ok.Visible = false;
						cw.panelControl2.Visible = true;
					}
					break;
				// Moves Cancel next to OK and centres the pair with a 20 px gap. With
				// panelControl1 at X 50 and 336 wide and both buttons 72 wide: diff = 336-20-72-72
				// = 172, so OK lands at X 136 and Cancel at 228.
				case MessageType.Info:
					cw.simpleButton_cancel.Parent = cw.Button_CW_Ok.Parent;
					cw.Button_CW_Ok.Size = new Size ( cw.simpleButton_cancel.Width, cw.Button_CW_Ok.Height );
					int total = cw.panelControl1.Width;
					int diff = total - 20 - cw.Button_CW_Ok.Size.Width - cw.simpleButton_cancel.Size.Width;
					cw.Button_CW_Ok.Location = new Point ( cw.panelControl1.Location.X + diff / 2, cw.Button_CW_Ok.Location.Y );
					cw.simpleButton_cancel.Visible = true;
					cw.simpleButton_cancel.Location = new Point ( cw.Button_CW_Ok.Location.X + cw.Button_CW_Ok.Size.Width + 20, cw.Button_CW_Ok.Location.Y );
					// Esc now presses Cancel, and the dialog returns Cancel. The OK button returns
					// OK through the fade path.
					cw.CancelButton = cw.simpleButton_cancel;
					break;
			}

			return cw.ShowDialog ();
		}

		public static DialogResult Message ( int title, int mmessage, CheckIndexes checkindex, MessageType type )
		{
			return Message ( StringLoader.DefaultStringTable.items[ title ], StringLoader.DefaultStringTable.items[ mmessage], checkindex, type );
		}

		/// <summary>
		/// Modeless or forced variant whose message is formatted from message_param by
		/// MainDatabase.GetStringWithData.
		/// </summary>
		private static void Message (string title, string mmessage, object[] message_param, bool forceclick, CheckIndexes checkindex, MessageType type )
		{
			if ( checkindex != CheckIndexes.No_Check && RegistryHandler.IsCheckBoxSet ( (int ) checkindex ) )
				return;
			
			if ( IsShown ( checkindex ) ) return;

			string message = MainDatabase.GetStringWithData ( mmessage, message_param );

			if ( type == MessageType.Error )
			{
				if ( message.Trim()[ message.Trim().Length - 1 ] != '!' )
					message = message.Trim () + '!';
			}

			Comm_Window cw = new Comm_Window ();
			cw.myIndex = checkindex;
			cw.Label_CW_Title.Text = MainDatabase.GetString ( title ).Trim ();
			cw.label1.Text = message;
			cw.panelControl_CW_LeftPic.Appearance.Image = cw.imageCollection_CW_StatusPic.Images[(int ) type];
			if ( forceclick )
			{
				cw.clicked = true;
				cw.timer_infoDelay.Stop ();
			}
			cw.checkEdit_CW_HideThis.Visible = checkindex != CheckIndexes.No_Check;
			cw.hasHideCheck ( checkindex != CheckIndexes.No_Check );

			if ( forceclick )
				cw.ShowDialog ();
			else
				cw.Show ();
		}

		public static void Message (int title, int mmessage, object[] message_param, bool forceclick, CheckIndexes checkindex, MessageType type )
		{
			Message ( StringLoader.DefaultStringTable.items[ title], StringLoader.DefaultStringTable.items[ mmessage], message_param, forceclick, checkindex, type );
		}

		/// <summary>
		/// Modal variant with formatted text. Only the File layout is special-cased here, and the
		/// icon index is the type itself.
		/// </summary>
		private static DialogResult Message ( string title, string mmessage, object[] message_param, CheckIndexes checkindex, MessageType type )
		{
			if ( (int ) checkindex > 0 && RegistryHandler.IsCheckBoxSet ( (int ) checkindex ) )
				return DialogResult.OK;
			
			if ( IsShown ( checkindex ) ) return DialogResult.OK;

			string message = MainDatabase.GetStringWithData ( mmessage, message_param ).Trim ();
			
			if ( type == MessageType.Error )
			{
				if ( message.Trim()[ message.Length - 1 ] != '!' )
					message += '!';
			}

			Comm_Window cw = new Comm_Window ();
			cw.myIndex = checkindex;
			cw.Label_CW_Title.Text = MainDatabase.GetString ( title );
			cw.label1.Text = message;
			cw.timer_infoDelay.Stop ();
			cw.clicked = true;
			cw.panelControl_CW_LeftPic.Appearance.Image = cw.imageCollection_CW_StatusPic.Images[(int ) type];
			cw.checkEdit_CW_HideThis.Visible = checkindex != CheckIndexes.No_Check;
			if ( type == MessageType.File )
			{
				cw.panelControl_fileButtons.Visible = true;
				cw.checkEdit_CW_HideThis.Visible = false;
				cw.Button_CW_Ok.Visible = false;
			}
			cw.hasHideCheck ( checkindex != CheckIndexes.No_Check );

			return cw.ShowDialog ();
		}

		public static DialogResult Message ( int title, int mmessage, object[] message_param, CheckIndexes checkindex, MessageType type )
		{
			return Message ( StringLoader.DefaultStringTable.items[ title], StringLoader.DefaultStringTable.items[ mmessage], message_param, checkindex, type );
		}

		/// <summary>
		/// Sets up the window invisible and just below its final spot, then starts the rise.
		/// Callers fill in text and visibility afterwards.
		/// </summary>
		private Comm_Window()
		{
			//
			// Required for Windows Form Designer support
			//
			mainOp = 0;
			clicked = false;
			moving = false;
			posupdate = false;
			moved = false;
			// Stays Cancel unless OK is clicked, so a window that fades out on its own closes with
			// Cancel.
			result = DialogResult.Cancel;
			InitializeComponent();
			panelControl_CW_LeftPic.Appearance.Image = imageCollection_CW_StatusPic.Images[3];

			Opacity = 0;
			// An X of 5000 selects the default placement in the bottom-right corner of the primary
			// working area.
			if ( RegistryHandler.CommWindowPosition.X == 5000 )
			{
				// The top edge starts at the bottom of the working area, so the window begins out
				// of view and rises in.
				Location = new Point ( Screen.PrimaryScreen.WorkingArea.Width - Width, Screen.PrimaryScreen.WorkingArea.Height );
				riseTop = Screen.PrimaryScreen.WorkingArea.Height;
				posXcoord = Screen.PrimaryScreen.WorkingArea.Width - Width;
			}
			else
			{
				Location = RegistryHandler.CommWindowPosition;
				// The saved point is where the top-left corner should end, so the rise starts one
				// window height lower.
				riseTop = RegistryHandler.CommWindowPosition.Y + Height;
				posXcoord = RegistryHandler.CommWindowPosition.X;
			}
			timer_verticalPos.Start ();
			// fadeTop is the current top for the fade-out phase, and riseEndTop is the top
			// where the rise ends. For example, with a height of 1040 and a window of 120: riseTop =
			// 1040, riseEndTop = fadeTop = 920, and fadeEndTop = 820. The fade-out lifts the window 100 px
			// more.
			riseEndTop = fadeTop = riseTop - Height;
			fadeEndTop = fadeTop - 100;
			RefreshLocal ();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Comm_Window));
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.panelControl_CW_Main = new BrivaNo.Communication.PositionLoader.LoadPanelControl();
			this.checkEdit_CW_HideThis = new BrivaNo.Communication.Localization.LocalizableCheckEdit();
			this.panelControl2 = new BrivaNo.Communication.Localization.LocalizablePanelControl();
			this.localizableSimpleButton2 = new BrivaNo.Communication.Localization.LocalizableSimpleButton();
			this.localizableSimpleButton1 = new BrivaNo.Communication.Localization.LocalizableSimpleButton();
			this.panelControl_fileButtons = new BrivaNo.Communication.Localization.LocalizablePanelControl();
			this.simpleButton_cancel = new BrivaNo.Communication.Localization.LocalizableSimpleButton();
			this.simpleButton_fileRun = new BrivaNo.Communication.Localization.LocalizableSimpleButton();
			this.simpleButton_fileSave = new BrivaNo.Communication.Localization.LocalizableSimpleButton();
			this.panelControl1 = new BrivaNo.Communication.PositionLoader.LoadPanelControl();
			this.label1 = new BrivaNo.Communication.Localization.LocalizableLabel();
			this.Label_CW_Title = new BrivaNo.Communication.Localization.LocalizableLabel();
			this.panelControl_CW_LeftPic_Container = new BrivaNo.Communication.PositionLoader.LoadPanelControl();
			this.panelControl_CW_LeftPic = new BrivaNo.Communication.PositionLoader.LoadPanelControl();
			this.Button_CW_Ok = new BrivaNo.Communication.Localization.LocalizableSimpleButton();
			this.imageCollection_CW_StatusPic = new DevExpress.Utils.ImageCollection(this.components);
			this.timer_positioning = new System.Windows.Forms.Timer(this.components);
			this.timer_infoDelay = new System.Windows.Forms.Timer(this.components);
			this.timer_verticalPos = new System.Windows.Forms.Timer(this.components);
			this.panelControl_ComWindow_moveable = new BrivaNo.Communication.PositionLoader.LoadPanelControl();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_CW_Main)).BeginInit();
			this.panelControl_CW_Main.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_CW_HideThis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_fileButtons)).BeginInit();
			this.panelControl_fileButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_CW_LeftPic_Container)).BeginInit();
			this.panelControl_CW_LeftPic_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_CW_LeftPic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection_CW_StatusPic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_ComWindow_moveable)).BeginInit();
			this.SuspendLayout();
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "EagleEyeOS20";
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = false;
			// 
			// panelControl_CW_Main
			// 
			this.panelControl_CW_Main.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(211)), ((System.Byte)(236)), ((System.Byte)(255)));
			this.panelControl_CW_Main.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(159)), ((System.Byte)(208)), ((System.Byte)(246)));
			this.panelControl_CW_Main.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.panelControl_CW_Main.Appearance.Options.UseBackColor = true;
			this.panelControl_CW_Main.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_CW_Main.Controls.Add(this.checkEdit_CW_HideThis);
			this.panelControl_CW_Main.Controls.Add(this.panelControl2);
			this.panelControl_CW_Main.Controls.Add(this.panelControl_fileButtons);
			this.panelControl_CW_Main.Controls.Add(this.panelControl1);
			this.panelControl_CW_Main.Controls.Add(this.panelControl_CW_LeftPic_Container);
			this.panelControl_CW_Main.Controls.Add(this.Button_CW_Ok);
			this.panelControl_CW_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl_CW_Main.DockPadding.Bottom = 8;
			this.panelControl_CW_Main.DockPadding.Right = 8;
			this.panelControl_CW_Main.DockPadding.Top = 8;
			this.panelControl_CW_Main.Location = new System.Drawing.Point(0, 8);
			this.panelControl_CW_Main.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl_CW_Main.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl_CW_Main.Name = "panelControl_CW_Main";
			this.panelControl_CW_Main.Size = new System.Drawing.Size(394, 112);
			this.panelControl_CW_Main.TabIndex = 0;
			this.panelControl_CW_Main.Text = "panelControl1";
			this.panelControl_CW_Main.Click += new System.EventHandler(this.panelControl_CW_Main_Click);
			this.panelControl_CW_Main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseUp);
			this.panelControl_CW_Main.MouseEnter += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.panelControl_CW_Main.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.panelControl_CW_Main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseMove);
			this.panelControl_CW_Main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseDown);
			// 
			// checkEdit_CW_HideThis
			// 
			this.checkEdit_CW_HideThis.Location = new System.Drawing.Point(4, 62);
			this.checkEdit_CW_HideThis.Name = "checkEdit_CW_HideThis";
			this.checkEdit_CW_HideThis.Properties.Caption = "Don\'t display again";
			this.checkEdit_CW_HideThis.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.checkEdit_CW_HideThis.Size = new System.Drawing.Size(384, 18);
			this.checkEdit_CW_HideThis.TabIndex = 3;
			this.checkEdit_CW_HideThis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseDown);
			this.checkEdit_CW_HideThis.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseUp);
			this.checkEdit_CW_HideThis.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.checkEdit_CW_HideThis.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseMove);
			this.checkEdit_CW_HideThis.MouseEnter += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			// 
			// panelControl2
			// 
			this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl2.Appearance.Options.UseBackColor = true;
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.localizableSimpleButton2);
			this.panelControl2.Controls.Add(this.localizableSimpleButton1);
			this.panelControl2.Location = new System.Drawing.Point(132, 84);
			this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl2.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(168, 24);
			this.panelControl2.TabIndex = 5;
			this.panelControl2.Text = "panelControl2";
			this.panelControl2.Visible = false;
			// 
			// localizableSimpleButton2
			// 
			this.localizableSimpleButton2.Location = new System.Drawing.Point(96, 0);
			this.localizableSimpleButton2.Name = "localizableSimpleButton2";
			this.localizableSimpleButton2.Size = new System.Drawing.Size(72, 24);
			this.localizableSimpleButton2.TabIndex = 2;
			this.localizableSimpleButton2.Text = "Show";
			this.localizableSimpleButton2.Click += new System.EventHandler(this.localizableSimpleButton2_Click);
			this.localizableSimpleButton2.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.localizableSimpleButton2.MouseLeave += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			// 
			// localizableSimpleButton1
			// 
			this.localizableSimpleButton1.Location = new System.Drawing.Point(0, 0);
			this.localizableSimpleButton1.Name = "localizableSimpleButton1";
			this.localizableSimpleButton1.Size = new System.Drawing.Size(72, 24);
			this.localizableSimpleButton1.TabIndex = 1;
			this.localizableSimpleButton1.Text = "OK";
			this.localizableSimpleButton1.Click += new System.EventHandler(this.Button_CW_Ok_Click);
			this.localizableSimpleButton1.MouseEnter += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.localizableSimpleButton1.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			// 
			// panelControl_fileButtons
			// 
			this.panelControl_fileButtons.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl_fileButtons.Appearance.Options.UseBackColor = true;
			this.panelControl_fileButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_fileButtons.Controls.Add(this.simpleButton_cancel);
			this.panelControl_fileButtons.Controls.Add(this.simpleButton_fileRun);
			this.panelControl_fileButtons.Controls.Add(this.simpleButton_fileSave);
			this.panelControl_fileButtons.Location = new System.Drawing.Point(48, 84);
			this.panelControl_fileButtons.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl_fileButtons.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl_fileButtons.Name = "panelControl_fileButtons";
			this.panelControl_fileButtons.Size = new System.Drawing.Size(336, 24);
			this.panelControl_fileButtons.TabIndex = 4;
			this.panelControl_fileButtons.Text = "panelControl2";
			this.panelControl_fileButtons.Visible = false;
			// 
			// simpleButton_cancel
			// 
			this.simpleButton_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButton_cancel.Location = new System.Drawing.Point(266, -1);
			this.simpleButton_cancel.Name = "simpleButton_cancel";
			this.simpleButton_cancel.Size = new System.Drawing.Size(72, 24);
			this.simpleButton_cancel.TabIndex = 2;
			this.simpleButton_cancel.Text = "Cancel";
			// 
			// simpleButton_fileRun
			// 
			this.simpleButton_fileRun.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.simpleButton_fileRun.Location = new System.Drawing.Point(132, 1);
			this.simpleButton_fileRun.Name = "simpleButton_fileRun";
			this.simpleButton_fileRun.Size = new System.Drawing.Size(72, 24);
			this.simpleButton_fileRun.TabIndex = 1;
			this.simpleButton_fileRun.Text = "Run";
			// 
			// simpleButton_fileSave
			// 
			this.simpleButton_fileSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButton_fileSave.Location = new System.Drawing.Point(0, 1);
			this.simpleButton_fileSave.Name = "simpleButton_fileSave";
			this.simpleButton_fileSave.Size = new System.Drawing.Size(72, 24);
			this.simpleButton_fileSave.TabIndex = 0;
			this.simpleButton_fileSave.Text = "Save";
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(235)), ((System.Byte)(235)));
			this.panelControl1.Appearance.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(156)), ((System.Byte)(181)), ((System.Byte)(199)));
			this.panelControl1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.Appearance.Options.UseBorderColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.panelControl1.Controls.Add(this.label1);
			this.panelControl1.Controls.Add(this.Label_CW_Title);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl1.DockPadding.All = 4;
			this.panelControl1.Location = new System.Drawing.Point(50, 8);
			this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl1.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(336, 50);
			this.panelControl1.TabIndex = 2;
			this.panelControl1.Text = "panelControl1";
			this.panelControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseUp);
			this.panelControl1.MouseEnter += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.panelControl1.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.panelControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseMove);
			this.panelControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseDown);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.DefaultString = "label1";
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.ForeColor = System.Drawing.Color.SteelBlue;
			this.label1.Location = new System.Drawing.Point(6, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(324, 26);
			this.label1.TabIndex = 1;
			this.label1.Text = "label1";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseUp);
			this.label1.MouseEnter += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.label1.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseMove);
			this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseDown);
			// 
			// Label_CW_Title
			// 
			this.Label_CW_Title.BackColor = System.Drawing.Color.Transparent;
			this.Label_CW_Title.DefaultString = "Lorem ipsum";
			this.Label_CW_Title.Dock = System.Windows.Forms.DockStyle.Top;
			this.Label_CW_Title.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.Label_CW_Title.ForeColor = System.Drawing.Color.SteelBlue;
			this.Label_CW_Title.Location = new System.Drawing.Point(6, 6);
			this.Label_CW_Title.Name = "Label_CW_Title";
			this.Label_CW_Title.Size = new System.Drawing.Size(324, 12);
			this.Label_CW_Title.TabIndex = 0;
			this.Label_CW_Title.Text = "Lorem ipsum";
			this.Label_CW_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Label_CW_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseUp);
			this.Label_CW_Title.MouseEnter += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.Label_CW_Title.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.Label_CW_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseMove);
			this.Label_CW_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseDown);
			// 
			// panelControl_CW_LeftPic_Container
			// 
			this.panelControl_CW_LeftPic_Container.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl_CW_LeftPic_Container.Appearance.Options.UseBackColor = true;
			this.panelControl_CW_LeftPic_Container.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_CW_LeftPic_Container.Controls.Add(this.panelControl_CW_LeftPic);
			this.panelControl_CW_LeftPic_Container.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControl_CW_LeftPic_Container.Location = new System.Drawing.Point(0, 8);
			this.panelControl_CW_LeftPic_Container.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl_CW_LeftPic_Container.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl_CW_LeftPic_Container.Name = "panelControl_CW_LeftPic_Container";
			this.panelControl_CW_LeftPic_Container.Size = new System.Drawing.Size(50, 96);
			this.panelControl_CW_LeftPic_Container.TabIndex = 1;
			this.panelControl_CW_LeftPic_Container.Text = "panelControl1";
			this.panelControl_CW_LeftPic_Container.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			// 
			// panelControl_CW_LeftPic
			// 
			this.panelControl_CW_LeftPic.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl_CW_LeftPic.Appearance.Options.UseBackColor = true;
			this.panelControl_CW_LeftPic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_CW_LeftPic.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_CW_LeftPic.Location = new System.Drawing.Point(0, 0);
			this.panelControl_CW_LeftPic.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl_CW_LeftPic.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl_CW_LeftPic.Name = "panelControl_CW_LeftPic";
			this.panelControl_CW_LeftPic.Size = new System.Drawing.Size(50, 50);
			this.panelControl_CW_LeftPic.TabIndex = 0;
			this.panelControl_CW_LeftPic.Text = "panelControl1";
			this.panelControl_CW_LeftPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseUp);
			this.panelControl_CW_LeftPic.MouseEnter += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.panelControl_CW_LeftPic.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.panelControl_CW_LeftPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseMove);
			this.panelControl_CW_LeftPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseDown);
			// 
			// Button_CW_Ok
			// 
			this.Button_CW_Ok.Location = new System.Drawing.Point(184, 84);
			this.Button_CW_Ok.Name = "Button_CW_Ok";
			this.Button_CW_Ok.Size = new System.Drawing.Size(56, 24);
			this.Button_CW_Ok.TabIndex = 0;
			this.Button_CW_Ok.Text = "OK";
			this.Button_CW_Ok.Click += new System.EventHandler(this.Button_CW_Ok_Click);
			this.Button_CW_Ok.MouseEnter += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.Button_CW_Ok.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			// 
			// imageCollection_CW_StatusPic
			// 
			this.imageCollection_CW_StatusPic.ImageSize = new System.Drawing.Size(50, 50);
			this.imageCollection_CW_StatusPic.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_CW_StatusPic.ImageStream")));
			// 
			// timer_positioning
			// 
			this.timer_positioning.Interval = 5;
			this.timer_positioning.Tick += new System.EventHandler(this.timer_positioning_Tick);
			// 
			// timer_infoDelay
			// 
			this.timer_infoDelay.Interval = 2500;
			this.timer_infoDelay.Tick += new System.EventHandler(this.timer_infoDelay_Tick);
			// 
			// timer_verticalPos
			// 
			this.timer_verticalPos.Interval = 5;
			this.timer_verticalPos.Tick += new System.EventHandler(this.timer_verticalPos_Tick);
			// 
			// panelControl_ComWindow_moveable
			// 
			this.panelControl_ComWindow_moveable.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(156)), ((System.Byte)(181)), ((System.Byte)(199)));
			this.panelControl_ComWindow_moveable.Appearance.Options.UseBackColor = true;
			this.panelControl_ComWindow_moveable.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_ComWindow_moveable.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.panelControl_ComWindow_moveable.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_ComWindow_moveable.Location = new System.Drawing.Point(0, 0);
			this.panelControl_ComWindow_moveable.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl_ComWindow_moveable.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl_ComWindow_moveable.Name = "panelControl_ComWindow_moveable";
			this.panelControl_ComWindow_moveable.Size = new System.Drawing.Size(394, 8);
			this.panelControl_ComWindow_moveable.TabIndex = 1;
			this.panelControl_ComWindow_moveable.Text = "panelControl2";
			this.panelControl_ComWindow_moveable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseUp);
			this.panelControl_ComWindow_moveable.MouseEnter += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.panelControl_ComWindow_moveable.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.panelControl_ComWindow_moveable.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseMove);
			this.panelControl_ComWindow_moveable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseDown);
			// 
			// Comm_Window
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(394, 120);
			this.ControlBox = false;
			this.Controls.Add(this.panelControl_CW_Main);
			this.Controls.Add(this.panelControl_ComWindow_moveable);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(100, 100);
			this.Name = "Comm_Window";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Comm_Window";
			this.TopMost = true;
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseDown);
			this.MouseHover += new System.EventHandler(this.panelControl_CW_Main_MouseHover);
			this.Closed += new System.EventHandler(this.Comm_Window_Closed);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Comm_Window_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_CW_Main)).EndInit();
			this.panelControl_CW_Main.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_CW_HideThis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_fileButtons)).EndInit();
			this.panelControl_fileButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_CW_LeftPic_Container)).EndInit();
			this.panelControl_CW_LeftPic_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_CW_LeftPic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection_CW_StatusPic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_ComWindow_moveable)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Opacity counter in percent, shown as (1 + mainOp) / 100. The rise adds 5 per tick and
		/// the fade takes 3 per tick.
		/// </summary>
		public int mainOp;

		/// <summary>
		/// True once OK is pressed or the window is forced to wait. While true, hovering does
		/// nothing and the end of the rise does not start the delay.
		/// </summary>
		public bool clicked;

		/// <summary>
		/// Starts the fade-out. When it finishes, the tick closes the window with result OK.
		/// </summary>
		private void Button_CW_Ok_Click(object sender, System.EventArgs e)
		{
			clicked = true;
			result = DialogResult.OK;
			timer_positioning.Start ();
		}
		
		/// <summary>
		/// Each tick moves the window 3 px up and lowers the opacity. From fadeTop 920 to
		/// fadeEndTop 820 this takes 34 ticks, then the window sets DialogResult and closes.
		/// </summary>
		private void timer_positioning_Tick(object sender, System.EventArgs e)
		{
			if ( fadeTop > fadeEndTop )
			{
				fadeTop -= 3;
				mainOp -= 3;
				// After a drag, only the dragged X is kept. Y still follows fadeTop.
				if ( ! moved )
					Location = new Point ( posXcoord, fadeTop );
				else
					Location = new Point ( posNewX, fadeTop );
				Opacity = ( 1 + mainOp ) / 100.0;
				timer_positioning.Start ();
			}
			else
			{
				timer_positioning.Stop ();
				// On a modal window, assigning DialogResult ends ShowDialog with that value. Close
				// also covers modeless windows.
				DialogResult = result;
				Close ();
			}
		}


		/// <summary>
		/// Hovering over any part of the window pauses it fully opaque. Any fade in progress stops.
		/// </summary>
		private void panelControl_CW_Main_MouseHover(object sender, System.EventArgs e)
		{
			if ( ! clicked )
			{
				timer_positioning.Stop ();
				timer_infoDelay.Stop ();
				// timer_verticalPos keeps restarting timer_infoDelay, so this long interval is
				// what holds off the fade after a hover.
				timer_infoDelay.Interval = 1000000;
				Opacity = 1;
			}
		}

		/// <summary>
		/// Pushes the fade target 100 px above the current fadeTop. If the fade has reached 880, it
		/// now runs on to 780.
		/// </summary>
		private void panelControl_CW_Main_Click(object sender, System.EventArgs e)
		{
			if ( ! clicked )
			{
				fadeEndTop = fadeTop - 100;
			}
		}

		/// <summary>
		/// When the display delay runs out, the fade-out starts.
		/// </summary>
		private void timer_infoDelay_Tick(object sender, System.EventArgs e)
		{
			timer_positioning.Start ();
		}

		/// <summary>
		/// fadeTop is the current top during the fade and fadeEndTop is where the fade stops. Both
		/// are set in the constructor.
		/// </summary>
		public int fadeTop;
		public int fadeEndTop;

		/// <summary>
		/// riseTop is the current top during the rise and riseEndTop is where the rise stops.
		/// </summary>
		public int riseTop;
		public int riseEndTop;
		/// <summary>
		/// Each tick moves the window 4 px up and fades it in until opacity reaches 1. A 120 px
		/// rise takes 30 ticks, and opacity reaches 1 on tick 20, when mainOp is 100.
		/// </summary>
		private void timer_verticalPos_Tick(object sender, System.EventArgs e)
		{
			if ( riseTop > riseEndTop )
			{
				riseTop -= 4;
				if ( Opacity < 1 )
				{
					mainOp += 5;
					Opacity = ( 1 + mainOp ) / 100.0;
				}
				Location = new Point ( posXcoord, riseTop );
				timer_verticalPos.Start ();
			}
			else if ( ! clicked )
			{
				timer_infoDelay.Start ();
			}
		}

		/// <summary>
		/// pos is the mouse point at MouseDown, relative to the control that was pressed.
		/// </summary>
		Point pos;
		bool moving;
		CheckIndexes myIndex;
		/// <summary>
		/// Guards against re-entry, since moving the window can raise another MouseMove.
		/// </summary>
		bool posupdate;
		/// <summary>
		/// moved becomes true after a mouse release, and from then on the fade uses posNewX instead
		/// of posXcoord.
		/// </summary>
		bool moved;

		/// <summary>
		/// Drags the window by the mouse offset from the MouseDown point, but only while a button
		/// is held.
		/// </summary>
		private void Comm_Window_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( posupdate )
				return;
			if ( ! moving )
				return;
			posupdate = true;
			this.Location = new Point ( this.Location.X + e.X - pos.X, this.Location.Y + e.Y - pos.Y );
			posupdate = false;
		}

		/// <summary>
		/// Stores the "don't display again" choice for tracked messages. It then frees the index so
		/// the same message can appear again.
		/// </summary>
		private void Comm_Window_Closed(object sender, System.EventArgs e)
		{
			if ( myIndex != CheckIndexes.No_Check )
			{
				RegistryHandler.SetCheckBox ( (int ) myIndex, checkEdit_CW_HideThis.Checked );
			}
			ClearShown ( myIndex );
		}

		/// <summary>
		/// Show button: selects the stored tab page, then also selects every enclosing XtraTabPage
		/// in its own tab control. After that it closes like OK.
		/// </summary>
		private void localizableSimpleButton2_Click(object sender, System.EventArgs e)
		{
			Main_Begin.main.Focus ();
			if ( tabcontrol == null )
			{
				Button_CW_Ok_Click ( sender, e );
				return;
			}
			tabcontrol.SelectedTabPage = tabpage;
			tabcontrol.Visible = true;
			System.Windows.Forms.Control pControl = tabcontrol.Parent;
			while ( pControl != null && ! ( pControl is XtraTabPage ) )
			{
				pControl = pControl.Parent;
			}
			if ( pControl != null )
			{
				( pControl as XtraTabPage ).TabControl.SelectedTabPage = pControl as XtraTabPage;
			}
			Button_CW_Ok_Click ( sender, e );
		}

		/// <summary>
		/// Without the checkbox, the window shrinks to 100 px and the buttons move up to the
		/// checkbox row at 62. With it, the height is 120 and the buttons sit at 84.
		/// </summary>
		private void hasHideCheck ( bool hasCheck )
		{
			if ( ! hasCheck ) 
			{
				Height = 100;
				panelControl_fileButtons.Top = 62;
				Button_CW_Ok.Top = 62;
				panelControl2.Top = 62;
			}
			else 
			{
				Height = 120;
				panelControl_fileButtons.Top = 84;
				Button_CW_Ok.Top = 84;
				panelControl2.Top = 84;
			}
		}
		
		private int posXcoord;
		private int posNewX;
		private DevExpress.XtraTab.XtraTabControl tabcontrol;
		private DevExpress.XtraTab.XtraTabPage tabpage;

		private System.Windows.Forms.DialogResult result;
		/// <summary>
		/// Every mouse release, even without a drag, stops the fade and the delay and records the
		/// current X. timer_verticalPos later restarts the delay unless clicked is set.
		/// </summary>
		private void Comm_Window_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			timer_positioning.Stop ();
			timer_infoDelay.Stop ();
			moving = false;
			moved = true;
			posNewX = Location.X;
		}

		/// <summary>
		/// Remembers where the drag starts and turns dragging on for MouseMove.
		/// </summary>
		private void Comm_Window_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			pos.X = e.X;
			pos.Y = e.Y;
			moving = true;
		}
	}
}
