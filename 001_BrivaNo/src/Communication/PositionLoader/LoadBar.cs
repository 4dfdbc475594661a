/*
 * Bar that saves and restores its visibility and dock style under a key named after the bar. It
 * then passes that key down to each linked item implementing ILoad.
 */
using DevExpress.XtraBars;
using XMLRegistry;

namespace BrivaNo.Communication.PositionLoader
{
    public class LoadBar : Localization.LocalizableBar, ILoad
    {
        public LoadBar():base()
        {

        }
        public void LoadPosition(string xmlpos)
        {
            // E.g. parent key "Layout" and bar "Tools" give "Layout\Tools".
            string fullname = xmlpos + @"\" + BarName;
            // Any nonzero stored value shows the bar and zero hides it; the current state is
            // passed in as well.
            Visible = RegistryHandler.reg.GetRegDWORD(fullname, "visible", (uint)(Visible ? 1 : 0)) == 0 ? false : true;
            this.DockStyle = (BarDockStyle)RegistryHandler.reg.GetRegDWORD(fullname, "dockstyle", (uint)this.DockStyle);
            foreach (LinkPersistInfo linkfo in this.LinksPersistInfo)
                if (linkfo.Item is ILoad)
                    (linkfo.Item as ILoad).LoadPosition(fullname);
        }
        public void SavePosition(string xmlpos)
        {
            string fullname = xmlpos + @"\" + BarName;
            RegistryHandler.reg.SetReg_DWORD(fullname, "visible", (uint)(Visible ? 1 : 0));
            RegistryHandler.reg.SetReg_DWORD(fullname, "dockstyle", (uint)this.DockStyle);
            foreach (LinkPersistInfo linkfo in this.LinksPersistInfo)
                if (linkfo.Item is ILoad)
                    (linkfo.Item as ILoad).SavePosition(fullname);
        }
    }
}
