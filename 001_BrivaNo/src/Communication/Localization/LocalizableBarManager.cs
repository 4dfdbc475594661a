/*
 * Extends the bar manager so one RefreshLocal call re-translates every localizable bar item and
 * bar it owns, and so a popup context menu can be shown or withheld per click. SetPopupContextMenu
 * stores the manager and the menu on any control implementing IPopupMenuItem and hooks its
 * MouseDown. On each press the handler asks the control whether the menu is needed at that point
 * and either re-attaches the stored menu or detaches it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableBarManager : BarManager, ILocalizable
    {
        public void RefreshLocal()
        {
            foreach (object barItem in this.Items)
                if (barItem is ILocalizable)
                    (barItem as ILocalizable).RefreshLocal();
            foreach (object bar in this.Bars)
                if (bar is ILocalizable)
                    (bar as ILocalizable).RefreshLocal();
        }
        public string DefaultString
        {
            get
            {
                return "";
            }
        }
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            base.SetPopupContextMenu(control, menu);
            if (control is IPopupMenuItem)
            {
                // The MouseDown handler is added only while popupMenuItemInited reports false, so
                // registering the same control again depends on that method to avoid a second
                // handler.
                if (!(control as IPopupMenuItem).popupMenuItemInited())
                    control.MouseDown += new MouseEventHandler(control_MouseDown);
                (control as IPopupMenuItem).popupMenuItemManager = this;
                (control as IPopupMenuItem).popupMenuItemMenu = menu;
            }
        }
        void control_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is IPopupMenuItem)
            {
                if ((sender as IPopupMenuItem).popupMenuItemMenuNeeded(e.X, e.Y))
                    base.SetPopupContextMenu(sender as Control, (sender as IPopupMenuItem).popupMenuItemMenu);
                else
                    base.SetPopupContextMenu(sender as Control, null);
            }
        }
    }
}
