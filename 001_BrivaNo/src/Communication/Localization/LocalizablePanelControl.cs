/*
 * Panel control that translates its text, then refreshes every localizable child control.
 */
using System;
using System.Text;

using DevExpress.XtraEditors;

using BrivaNo.Communication.DataBase;
namespace BrivaNo.Communication.Localization
{
    public class LocalizablePanelControl : PanelControl, ILocalizable
    {
        string localstring;
        public LocalizablePanelControl()
            : base()
        {
            localstring = "";
        }
        public void RefreshLocal()
        {
            // Text starting with "panelcont" or "loadpanel", ignoring case, is left as it is; e.g.
            // "LoadPanel1" is skipped, but its children are still refreshed.
            if (!Text.ToLower().StartsWith("panelcont") && !Text.ToLower().StartsWith("loadpanel"))
                Text = MainDatabase.GetString(this.DefaultString);
            foreach (System.Windows.Forms.Control c in this.Controls)
                if (c is ILocalizable)
                    (c as ILocalizable).RefreshLocal();
        }
        public string DefaultString
        {
            get
            {
                // The text is captured before the first translation overwrites it.
                if (localstring == "")
                    localstring = Text;
                return localstring;
            }
        }
    }
}
