/*
 * Image combo box whose item descriptions are translated from a snapshot of their original
 * descriptions, taken at the first refresh that finds items.
 */
using System.Text;

using DevExpress.XtraEditors;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableImageComboBoxEdit : ImageComboBoxEdit, ILocalizable
    {
        string[] localstring;
        public LocalizableImageComboBoxEdit()
        {
            localstring = new string[0];
        }
        public void RefreshLocal()
        {
            if (localstring.Length == 0)
            {
                localstring = new string[Properties.Items.Count];
                for(int i=0;i<Properties.Items.Count;i++)
                    localstring[i] = Properties.Items[i].Description;

            }
            // Items beyond the snapshot keep their description; e.g. with three items recorded and
            // a fourth added later, only the first three are retranslated.
            for (int i = 0; i < Properties.Items.Count; i++)
                if (i < localstring.Length)
                    Properties.Items[i].Description = MainDatabase.GetString(localstring[i]);
        }
        public string DefaultString
        {
            get
            {
                return "";
            }
        }
    }
}
