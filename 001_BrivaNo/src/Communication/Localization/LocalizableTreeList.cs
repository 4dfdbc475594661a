using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    /// <summary>
    /// this is a localizable xtra tree list
    /// </summary>
	public class LocalizableTreeList : TreeList, ILocalizable
	{
        /// <summary>
        /// Holds the design-time captions as lookup keys; captured once so that repeated refreshes
        /// translate from the keys, not from already translated text.
        /// </summary>
        string[] localstring;
		public LocalizableTreeList() : base()
		{
            this.localstring = new string[0];
		}

        /// <summary>
        /// this is used to update all the control's strings
        /// </summary>
        public virtual void RefreshLocal()
        {
            if (localstring.Length == 0)
            {
                // Filled on the first call only; columns added later keep their caption
                // untranslated, as the index check below skips them.
                this.localstring = new string[this.Columns.Count];
                for (int i = 0; i < this.Columns.Count; i++)
                    this.localstring[i] = this.Columns[i].Caption;
            }

            for (int i = 0; i < this.Columns.Count; i++)
            {
                if (i < this.localstring.Length)
                    this.Columns[i].Caption = MainDatabase.GetString(this.localstring[i]);
            }
        }

        public string DefaultString
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// this is used to enable the copy and cut buttons when the list gets focus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                base.OnGotFocus(e);

                // Any failure, such as a missing main window, is swallowed so focus changes never
                // throw.
                Main_Begin.main.barButtonItem_MBME_Copy.Enabled = Main_Begin.main.barButtonItem_MBME_Cut.Enabled = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// this is used to disable the copy and cut buttons when the list loses focus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                // The buttons are disabled before the base call, so a handler run by the base
                // already sees them disabled.
                Main_Begin.main.barButtonItem_MBME_Copy.Enabled = Main_Begin.main.barButtonItem_MBME_Cut.Enabled = false;
                base.OnLostFocus(e);
            }
            catch
            {
            }
        }
    }
}
