/*
 * Vertical grid that translates category row captions by position, hands editor rows and
 * repository items to their own RefreshLocal, and shows the focused row's description and caption
 * in the main window's properties panel. Category keys sit in one flat array in walk order: each
 * top-level category, then its direct child categories. RefreshLocal rebuilds that array only when
 * it holds no real keys, then walks the rows with a running index and appends keys for categories
 * beyond its end. Focus changes also switch the main window's copy and cut buttons.
 */
using System;
using System.Collections.Generic;
using System.Text;

using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;



using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.PositionLoader;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableVgridControl : VGridControl, ILocalizable
    {
        string[] localstring;
        public LocalizableVgridControl()
        {
            this.localstring = new string[0];
            this.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(LocalizableVgridControl_FocusedRowChanged);
        }
        /// <summary>
        /// Returns a new array one longer with the item at the end; callers must assign the result
        /// back to localstring.
        /// </summary>
        private string[] AddOneItem(string item)
        {
            string[] tmp = new string[localstring.Length+1];
            localstring.CopyTo(tmp, 0);
            tmp[localstring.Length] = item;
            return tmp;
        }
        public void RefreshLocal()
        {
            int index = 0;
            // A single empty key is the placeholder written below when no categories were found,
            // so it also triggers a rebuild, e.g. once categories exist at a later refresh.
            if (localstring.Length == 0 || (localstring.Length == 1 && localstring[0] == ""))
            {
                localstring = new string[0];
                for (int i = 0; i < this.Rows.Count; i++)
                    if (Rows[i] is BaseCategoryRow)
                    {
                        localstring = AddOneItem(Rows[i].Properties.Caption);
                        foreach (BaseRow row in Rows[i].ChildRows)
                            if (row is BaseCategoryRow)
                            {
                                localstring = AddOneItem(row.Properties.Caption);
                            }
                    }
            }
            // An empty walk leaves one empty key, so the next refresh still sees an unbuilt list
            // and rebuilds it.
            if (localstring.Length == 0)
            {
                localstring = new string[1];
                localstring[0] = "";
            }
            foreach (BaseRow row in this.Rows)
            {
                if (row is BaseEditorRow)
                {
                    if (row is ILocalizable)
                        (row as ILocalizable).RefreshLocal();
                }
                else if (row is BaseCategoryRow)
                {
                    // Keys are matched by position, so a category past the end gets its current
                    // caption appended as its key, and inserting or reordering categories shifts
                    // which key each one receives.
                    if (index == localstring.Length)
                        localstring = AddOneItem(row.Properties.Caption);
                    // E.g. keys [General, Layout, Colors] for category General with child Layout,
                    // then category Colors: index runs 0, 1, 2 and each caption gets the
                    // translation of its own key.
                    row.Properties.Caption = MainDatabase.GetString(localstring[index++]);
                    foreach (BaseRow row2 in row.ChildRows)
                    {
                        // Only categories one level below a top-level category are translated in
                        // this loop.
                        if (row2 is ILocalizable)
                            (row2 as ILocalizable).RefreshLocal();
                        else if (row2 is BaseCategoryRow)
                        {
                            if (index == localstring.Length)
                                localstring = AddOneItem(row2.Properties.Caption);
                            row2.Properties.Caption = MainDatabase.GetString(localstring[index++]);
                        }
                    }
                }
            }
            // Repository items such as LocalizableRepositoryImageComboBox are refreshed after all
            // rows.
            foreach (DevExpress.XtraEditors.Repository.RepositoryItem item in this.RepositoryItems)
                if (item is ILocalizable)
                    (item as ILocalizable).RefreshLocal();
        }
        public string DefaultString
        {
            get
            {
                return "";
            }
        }
        public void LocalizableVgridControl_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            // Any focused ILocalizable row must be a LocalizableVGridColumn, since it is cast to
            // one; the text box gets the translated description with the raw key as its
            // DefaultString, and the title gets the shown caption with the row's caption key.
            if (e.Row is ILocalizable)
            {
                Main_Begin.main.MY_dP_Properties.textEdit1.Text = (e.Row as LocalizableVGridColumn).Description;
                Main_Begin.main.MY_dP_Properties.textEdit1.DefaultString = (e.Row as LocalizableVGridColumn).description;
                Main_Begin.main.MY_dP_Properties.label_DPProp_Title.Text = e.Row.Properties.Caption;
                Main_Begin.main.MY_dP_Properties.label_DPProp_Title.DefaultString = (e.Row as LocalizableVGridColumn).DefaultString;
            }
            else
            {
                // Focusing a category or a non-localizable row empties the description and title.
                Main_Begin.main.MY_dP_Properties.textEdit1.Text = "";
                Main_Begin.main.MY_dP_Properties.textEdit1.DefaultString = "";
                Main_Begin.main.MY_dP_Properties.label_DPProp_Title.Text = "";
            }
        }
        protected override void OnRowChanged(BaseRow row, VGridRows rows, RowProperties prop, RowChangeTypeEnum changeType)
        {
            try
            {
                base.OnRowChanged(row, rows, prop, changeType);
            }
            catch (System.Exception excep)
            {
                // Exceptions from row change handling are passed to Logger.DoNothing and not
                // rethrown.
                Logger.DoNothing(excep);
                return;
            }
        }
        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                base.OnGotFocus(e);
                Main_Begin.main.barButtonItem_MBME_Copy.Enabled
                    = Main_Begin.main.barButtonItem_MBME_Cut.Enabled
                    = true;
            }
            catch
            { }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                // The buttons are disabled before the base call, and any exception from either
                // step is ignored.
                Main_Begin.main.barButtonItem_MBME_Copy.Enabled
                    = Main_Begin.main.barButtonItem_MBME_Cut.Enabled
                    = false;
                base.OnLostFocus(e);
            }
            catch
            { }
        }
    }
}
