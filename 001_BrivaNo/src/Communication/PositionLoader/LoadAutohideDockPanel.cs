/*
 * Localizable auto-hide dock panel that also implements ILoad, so position loading and saving
 * passes over it without reading or writing settings.
 */
using DevExpress.XtraBars.Docking;

namespace BrivaNo.Communication.PositionLoader
{
    public class LoadAutohideDockPanel : Localization.LocalizableAutohideDockPanel, ILoad
    {
        public LoadAutohideDockPanel()
        {

        }
        public void LoadPosition(string xmlpos)
        {

        }
        public void SavePosition(string xmlpos)
        {

        }
    }
}
