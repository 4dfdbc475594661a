/*
 * Bar check item whose Caption is translated. DefaultString stores the caption from its first read
 * as the lookup key, so each RefreshLocal translates that original text rather than an earlier
 * translation.
 */
using DevExpress.XtraBars;
using System.Windows.Forms;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
	public class LocalizableBarCheckItem : BarCheckItem, ILocalizable
    {
        private string localstring;

        #region Construction
        public LocalizableBarCheckItem()
            : base()
        {
            localstring = "";
        }
        #endregion

        public void RefreshLocal()
        {
            Caption = MainDatabase.GetString(DefaultString);
        }

        public string DefaultString
        {
            get
            {
                if (localstring == "")
                    localstring = Caption;
                return localstring;
            }
        }
    }
}
