/*
 * Status bar item whose caption is a formatted message: RefreshLocal passes the DefaultString key
 * and the public objs array to MainDatabase.GetStringWithData.
 */
using DevExpress.XtraBars;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableBarStaticItemWithObject : BarStaticItem, ILocalizable
    {
        string defaultString;
        public object[] objs;
        
        public LocalizableBarStaticItemWithObject()
        {
            objs = new object[0];
        }
        public void RefreshLocal()
        {
            // With the default empty objs array the caption is left untouched, so objs must be
            // filled before a refresh changes anything.
            if (objs.Length > 0)
            {
                Caption = MainDatabase.GetStringWithData(defaultString, objs);
            }
        }
        public string DefaultString
        {
            get
            {
                return defaultString;
            }
            set
            {
                defaultString = value;
            }
        }
    }
}
