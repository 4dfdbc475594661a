using System.Windows.Forms;
using BrivaNo.Communication.Localization;

namespace BrivaNo.TAB.Help
{
	/// <summary>
	/// About page of the Center tab: the end-user licence agreement, read only. Its memo is the
	/// one whose string key is EULA_TEXT, and EULA_TEXT is that key's default text.
	/// </summary>
	public class Help_About : BrivaNo.Communication.PositionLoader.LoadXtraUserControl
	{
		public const string EULA_TEXT =
			"END-USER LICENCE AGREEMENT\r\n\r\n" +
			"This software is licensed, not sold. You may install and use it on the number of hosts " +
			"your licence names, for the term it names. You may not rent, lend or resell it, nor " +
			"remove its licence checks.\r\n\r\n" +
			"The software is provided \"as is\", without warranty of any kind. In no event shall the " +
			"licensor be liable for any damages arising from its use.";

		private LocalizableMemoEdit memoEditEula;

		public Help_About()
		{
			this.memoEditEula = new LocalizableMemoEdit();
			this.memoEditEula.Dock = DockStyle.Fill;
			this.memoEditEula.EditValue = EULA_TEXT;
			this.memoEditEula.Name = "memoEditEula";
			this.memoEditEula.Properties.ReadOnly = true;
			this.Controls.Add(this.memoEditEula);
			this.Name = "Help_About";
		}
	}
}
