using DevExpress.XtraBars;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    /// <summary>
    /// Container item whose caption is read once as the lookup key, then replaced by the
    /// translated text.
    /// </summary>
    public class LocalizableBarLinkContainerItem : BarLinkContainerItem, ILocalizable
    {
        string localstring;

        public LocalizableBarLinkContainerItem()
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
                if (localstring == "") localstring = this.Caption;
                return localstring;
            }
        }
    }
}
