/*
 * Tab page that translates its title and tooltip from keys captured at first read, then refreshes
 * every localizable child control.
 */
using System.Text;

using DevExpress.XtraTab;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableXtraTabPage : XtraTabPage, ILocalizable
    {
        string localstring;
        string tooltipstring;
        public LocalizableXtraTabPage()
        {
            localstring = "";
            tooltipstring = "";
        }
        public void RefreshLocal()
        {
            // Both keys are read before their properties are overwritten, so the first refresh
            // records the untranslated title and tooltip.
            Text = MainDatabase.GetString(DefaultString);
            Tooltip = MainDatabase.GetString(ToolTipString);
            foreach (System.Windows.Forms.Control c in Controls)
                if (c is ILocalizable)
                    (c as ILocalizable).RefreshLocal();
        }
        public string DefaultString
        {
            get
            {
                if (localstring == "")
                    localstring = Text;
                return localstring;
            }
        }
        public string ToolTipString
        {
            get
            {
                // A page with no tooltip keeps an empty key, read again on each call until a
                // tooltip is set.
                if (tooltipstring == "")
                    tooltipstring = Tooltip;
                return tooltipstring;
            }
        }
    }
}
