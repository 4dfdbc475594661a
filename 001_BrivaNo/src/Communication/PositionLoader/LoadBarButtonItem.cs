/*
 * Bar button whose visibility is saved and restored as the numeric value of BarItemVisibility
 * under a key built from the parent key and the item's Name.
 */
using DevExpress.XtraBars;
using XMLRegistry;

namespace BrivaNo.Communication.PositionLoader
{
    public class LoadBarButtonItem : Localization.LocalizableBarButtonItem, ILoad
    {
        public LoadBarButtonItem():base()
        {

        }
        public void LoadPosition(string xmlpos)
        {
            string fullname = xmlpos + @"\" + this.Name;
            Visibility = (BarItemVisibility)RegistryHandler.reg.GetRegDWORD(fullname, "visibility", (uint)Visibility);
        }
        public void SavePosition(string xmlpos)
        {
            string fullname = xmlpos + @"\" + this.Name;
            RegistryHandler.reg.SetReg_DWORD(fullname, "visibility", (uint)Visibility);
        }
    }
}
