/*
 * Memo editor that translates its content using a key picked from its creation order. While it has
 * focus, it enables the main window's copy and cut buttons, and it disables them again when focus
 * is lost.
 */
using System;
using System.Text;

using DevExpress.XtraEditors;
using BrivaNo.Communication.DataBase;
namespace BrivaNo.Communication.Localization
{
    public class LocalizableMemoEdit : MemoEdit, ILocalizable
    {
        static int counter = 0;
        int me;
        public LocalizableMemoEdit()
            : base()
        {
            // The static counter gives each instance its creation number: the first instance
            // created gets key EULA_TEXT, and every later one gets "Unknown:" followed by its
            // number.
            me = counter++;
        }
        public void RefreshLocal()
        {
            // The current EditValue is passed along with the key; the cast requires it to be a
            // string or null.
            this.EditValue = MainDatabase.GetString(this.DefaultString,(string)this.EditValue);
        }
        public string DefaultString
        {
            get
            {
                switch (me)
                {
                    case 0: return "EULA_TEXT";

                    default: return "Unknown:" + me;
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Any exception from the base call or the button updates is caught and ignored.
            try
            {
                base.OnGotFocus(e);
                Main_Begin.main.barButtonItem_MBME_Copy.Enabled
                    = Main_Begin.main.barButtonItem_MBME_Cut.Enabled
                    = true;
            }
            catch
            { }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                Main_Begin.main.barButtonItem_MBME_Copy.Enabled
                    = Main_Begin.main.barButtonItem_MBME_Cut.Enabled
                    = false;
                base.OnLostFocus(e);
            }
            catch
            { }
        }
    }
}
