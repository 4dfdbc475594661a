/*
 * Group box that translates its own text, then refreshes every localizable child control.
 */
using System.Text;
using System.Windows.Forms;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableGroupBox : GroupBox, ILocalizable
    {
        string defaultString;
        public LocalizableGroupBox()
        {

        }
        public void RefreshLocal()
        {
            this.Text = MainDatabase.GetString(this.DefaultString);
            foreach (Control c in this.Controls)
                if (c is ILocalizable)
                    (c as ILocalizable).RefreshLocal();
        }
        public string DefaultString
        {
            get
            {
                // Null, not an empty string, marks the uncaptured key, so even an empty Text is
                // captured once and kept.
                if (defaultString == null)
                    defaultString = this.Text;
                return defaultString;
            }
        }
    }
}
