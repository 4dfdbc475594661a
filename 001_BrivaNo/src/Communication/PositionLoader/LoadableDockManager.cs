using System;

using DevExpress.XtraBars.Docking;


using XMLRegistry;

namespace BrivaNo.Communication.PositionLoader
{
    /// <summary>
    /// Dock manager that stores the whole dock layout as one raw byte stream under a DockPanels
    /// subkey, then lets each loadable panel save or load its own settings under that same key.
    /// Loading restores the layout before the panels load. A read or restore failure is passed to
    /// Logger.DoNothing, and panel loading still runs.
    /// </summary>
    public class LoadableDockManager : DockManager, ILoad
    {
        public LoadableDockManager()
        {

        }
          
        public LoadDockPanel findDockPanel(string name)
        {
            // Matches by control Name among ILoad panels only and returns null when none matches.
            foreach (DockPanel dp in this.Panels)
                if (dp is ILoad)
                    if (((System.Windows.Forms.Control)dp).Name == name)
                        return (LoadDockPanel)dp;
            return null;
        }
        public void LoadPosition(string xmlpos)
        {
            string fullname = xmlpos + @"\DockPanels";
            try
            {
                BufferStream reader = new BufferStream();
                uint rlen = 0;
                byte[] buf = RegistryHandler.reg.GetRegRaw(fullname, "stream", new byte[0], ref rlen);
                // An empty buffer means nothing was stored, so the current layout is kept.
                if (buf.Length > 0)
                {
                    reader.buffer = buf;
                    this.RestoreFromStream(reader);
                }
            }
            catch (Exception exc) { Logger.DoNothing(exc); }
            foreach (DockPanel dp in this.Panels)
                if (dp is ILoad)
                    (dp as LoadDockPanel).LoadPosition(fullname);
        }
        public void SavePosition(string xmlpos)
        {
            string fullname = xmlpos + @"\DockPanels";
            BufferStream writer = new BufferStream();
            this.SaveToStream(writer);
            RegistryHandler.reg.SetRegRaw(fullname, "stream", writer.buffer, (uint)writer.Length);
            foreach (DockPanel dp in this.Panels)
                if (dp is ILoad)
                    (dp as LoadDockPanel).SavePosition(fullname);
        }
    }
}
