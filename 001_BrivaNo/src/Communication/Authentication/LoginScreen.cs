using System;
using System.Drawing;
using System.Windows.Forms;

using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Authentication
{
	/// <summary>
	/// The login dialog: connects to the chosen server, logs in and loads the operator's rights. A refused
	/// login or an unreachable server is shown and the dialog stays open.
	/// </summary>
	public class LoginScreen : BrivaNo.Communication.PositionLoader.LoadXtraForm
	{
		private LocalizableLabel label_Server;
		private LocalizableLabel label_User;
		private LocalizableLabel label_Password;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Server;
		private DevExpress.XtraEditors.TextEdit textEdit_User;
		private DevExpress.XtraEditors.TextEdit textEdit_Password;
		private LocalizableSimpleButton simpleButton_Ok;
		private LocalizableSimpleButton simpleButton_Cancel;

		public LoginScreen()
		{
			InitializeComponent();
			comboBoxEdit_Server.Properties.Items.AddRange(RegistryHandler.ServerList);
			comboBoxEdit_Server.Text = RegistryHandler.ServerName;
			textEdit_User.Text = RegistryHandler.LastLogin;
			RefreshLocal();
			Text = MainDatabase.GetString("Login");
		}

		private void InitializeComponent()
		{
			label_Server = new LocalizableLabel();
			label_User = new LocalizableLabel();
			label_Password = new LocalizableLabel();
			comboBoxEdit_Server = new DevExpress.XtraEditors.ComboBoxEdit();
			textEdit_User = new DevExpress.XtraEditors.TextEdit();
			textEdit_Password = new DevExpress.XtraEditors.TextEdit();
			simpleButton_Ok = new LocalizableSimpleButton();
			simpleButton_Cancel = new LocalizableSimpleButton();
			SuspendLayout();
			label_Server.Location = new Point(12, 15);
			label_Server.Size = new Size(90, 20);
			label_Server.Text = "Server";
			label_User.Location = new Point(12, 45);
			label_User.Size = new Size(90, 20);
			label_User.Text = "User name";
			label_Password.Location = new Point(12, 75);
			label_Password.Size = new Size(90, 20);
			label_Password.Text = "Password";
			comboBoxEdit_Server.Location = new Point(110, 12);
			comboBoxEdit_Server.Name = "comboBoxEdit_Server";
			comboBoxEdit_Server.Size = new Size(200, 20);
			textEdit_User.Location = new Point(110, 42);
			textEdit_User.Name = "textEdit_User";
			textEdit_User.Size = new Size(200, 20);
			textEdit_Password.Location = new Point(110, 72);
			textEdit_Password.Name = "textEdit_Password";
			textEdit_Password.Properties.PasswordChar = '*';
			textEdit_Password.Size = new Size(200, 20);
			simpleButton_Ok.Location = new Point(130, 110);
			simpleButton_Ok.Name = "simpleButton_Ok";
			simpleButton_Ok.Size = new Size(85, 25);
			simpleButton_Ok.Text = "OK";
			simpleButton_Ok.Click += new EventHandler(simpleButton_Ok_Click);
			simpleButton_Cancel.DialogResult = DialogResult.Cancel;
			simpleButton_Cancel.Location = new Point(225, 110);
			simpleButton_Cancel.Name = "simpleButton_Cancel";
			simpleButton_Cancel.Size = new Size(85, 25);
			simpleButton_Cancel.Text = "Cancel";
			AcceptButton = simpleButton_Ok;
			CancelButton = simpleButton_Cancel;
			ClientSize = new Size(324, 148);
			Controls.AddRange(new Control[] { label_Server, label_User, label_Password, comboBoxEdit_Server, textEdit_User, textEdit_Password, simpleButton_Ok, simpleButton_Cancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "LoginScreen";
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}

		/// <summary>
		/// Logs in with the dialog's values; true when the server accepted them and the rights are loaded.
		/// </summary>
		public bool DoLogin()
		{
			string server = comboBoxEdit_Server.Text.Trim();
			Dispatcher.SetConnectInfo(server);
			uint[] rights;
			LoginResult result = Dispatcher.Login(textEdit_User.Text, textEdit_Password.Text, out rights);
			if (result != LoginResult.Success)
			{
				string reason = result == LoginResult.NoConnection ? "The server {0} cannot be reached" : "The user name or the password is wrong";
				Comm_Window.Message_TextNotLocalized(264, string.Format(MainDatabase.GetString(reason), server), false, Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Error);
				return false;
			}
			Authentication.Init(rights);
			RegistryHandler.ServerName = server;
			RegistryHandler.LastLogin = textEdit_User.Text;
			return true;
		}

		private void simpleButton_Ok_Click(object sender, EventArgs e)
		{
			if (DoLogin())
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}
}
