using DevExpress.XtraBars;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    /// <summary>
    /// Button whose caption is read once as the lookup key (or set through DefaultString), then
    /// replaced by the translated text; the hint is translated from its own first value.
    /// </summary>
    public class LocalizableBarButtonItem : BarButtonItem, ILocalizable
    {
        string localstring;
        string hintstring;

        public LocalizableBarButtonItem()
        {
            localstring = "";
            hintstring = null;
        }
        public void RefreshLocal()
        {
            if (hintstring == null) hintstring = this.Hint;
            this.Caption = MainDatabase.GetString(this.DefaultString);
            if (hintstring != "") this.Hint = MainDatabase.GetString(hintstring);
        }
        public string DefaultString
        {
            get
            {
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
