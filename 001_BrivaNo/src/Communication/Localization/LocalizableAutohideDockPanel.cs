/*
 * Passes a language refresh from this auto-hide container to each direct child control that
 * implements ILocalizable; the container itself has no text to translate.
 */
using DevExpress.XtraBars.Docking;
using System.Windows.Forms;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableAutohideDockPanel : AutoHideContainer, ILocalizable
    {
        public string DefaultString { get { return ""; } }

        public void RefreshLocal()
        {
            foreach (Control ctrl in this.Controls)
                if (ctrl is ILocalizable)
                    ((ILocalizable)ctrl).RefreshLocal();
        }
    }
}
