/*
 * Grid view that translates column captions from a snapshot of their original texts and wraps its
 * scroll and draw overrides in exception handlers. RefreshLocal records the captions on first use,
 * then sets each column's caption to its MainDatabase translation.
 */
using System;
using System.Text;

using DevExpress.XtraGrid.Views.Grid;

using BrivaNo.Communication.DataBase;
namespace BrivaNo.Communication.Localization
{
    public class LocalizableDataGrid : GridView, ILocalizable
    {
        string[] localstring;
        public LocalizableDataGrid()
        {
            localstring = new string[0];
        }
        public void RefreshLocal()
        {
            // With no columns the array stays empty and the snapshot is retried next call; columns
            // added after the snapshot keep their caption, because of the length check below.
            if (localstring.Length == 0)
            {
                localstring = new string[Columns.Count];
                for (int i = 0; i < Columns.Count; i++)
                    localstring[i] = Columns[i].Caption;
            }
            for (int i = 0; i < Columns.Count; i++)
                if (i < localstring.Length)
                    Columns[i].Caption = MainDatabase.GetString(localstring[i]);                
        }
        public string DefaultString
        {
            get
            {
                return "";
            }
        }
        protected override void OnVertScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            try
            {
                base.OnVertScroll(sender, e);
            }
            catch (System.Exception ex)
            {
                // A failing scroll is passed to Logger.DoNothing and not rethrown.
                Logger.DoNothing(ex);
                return;
            }
        }
        protected override void OnHScroll(object sender, EventArgs e)
        {
            try
            {
                base.OnHScroll(sender, e);
            }
            catch (System.Exception ex)
            {
                Logger.DoNothing(ex);
                return;
            }
        }
        protected override void Draw(DevExpress.Utils.Drawing.GraphicsCache e)
        {
            try
            {
                base.Draw(e);
            }
            catch
            {
                // On a draw failure the graphics cache is cleared and the view invalidated, so
                // painting is attempted again.
                e.Cache.Clear();
                Invalidate();
            }
        }
    }
}
