/*
 * Dock panel content container that forwards RefreshLocal to each direct child control
 * implementing ILocalizable; DefaultString is always empty.
 */
using DevExpress.XtraBars.Docking;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableControlContainer : ControlContainer, ILocalizable
    {
        public void RefreshLocal()
        {
            foreach (System.Windows.Forms.Control c in Controls)
                if (c is ILocalizable)
                    (c as ILocalizable).RefreshLocal();
        }
        public string DefaultString
        {
            get
            {
                return "";
            }
        }
    }
}
