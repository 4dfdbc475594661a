/*
 * Label whose text is translated through MainDatabase; the key field is protected and RefreshLocal
 * is virtual, so subclasses can change both.
 */
using System.Text;

using System.Windows.Forms;
using BrivaNo.Communication.DataBase;
namespace BrivaNo.Communication.Localization
{
    public class LocalizableLabel : Label, ILocalizable
    {
        protected string localstring;
        public LocalizableLabel()
            : base()
        {
            localstring = "";
        }
        public virtual void RefreshLocal()
        {
            Text = MainDatabase.GetString(this.DefaultString);
        }
        public string DefaultString
        {
            get
            {
                // Read before Text is overwritten, so the first refresh records the untranslated
                // text as the key.
                if (localstring == "")
                    localstring = this.Text;
                return localstring;
            }
            set
            {
                localstring = value;
            }
        }
    }
}
