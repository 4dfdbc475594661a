/*
 * Hyperlink editor whose caption is translated through MainDatabase on each refresh.
 */
using System.Text;

using DevExpress.XtraEditors;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableHyperLinkEdit : HyperLinkEdit, ILocalizable
    {
        string defaultString;
        public LocalizableHyperLinkEdit()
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
                // The key falls back from the caption to the edit value, e.g. with no caption and
                // EditValue "Help", "Help" becomes the key; the cast requires EditValue to be a
                // string or null.
                if (defaultString == "")
                {
                    defaultString = Properties.Caption;

                    if (defaultString == "")
                        defaultString = ((string)this.EditValue);
                }
                return defaultString;
            }
            set
            {
                defaultString = value;
            }
        }
    }
}
