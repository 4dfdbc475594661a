/*
 * Dock panel that translates its title and tab text, then refreshes every localizable child
 * control.
 */
using System;
using System.Text;

using DevExpress.XtraBars.Docking;

using BrivaNo.Communication.DataBase;
namespace BrivaNo.Communication.Localization
{
    public class LocalizableDockPanel : DockPanel, ILocalizable
    {
        string localstring;
        public LocalizableDockPanel()
            : base()
        {
            localstring = "";
        }
        public void RefreshLocal()
        {
            // Text starting with "panelcont" in any case is left as it is, but the children are
            // still refreshed.
            if (!Text.ToLower().StartsWith("panelcont"))
                TabText = Text = MainDatabase.GetString(this.DefaultString);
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
