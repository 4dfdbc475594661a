/*
 * Vertical grid editor row whose caption is translated from a captured key and whose description
 * key is exposed translated through Description; RefreshLocal also refreshes localizable child
 * rows.
 */
using System;
using System.Text;

using DevExpress.XtraVerticalGrid.Rows;

using System.Windows.Forms;

using BrivaNo.Communication.DataBase;
namespace BrivaNo.Communication.Localization
{
    public class LocalizableVGridColumn : BaseEditorRow, ILocalizable
    {
        /// <summary>
        /// Holds the untranslated description key, which the focused-row handler in
        /// LocalizableVgridControl reads directly.
        /// </summary>
        public string description;
        string localstring;

        public string Description
        {
            get
            {
                try
                {
                    return MainDatabase.GetString(description);
                }
                catch (System.Exception exc)
                {
                    // A failed lookup is passed to Logger.DoNothing and yields an empty
                    // description instead of an exception.
                    Logger.DoNothing(exc); 
                    return ""; 
                }
            }
            set
            {
                this.description = value;
            }
        }

        public LocalizableVGridColumn()
        {
            this.localstring = "";
        }
        public void RefreshLocal()
        {
            this.Properties.Caption = MainDatabase.GetString(this.DefaultString);
            foreach (BaseRow row in this.ChildRows)
                if (row is ILocalizable)
                    (row as ILocalizable).RefreshLocal();
        }
        public string DefaultString
        {
            get
            {
                // Captured before RefreshLocal writes the translation, so the untranslated caption
                // stays the key.
                if (localstring == "")
                    localstring = Properties.Caption;
                return localstring;
            }
            set
            {
                localstring = value;
            }
        }
    }
}
