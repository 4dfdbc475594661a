using DevExpress.XtraBars;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    /// <summary>
    /// Toolbar whose text is read once as the lookup key, then replaced by the translated text.
    /// </summary>
    public class LocalizableBar : Bar, ILocalizable
    {
        string localstring;

        public LocalizableBar()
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
                if (localstring == "") localstring = this.Text;
                return localstring;
            }
        }
    }
}
