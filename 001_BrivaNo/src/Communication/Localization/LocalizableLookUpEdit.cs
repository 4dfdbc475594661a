using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    /// <summary>
    /// Repository look-up edit whose null text and column captions are each read once as lookup
    /// keys, then replaced by the translated texts.
    /// </summary>
    public class LocalizableLookUpEdit : RepositoryItemLookUpEdit, ILocalizable
    {
        string nullString;
        string[] captions;

        public LocalizableLookUpEdit()
        {
            nullString = null;
        }
        public virtual void RefreshLocal()
        {
            if (nullString == null) nullString = this.NullText;
            if (captions == null)
            {
                captions = new string[Columns.Count];
                for (int i = 0; i < captions.Length; i++)
                    captions[i] = Columns[i].Caption;
            }
            if (nullString != "") this.NullText = MainDatabase.GetString(nullString);
            for (int i = 0; i < captions.Length && i < Columns.Count; i++)
                if (captions[i] != null && captions[i] != "")
                    Columns[i].Caption = MainDatabase.GetString(captions[i]);
        }
        public string DefaultString
        {
            get
            {
                return nullString == null ? this.NullText : nullString;
            }
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
