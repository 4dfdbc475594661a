/*
 * Radio group whose item descriptions are translated from a snapshot of their original
 * descriptions; DefaultString returns null.
 */
using System;
using System.Text;

using DevExpress.XtraEditors;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableRadioGroup : RadioGroup, ILocalizable
    {
        string[] defaultStrings;
        public LocalizableRadioGroup()
        {

        }
        public void RefreshLocal()
        {
            // Null means not yet captured, so the snapshot is taken once, even when the group has
            // no items at that moment.
            if (defaultStrings == null)
            {
                defaultStrings = new string[Properties.Items.Count];
                for (int i = 0; i < defaultStrings.Length; i++)
                    defaultStrings[i] = Properties.Items[i].Description;
            }
            for (int i = 0; i < defaultStrings.Length; i++)
            {
                // Each item is guarded separately, so an item removed since the snapshot, or a
                // failing lookup, skips only that item.
                try
                {
                    Properties.Items[i].Description = MainDatabase.GetString(defaultStrings[i]);
                }
                catch (Exception ex)
                {
                    Logger.DoNothing(ex);
                }
            }
        }
        public string DefaultString
        {
            get
            {
                return null;
            }
        }
    }
}
