/*
 * Button whose text is translated through MainDatabase on each refresh.
 */
using System.Text;

using DevExpress.XtraEditors;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableSimpleButton : SimpleButton, ILocalizable
    {
        string localstring;

        public LocalizableSimpleButton()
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
                // The first non-empty text becomes the key, and with no setter it cannot be
                // replaced afterwards.
                if (localstring == "")
                    localstring = this.Text;
                return localstring;
            }
        }
    }
}
