/*
 * Bar submenu whose caption and hint are both set to the MainDatabase translation of its key on
 * each RefreshLocal.
 */
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;

using BrivaNo.Communication.DataBase;
namespace BrivaNo.Communication.Localization
{
    public class LocalizableBarSubItem : BarSubItem, ILocalizable
    {
        string localstring;
        public LocalizableBarSubItem()
        {
            localstring = "";
        }
        public void RefreshLocal()
        {
            this.Hint = this.Caption = MainDatabase.GetString(this.DefaultString);
        }
        public string DefaultString
        {
            get
            {
                // There is no setter, so the key can only come from the first non-empty caption
                // read here.
                if (localstring == "") localstring = this.Caption;
                return localstring;
            }
        }
    }
}
