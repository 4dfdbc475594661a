/*
 * Status bar item whose caption is replaced with the MainDatabase translation of its key on each
 * RefreshLocal.
 */
using System.Text;

using DevExpress.XtraBars;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableBarStaticItem : BarStaticItem, ILocalizable
    {
        string localstring;

        public LocalizableBarStaticItem()
        {
            localstring = "";
        }
        public void RefreshLocal()
        {
            this.Caption = MainDatabase.GetString(this.DefaultString);
        }
        public string DefaultString
        {
            get
            {
                // The key is read before RefreshLocal writes the translation, so later refreshes
                // keep translating the original caption; an empty caption is read again on every
                // call.
                if (localstring == "") localstring = this.Caption;
                return localstring;
            }
            set
            {
                localstring = value;
            }
        }
    }
}
