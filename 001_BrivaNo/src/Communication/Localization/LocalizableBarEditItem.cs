/*
 * Bar edit item that translates its caption, hint and editor null text, and optionally its edit
 * value, and sizes itself to its editor's content. Each translatable text sits in a lazily filled
 * field that captures the untranslated value on first read. RefreshLocal therefore always looks up
 * the original key, never the previous translation. The width comes from GetSize and is applied
 * after each refresh and to links as the Links collection changes.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Localization
{
    public class LocalizableBarEditItem : BarEditItem, ILocalizable
    {
        /// <summary>
        /// Cached lookup keys. An empty value means not yet captured, so an original value that is
        /// itself empty is read again on every access.
        /// </summary>
        private string localstring, tooltiplocal, nullString, editValue;
        private bool saveEditValue;
        public bool SaveEditValue
        {
            get { return saveEditValue; }
            set { saveEditValue = value; }
        }

        #region Construction
        public LocalizableBarEditItem()
            : base()
        {
            localstring = "";
            tooltiplocal = "";
            nullString = "";
            editValue = "";
            this.Links.CollectionChanged += new CollectionChangeEventHandler(Links_CollectionChanged);
        }
        #endregion

        public virtual void RefreshLocal()
        {
            int Size = 0;
            if (!this.Caption.StartsWith("barEditItem"))
                this.Caption = MainDatabase.GetString(DefaultString);
            Hint = MainDatabase.GetString(ToolTipString);
            if (Edit is ILocalizable)
                ((ILocalizable)Edit).RefreshLocal();
            else if (Edit is RepositoryItemLookUpEdit)
                ((RepositoryItemLookUpEdit)Edit).NullText = MainDatabase.GetString(NullString);
            // The edit value is translated only when SaveEditValue is set. _EditValue casts
            // EditValue to string, so any other value type throws here, outside the try block.
            if (SaveEditValue)
                EditValue = MainDatabase.GetString((string)_EditValue);

            try
            {
                Size = GetSize();
                // 25 is the base from GetSize, so a size above 25 means the editor reported a
                // content width. Otherwise the existing width is kept.
                if (Size > 25)
                    Main_Begin.SetBarItemWidth(this, Size);
            }
            catch (Exception ex)
            {
                // A failure while measuring or setting the width does not stop the refresh; the
                // exception goes to Logger.DoNothing.
                Logger.DoNothing(ex);
            }
        }
        private string ToolTipString
        {
            get
            {
                if (tooltiplocal == "")
                    tooltiplocal = this.Hint;
                return tooltiplocal;
            }
        }
        private string NullString
        {
            get
            {
                if (this.Edit is RepositoryItemLookUpEdit && nullString == "")
                    nullString = ((RepositoryItemLookUpEdit)this.Edit).NullText;
                return nullString;
            }
        }
        private string _EditValue
        {
            get
            {
                if (editValue == "")
                    editValue = (string)this.EditValue;
                return editValue;
            }
        }
        /// <summary>
        /// Unlike the check item, the key can be set directly; setting "" makes the next read
        /// capture the current Caption.
        /// </summary>
        public string DefaultString
        {
            get
            {
                if (localstring == "")
                    localstring = Caption;
                return localstring;
            }
            set { localstring = value; }
        }

        /// <summary>
        /// Adds the editor's content width to a base of 25. For example, an IMeasureable editor
        /// reporting 80 gives 105. A lookup editor adds what Main_Begin.MeasureData returns for its
        /// data source, display member and font. Any other editor gives 25.
        /// </summary>
        public int GetSize()
        {
            int Size = 25;
            if (Edit is IMeasureable)
                return Size + ((IMeasureable)Edit).GetWidth();
            else if (Edit is RepositoryItemLookUpEdit)
                return Size + Main_Begin.MeasureData((((RepositoryItemLookUpEdit)Edit).DataSource), (((RepositoryItemLookUpEdit)Edit).DisplayMember), ((RepositoryItemLookUpEdit)Edit).Appearance.Font);
            return Size;
        }

        public void SetSize()
        {
            int Size = GetSize();
            if (Size > 25)
                Main_Begin.SetBarItemWidth(this, Size);
        }

        private void Links_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            try
            {
                // Each link in the change event, whether added or removed, has its width marked as
                // user-defined and set to GetSize.
                if (e.Element is BarItemLink)
                {
                    ((BarItemLink)e.Element).UserDefine |= BarLinkUserDefines.Width;
                    ((BarItemLink)e.Element).UserWidth = this.GetSize();
                }
            }
            catch (Exception ex)
            {
                Logger.DoNothing(ex);
            }
        }

    }
}
