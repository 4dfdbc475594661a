/*
 * Split container that forwards RefreshLocal to the localizable direct children of both panels,
 * Panel1 before Panel2; DefaultString is always empty.
 */
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.Grid;

using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Localization;


using XMLRegistry;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableSplitContainerControl : DevExpress.XtraEditors.SplitContainerControl, ILocalizable
    {
        public LocalizableSplitContainerControl()
        {

        }
        public void RefreshLocal()
        {
            // Only direct children are reached here; deeper controls are refreshed only through a
            // child that is itself a localizable container.
            for (int i = 0; i < Panel1.Controls.Count; i++)
                if (Panel1.Controls[i] is ILocalizable)
                    (Panel1.Controls[i]as ILocalizable).RefreshLocal();
            for (int i = 0; i < Panel2.Controls.Count; i++)
                if (Panel2.Controls[i] is ILocalizable)
                    (Panel2.Controls[i] as ILocalizable).RefreshLocal();
        }
        public string DefaultString
        {
            get
            {
                return "";
            }
        }
    }
}
