/*
 * Button editor whose text is replaced by the MainDatabase translation of its key; the key is the
 * first non-empty Text unless set explicitly.
 */
using System.Text;

using DevExpress.XtraEditors;

using BrivaNo.Communication.DataBase;
namespace BrivaNo.Communication.Localization
{
    public class LocalizableButtonEdit : ButtonEdit, ILocalizable
    {
        string localstring;
        public LocalizableButtonEdit()
        {
            localstring = "";
        }
        public void RefreshLocal()
        {
            this.Text = MainDatabase.GetString(this.DefaultString);
        }
        public string DefaultString
        {
            get
            {
                // Read before the translation is written, so the first refresh records the
                // untranslated Text as the key for all later refreshes.
                if (localstring == "") localstring = this.Text;
                return localstring;
            }
            set
            {
                localstring = value;
            }
        }
    }
}
