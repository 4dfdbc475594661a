/*
 * Combo box whose string items are translated in place, with a parallel array holding their
 * original texts as keys. The first RefreshLocal takes a snapshot of the items. Each refresh then
 * replaces every string item with its translation, and when localizeEditValue is set it reselects
 * the item whose text matched the edit value before the refresh.
 */
using System.Text;

using DevExpress.XtraEditors;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableComboBoxEdit : ComboBoxEdit, ILocalizable
    {
        string[] localstring;
        public bool localizeEditValue = false;
        public LocalizableComboBoxEdit()
        {
            localstring = new string[0];
        }
        public void RefreshLocal()
        {
            int i, index=-1;

            // The snapshot is taken only while the array is empty; items added later beyond its
            // length are left untranslated.
            if (localstring.Length == 0)
            {
                localstring = new string[Properties.Items.Count];
                for (i = 0; i < Properties.Items.Count; i++)
                {
                    if (Properties.Items[i] is string)
                    {
                        if (Properties.Items[i] is string)
                        {
                            localstring[i] = (Properties.Items[i] as string);
                        }
                    }
                }

            }
            for (i = 0; i < Properties.Items.Count; i++)
            {
                // The index is found before the items are replaced, so it still points at the
                // matching position once the new text is inserted.
                if (Properties.Items[i] is string && (string)Properties.Items[i] == (EditValue as string))
                    index = i;
                // Null slots mark items that were not strings at snapshot time and are skipped.
                if (i < localstring.Length && localstring[i] != null && Properties.Items[i] is string)
                {
                    string localizestr =  MainDatabase.GetString(localstring[i]);
                    
                    // This compares object references, so the edit value follows the item only
                    // when it is that same string instance.
                    if (base.EditValue == Properties.Items[i])
                        base.EditValue = localizestr;
                    Properties.Items.RemoveAt(i);
                    Properties.Items.Insert(i, localizestr);
                }
            }
            if (localizeEditValue && index >= 0)
                EditValue = Properties.Items[index];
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
