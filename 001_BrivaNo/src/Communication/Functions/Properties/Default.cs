/*
 * Applies one shared look to the DevExpress property grid and the load tree list. The focused or
 * selected row is light blue (213, 237, 255) with black text, and it turns light grey (240, 240,
 * 240) while the control has no focus. Both LoadDefaults overloads keep no state of their own, so
 * they can be called again on the same control.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;
using BrivaNo.Communication.PositionLoader;
using System.Drawing;

namespace BrivaNo.Communication.Functions.Properties {
    public class Default {
        /// <summary>
        /// Sets the border, tree buttons, layout and colors of the given vertical grid;
        /// SingleRecordView lays out one record's fields as rows.
        /// </summary>
        public static void LoadDefaults(VGridControl c) {
            //properties of the grid view itself
            c.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            c.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.ExplorerBar;
            c.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            c.OptionsView.AutoScaleBands = true;

            //Selection Row Colors
            c.Appearance.FocusedRow.BackColor = Color.FromArgb(213, 237, 255);
            c.Appearance.FocusedRow.ForeColor = Color.Black;

            c.Appearance.HideSelectionRow.BackColor = Color.FromArgb(240, 240, 240);
            c.Appearance.HideSelectionRow.ForeColor = Color.Black;

            //Disabled row color
            c.Appearance.DisabledRow.ForeColor = 
                c.Appearance.DisabledRecordValue.ForeColor =
                Color.FromArgb(172, 168, 153);
        }

        /// <summary>
        /// Only columns already in l.Columns are made read-only, so call this after the columns
        /// exist; columns added later stay editable.
        /// </summary>
        public static void LoadDefaults(LoadTreeList l) {
            //No edits
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in l.Columns) {
                col.OptionsColumn.AllowEdit = false;
                col.OptionsColumn.ReadOnly = true;
            }
            l.OptionsView.ShowIndicator = false;
            l.OptionsView.ShowVertLines = false;
            l.OptionsView.ShowHorzLines = false;
            l.OptionsSelection.InvertSelection = false;
            // With focused-cell highlighting off and focused-row highlighting on, the whole row
            // takes the focus color instead of a single cell.
            l.OptionsSelection.EnableAppearanceFocusedCell = false;
            l.OptionsSelection.EnableAppearanceFocusedRow = true;

            l.Appearance.SelectedRow.BackColor = Color.FromArgb(213, 237, 255);
            l.Appearance.SelectedRow.ForeColor = Color.Black;
            l.Appearance.FocusedRow.BackColor = l.Appearance.FocusedCell.BackColor = Color.FromArgb(213, 237, 255);
            l.Appearance.FocusedRow.ForeColor = l.Appearance.FocusedCell.ForeColor = Color.Black;
            l.Appearance.HideSelectionRow.BackColor = Color.FromArgb(240, 240, 240);
            l.Appearance.HideSelectionRow.ForeColor = Color.Black;
        }
    }
}
