/*
 * Check box whose caption, held in Properties.Caption, is translated through MainDatabase on each
 * RefreshLocal.
 */
using System.Text;

using DevExpress.XtraEditors;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableCheckEdit : CheckEdit, ILocalizable
    {
        string defaultString;
        public LocalizableCheckEdit()
        {
            defaultString = "";
        }
        public void RefreshLocal()
        {
            this.Properties.Caption = MainDatabase.GetString(this.DefaultString);
        }
        public string DefaultString
        {
            get
            {
                // The first non-empty caption becomes the key; an empty caption is read again each
                // time until one is set.
                if (defaultString == "")
                    defaultString = Properties.Caption;
                return defaultString;
            }
        }
    }
}
