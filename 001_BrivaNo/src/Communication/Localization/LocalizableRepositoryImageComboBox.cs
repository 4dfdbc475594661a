/*
 * Repository image combo box for in-place editors. RefreshLocal translates its item descriptions
 * and null text from keys captured once. GetWidth returns the width Main_Begin.MeasureString gives
 * for the widest of those texts, plus the image width.
 */
using System.Text;

using DevExpress.XtraEditors.Repository;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableRepositoryImageComboBox : RepositoryItemImageComboBox, ILocalizable, IMeasureable
    {
        string[] defaultStrings;
        string nullString;
        bool inited;
        public LocalizableRepositoryImageComboBox()
        {
            inited = false;
            nullString = "";
        }
        public void RefreshLocal()
        {
            // The inited flag, not the array length, marks the snapshot, so it is taken exactly
            // once, even with zero items.
            if (!inited)
            {
                defaultStrings = new string[Items.Count];
                for (int i = 0; i < defaultStrings.Length; i++)
                    defaultStrings[i] = Items[i].Description;
                inited = true;
            }
            for (int i = 0; i < Items.Count; i++)
            {
                if (i < defaultStrings.Length)
                {
                    Items[i].Description = MainDatabase.GetString(defaultStrings[i]);
                }
            }
            
            NullText = MainDatabase.GetString(this.DefaultString);
        }
        public string DefaultString
        {
            get
            {
                if (nullString == "")
                    nullString = NullText;
                return nullString;
            }
        }
        public int GetWidth()
        {
            // One extra slot holds NullText, so the empty-value text is measured as well.
            string[] items = new string[this.Items.Count + 1];
            for (int i = 0; i < items.Length - 1; i++)
                items[i] = Items[i].Description;
            items[items.Length - 1] = NullText;
            int max = Main_Begin.MeasureString(items, Appearance.Font);
            // Large images take precedence, and small image width is added only without them; e.g.
            // text width 80 with 16-wide small images gives 96.
            if (LargeImages == null)
            {
                if (SmallImages != null)
                    max += SmallImages.ImageSize.Width;
            }
            else
                max += LargeImages.ImageSize.Width;
            return max;
        }
    }
}
