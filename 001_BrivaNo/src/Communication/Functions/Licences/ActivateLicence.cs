/*
 * Shows a product activation panel that pairs a stored 32-character registration key with a fresh
 * random challenge and sends the user's typed response for checking. One of the two Create
 * factories reads the key from a registry file or from a downloaded byte array, fills the
 * read-only fields and disables three main toolbar items while the panel is open. The Activate
 * handler passes the file name or the byte array to Dispatcher.sendRegistrationInfo, depending on
 * which factory set up the instance. On success it refreshes licence and authentication state and
 * removes the panel from its parent; the delete button closes it without activating.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Security.Cryptography;


namespace BrivaNo.Communication.Functions.Licences
{
	public class ActivateLicence : BrivaNo.Communication.Localization.LocalizableXtraUserControl
	{
		Random random = new Random(DateTime.Now.Millisecond+DateTime.Now.Second);
		static readonly RNGCryptoServiceProvider challengeRng = new RNGCryptoServiceProvider();

		/// <summary>
		/// Returns a uniform index in 0..max-1 by rejection sampling: 32-bit values at or above
		/// limit, the largest multiple of max not above uint.MaxValue, are drawn again so each
		/// remainder is equally likely. max must be positive, or the modulo throws.
		/// </summary>
		private static int NextChallengeIndex(int max)
		{
			byte[] b = new byte[4];
			uint limit = uint.MaxValue - (uint.MaxValue % (uint)max);
			uint v;
			do
			{
				challengeRng.GetBytes(b);
				v = BitConverter.ToUInt32(b, 0);
			} while (v >= limit);
			return (int)(v % (uint)max);
		}
		/// <summary>
		/// Maps an index to a challenge character in three ranges: 0 gives 'a', 26 gives 'B', 51
		/// gives '1'.
		/// </summary>
		static char fromInt(int x)
		{
			if (x<26) return (char)('a'+x);
			else
				if (x<51) return (char)('A'+(x-25));
			else
				return (char)('0'+(x-50));
		}
	
		/// <summary>
		/// Formats the first 32 characters of par as four dashed groups of eight, e.g.
		/// "ABCDEFGHIJKLMNOPQRSTUVWXYZ012345" becomes "ABCDEFGH-IJKLMNOP-QRSTUVWX-YZ012345".
		/// Shorter input throws IndexOutOfRangeException; both Create methods call this only after
		/// checking the length is 32.
		/// </summary>
		static string BuildRegKeyString(string par)
		{
			char [] a=new char[35];
			for (int i=0;i<8;++i) a[i]=par[i];
			a[8]='-';
			for (int i=0;i<8;++i) a[i+9]=par[i+8];
			a[9+8]='-';
			for (int i=0;i<8;++i) a[i+9+9]=par[i+8+8];
			a[9+9+8]='-';
			for (int i=0;i<8;++i) a[i+9+9+9]=par[i+8+8+8];			
			
			return new string(a);
		}
		
		/// <summary>
		/// Exclusive upper bound for challenge indices, so fromInt receives 0..58.
		/// </summary>
		const int bounds=59;
        private DevExpress.XtraEditors.TextEdit textEdit1;
		private BrivaNo.Communication.Localization.LocalizableLabel label5;
		private BrivaNo.Communication.Localization.LocalizableLabel RegistrationKeyLabel;
		private BrivaNo.Communication.Localization.LocalizableLabel ChallangeLabel;
		private BrivaNo.Communication.Localization.LocalizableHyperLinkEdit hyperLinkEditGetRegKey;
		private BrivaNo.Communication.Localization.LocalizableSimpleButton simpleButtonSend;
		private DevExpress.XtraEditors.TextEdit RegistrationKey;
		private DevExpress.XtraEditors.TextEdit Challange;
		private BrivaNo.Communication.Localization.LocalizablePanelControl panelControl1;
		private BrivaNo.Communication.Localization.LocalizablePanelControl panelControl2;
		private BrivaNo.Communication.Localization.LocalizableButtonEdit buttonEdit1;
		private BrivaNo.Communication.Localization.LocalizableLabel label1;
		private BrivaNo.Communication.Localization.LocalizablePanelControl panelControl3;
		/// <summary>
		/// Set by Create and read by the Activate handler.
		/// </summary>
		string filename,registration;

		/// <summary>
		/// An empty array tells simpleButtonSend_Click to send using filename; a non-empty one is
		/// sent itself.
		/// </summary>
		byte[] dataArr;
        /// <summary>
        /// Returns null when the file has no 32-character REGISTRATION_KEY.
        /// </summary>
        public static ActivateLicence Create(string filename)
        {
            XMLRegistry.XMLRegistry kl = new XMLRegistry.XMLRegistry(filename);
            // A failed load goes to Logger.DoNothing, and the key read below still runs.
            try
            {
                kl.LoadFromFile();
            }
            catch (Exception ex)
            {
                Logger.DoNothing(ex); ;
            }
            string s = kl.GetRegString("CHALANGE_RESPONSE", "REGISTRATION_KEY", "");
            kl.saveOnExit = false;
            if (s.Length == 32)
            {
                ActivateLicence a = new ActivateLicence();

                char[] arr = new char[16];
                for (int i = 0; i < arr.Length; ++i)
                {
                    // Builds a 16-character challenge from the cryptographic generator.
                    arr[i] = fromInt(NextChallengeIndex(bounds));
                }
                string inStr = new string(arr);
                a.Challange.Text = inStr;
                a.RegistrationKey.Text = BuildRegKeyString(s);
                a.filename = filename;
                a.registration = s;
                a.dataArr = new byte[0];
                a.label1.Visible = false;
                a.panelControl3.Size = new Size(416, 156);
                // Runs the resize layout once so the panel is centred before any Resize event
                // fires.
                a.ActivateLicence_Resize(null, null);

                // These toolbar items stay disabled until activation succeeds or the panel is
                // closed.
                Main_Begin.main.autoInstall_toolbars1.barButtonItem11.Enabled = false;
                Main_Begin.main.autoInstall_toolbars1.barEditItem8.Enabled = false;
                Main_Begin.main.autoInstall_toolbars1.barEditItem5.Enabled = false;
                return a;
            }
            return null;
        }

        /// <summary>
        /// Same as the file overload, but the registry comes from memory, filename stays empty and
        /// the "downloaded" label is shown. If file is empty, the Activate handler takes the
        /// file-name branch with an empty name.
        /// </summary>
        public static ActivateLicence Create(byte[] file)
        {
            XMLRegistry.XMLRegistry kl = new XMLRegistry.XMLRegistry("");
            try
            {
                kl.LoadFromByteArr(file);
            }
            catch (Exception ex)
            {
                Logger.DoNothing(ex); ;
            }
            string s = kl.GetRegString("CHALANGE_RESPONSE", "REGISTRATION_KEY", "");
            if (s.Length == 32)
            {
                ActivateLicence a = new ActivateLicence();

                char[] arr = new char[16];
                for (int i = 0; i < arr.Length; ++i)
                {
                    arr[i] = fromInt(NextChallengeIndex(bounds));
                }
                string inStr = new string(arr);
                a.Challange.Text = inStr;
                a.RegistrationKey.Text = BuildRegKeyString(s);
                a.filename = "";
                a.registration = s;
                a.dataArr = file;
                a.label1.Visible = true;
                a.panelControl3.Size = new Size(416, 156);
                a.ActivateLicence_Resize(null, null);

                Main_Begin.main.autoInstall_toolbars1.barButtonItem11.Enabled = false;
                Main_Begin.main.autoInstall_toolbars1.barEditItem8.Enabled = false;
                Main_Begin.main.autoInstall_toolbars1.barEditItem5.Enabled = false;
                return a;
            }
            return null;
        }        
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Private, so instances come only from the Create factories.
        /// </summary>
        private ActivateLicence()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            RefreshLocal();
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.RegistrationKeyLabel = new BrivaNo.Communication.Localization.LocalizableLabel();
            this.ChallangeLabel = new BrivaNo.Communication.Localization.LocalizableLabel();
            this.label5 = new BrivaNo.Communication.Localization.LocalizableLabel();
            this.hyperLinkEditGetRegKey = new BrivaNo.Communication.Localization.LocalizableHyperLinkEdit();
            this.simpleButtonSend = new BrivaNo.Communication.Localization.LocalizableSimpleButton();
            this.RegistrationKey = new DevExpress.XtraEditors.TextEdit();
            this.Challange = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new BrivaNo.Communication.Localization.LocalizablePanelControl();
            this.panelControl2 = new BrivaNo.Communication.Localization.LocalizablePanelControl();
            this.buttonEdit1 = new BrivaNo.Communication.Localization.LocalizableButtonEdit();
            this.label1 = new BrivaNo.Communication.Localization.LocalizableLabel();
            this.panelControl3 = new BrivaNo.Communication.Localization.LocalizablePanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditGetRegKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegistrationKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Challange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // textEdit1
            // 
            this.textEdit1.EditValue = "";
            this.textEdit1.Location = new System.Drawing.Point(128, 96);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.textEdit1.Size = new System.Drawing.Size(280, 22);
            this.textEdit1.TabIndex = 2;
            // 
            // RegistrationKeyLabel
            // 
            this.RegistrationKeyLabel.BackColor = System.Drawing.Color.Transparent;
            this.RegistrationKeyLabel.DefaultString = "Activation Key";
            this.RegistrationKeyLabel.Location = new System.Drawing.Point(8, 32);
            this.RegistrationKeyLabel.Name = "RegistrationKeyLabel";
            this.RegistrationKeyLabel.Size = new System.Drawing.Size(112, 23);
            this.RegistrationKeyLabel.TabIndex = 3;
            this.RegistrationKeyLabel.Text = "Activation Key";
            this.RegistrationKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChallangeLabel
            // 
            this.ChallangeLabel.BackColor = System.Drawing.Color.Transparent;
            this.ChallangeLabel.DefaultString = "Challenge";
            this.ChallangeLabel.Location = new System.Drawing.Point(8, 64);
            this.ChallangeLabel.Name = "ChallangeLabel";
            this.ChallangeLabel.Size = new System.Drawing.Size(112, 23);
            this.ChallangeLabel.TabIndex = 4;
            this.ChallangeLabel.Text = "Challenge";
            this.ChallangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.DefaultString = "Response";
            this.label5.Location = new System.Drawing.Point(8, 96);
            this.label5.Name = "label5";
            this.label5.TabIndex = 5;
            this.label5.Text = "Response";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyperLinkEditGetRegKey
            // 
            this.hyperLinkEditGetRegKey.DefaultString = "Request Response";
            this.hyperLinkEditGetRegKey.EditValue = "https://licensing.example/index.php?wa=5&wb=19";
            this.hyperLinkEditGetRegKey.Location = new System.Drawing.Point(16, 3);
            this.hyperLinkEditGetRegKey.Name = "hyperLinkEditGetRegKey";
            this.hyperLinkEditGetRegKey.Properties.AllowFocused = false;
            this.hyperLinkEditGetRegKey.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEditGetRegKey.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEditGetRegKey.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEditGetRegKey.Properties.Caption = "Request Response";
            this.hyperLinkEditGetRegKey.Size = new System.Drawing.Size(208, 18);
            this.hyperLinkEditGetRegKey.TabIndex = 4;
            // 
            // simpleButtonSend
            // 
            this.simpleButtonSend.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButtonSend.Location = new System.Drawing.Point(240, 0);
            this.simpleButtonSend.Name = "simpleButtonSend";
            this.simpleButtonSend.Size = new System.Drawing.Size(56, 24);
            this.simpleButtonSend.TabIndex = 3;
            this.simpleButtonSend.Text = "Activate";
            this.simpleButtonSend.Click += new System.EventHandler(this.simpleButtonSend_Click);
            // 
            // RegistrationKey
            // 
            this.RegistrationKey.EditValue = "";
            this.RegistrationKey.Location = new System.Drawing.Point(128, 32);
            this.RegistrationKey.Name = "RegistrationKey";
            this.RegistrationKey.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.RegistrationKey.Properties.ReadOnly = true;
            this.RegistrationKey.Size = new System.Drawing.Size(280, 22);
            this.RegistrationKey.TabIndex = 0;
            // 
            // Challange
            // 
            this.Challange.EditValue = "";
            this.Challange.Location = new System.Drawing.Point(128, 64);
            this.Challange.Name = "Challange";
            this.Challange.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.Challange.Properties.ReadOnly = true;
            this.Challange.Size = new System.Drawing.Size(280, 22);
            this.Challange.TabIndex = 1;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButtonSend);
            this.panelControl1.Controls.Add(this.hyperLinkEditGetRegKey);
            this.panelControl1.Location = new System.Drawing.Point(112, 124);
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(296, 24);
            this.panelControl1.TabIndex = 10;
            this.panelControl1.Text = "panelControl1";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelControl2.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Appearance.Options.UseBorderColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl2.Controls.Add(this.buttonEdit1);
            this.panelControl2.Controls.Add(this.panelControl1);
            this.panelControl2.Controls.Add(this.textEdit1);
            this.panelControl2.Controls.Add(this.Challange);
            this.panelControl2.Controls.Add(this.RegistrationKey);
            this.panelControl2.Controls.Add(this.label5);
            this.panelControl2.Controls.Add(this.ChallangeLabel);
            this.panelControl2.Controls.Add(this.RegistrationKeyLabel);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl2.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(416, 156);
            this.panelControl2.TabIndex = 11;
            this.panelControl2.Text = "panelControl2";
            // 
            // buttonEdit1
            // 
            this.buttonEdit1.DefaultString = "Product Activation";
            this.buttonEdit1.EditValue = "Product Activation";
            this.buttonEdit1.Location = new System.Drawing.Point(8, 8);
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.AllowFocused = false;
            this.buttonEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.buttonEdit1.Properties.Appearance.Options.UseFont = true;
            this.buttonEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.buttonEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonEdit1.Size = new System.Drawing.Size(400, 18);
            this.buttonEdit1.TabIndex = 11;
            this.buttonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            // 
            // label1
            // 
            this.label1.DefaultString = "License file was downloaded, please activate it!";
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(184, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(416, 40);
            this.label1.TabIndex = 12;
            this.label1.Text = "License file was downloaded, please activate it!";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.panelControl2);
            this.panelControl3.Location = new System.Drawing.Point(184, 180);
            this.panelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl3.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(416, 156);
            this.panelControl3.TabIndex = 13;
            this.panelControl3.Text = "panelControl3";
            // 
            // ActivateLicence
            // 
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.label1);
            this.Name = "ActivateLicence";
            this.Size = new System.Drawing.Size(784, 544);
            this.Resize += new System.EventHandler(this.ActivateLicence_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditGetRegKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegistrationKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Challange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Sends the challenge, the typed response and the stored key through the branch chosen by
        /// dataArr, then reports the outcome.
        /// </summary>
        private void simpleButtonSend_Click(object sender, System.EventArgs e)
        {
            bool good = false;
            if (dataArr.Length == 0)
                good = Dispatcher.sendRegistrationInfo(filename, Challange.Text, textEdit1.Text, registration);
            else
                good = Dispatcher.sendRegistrationInfo(dataArr, Challange.Text, textEdit1.Text, registration);
            if (good)
            {
                Comm_Window.Message(222, 226, false, Comm_Window.CheckIndexes.LicenceMerge_Success, Comm_Window.MessageType.Success);

                Main_Begin.main.autoInstall_toolbars1.licences_Main1.InitData();
                Main_Begin.main.autoInstall_toolbars1.RefreshLicenceInfo();


                // Only two of the three disabled items are enabled again here; barEditItem5 keeps
                // its state.
                Main_Begin.main.autoInstall_toolbars1.SetActivate();
                Main_Begin.main.autoInstall_toolbars1.barButtonItem11.Enabled = true;
                Main_Begin.main.autoInstall_toolbars1.barEditItem8.Enabled = true;
                // Exceptions from the authentication refresh are swallowed so the panel is still
                // removed below.
                try
                {
                    Communication.Authentication.Authentication.RefreshMyAuth();
                    Communication.Authentication.Auth_Component_Changer.Change_According_Auth();
                    Main_Begin.main.autoInstall_toolbars1.licences_Main1.InitData();
                    Main_Begin.main.autoInstall_toolbars1.licences_Main1.TransferToHelp();
                }
                catch { }
                try
                {
                    // Removing the control from its parent closes the activation view.
                    this.Parent.Controls.Remove(this);
                }
                catch (Exception ex) { Logger.DoNothing(ex); }
            }
            else
            {
                Comm_Window.Message(222, 227, true, Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Error);
            }
        }

        /// <summary>
        /// Lays out the label and panel: the label auto-sizes only on one line, and its height is
        /// font height times the line count unless that count is -1. When the label is visible, the
        /// pair is stacked around the centre. For example, with a 40-pixel label and a 156-pixel
        /// panel, the panel moves down 25 and the label moves up 78.
        /// </summary>
        private void ActivateLicence_Resize(object sender, System.EventArgs e)
        {
            int x = Main_Begin.calcLineCount(label1, this.Width);
            label1.AutoSize = x == 1;
            label1.Width = panelControl3.Width;
            if (x != -1)
                label1.Height = label1.Font.Height * x;
            BrivaNo.Tools.Centers.CenterMiddleControl(this, panelControl3);
            if (label1.Visible == true)
            {
                BrivaNo.Tools.Centers.CenterMiddleControl(this, label1);
                panelControl3.Top += label1.Height / 2 + 5;
                label1.Top = label1.Top - panelControl3.Height / 2;
            }
            // Scrolling is turned on when the control is narrower than the label or the panel.
            if (this.Width < label1.Width || this.Width < panelControl3.Width)
                AutoScroll = true;
            else AutoScroll = false;
        }
        #endregion

        /// <summary>
        /// The delete button closes the panel by removing the parent's first child control and
        /// enables all three toolbar items again.
        /// </summary>
        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                this.Parent.Controls.Remove(this.Parent.Controls[0]);

                Main_Begin.main.autoInstall_toolbars1.barButtonItem11.Enabled = true;
                Main_Begin.main.autoInstall_toolbars1.barEditItem8.Enabled = true;
                Main_Begin.main.autoInstall_toolbars1.barEditItem5.Enabled = true;
            }
        }
    }
}
