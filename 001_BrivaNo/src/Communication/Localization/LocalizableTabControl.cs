/*
 * Tab control that forwards RefreshLocal to each tab page implementing ILocalizable; DefaultString
 * is always empty.
 */
using DevExpress.XtraTab;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableTabControl : XtraTabControl, ILocalizable
    {
        public void RefreshLocal()
        {
            foreach (XtraTabPage page in TabPages)
                if (page is ILocalizable)
                    (page as ILocalizable).RefreshLocal();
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
