using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.DataBase;
using DevExpress.XtraTreeList.Columns;

namespace BrivaNo.Communication.PositionLoader
{
	/// <summary>
	/// LoadTreeList is localizable and saves the columns
    /// This is the one that you will be dealing with if you have any TreeLists
	/// </summary>
	public class LoadTreeList : LocalizableTreeList, ILoad
	{
		public LoadTreeList() : base()
		{

		}
        /// <summary>
        /// this is used to load the columns, location, size and visibile index
        /// </summary>
        /// <param name="xmlpos"></param>
        public void LoadPosition(string xmlpos)
        {
            
            // Each list stores its layout under its own name, so two lists with the same Name
            // under one key overwrite each other.
            string regloc = xmlpos + "\\" + this.Name;

            //Set the location and size
            Point loc = new Point((int)RegistryHandler.reg.GetRegDWORD(regloc, "location_x", (uint)this.Location.X), (int)RegistryHandler.reg.GetRegDWORD(regloc, "location_y", (uint)this.Location.Y));
            this.Location = loc;
            Size s = new Size((int)RegistryHandler.reg.GetRegDWORD(regloc, "size_width", (uint)this.Size.Width), (int)RegistryHandler.reg.GetRegDWORD(regloc, "size_height", (uint)this.Size.Height));
            this.Size = s;

            //Set the visible column index and width
            foreach (TreeListColumn col in this.Columns)
            {
                // The column key is appended for one column and reset at the end of the loop, so
                // each column gets a sibling key and not a nested chain.
                regloc = regloc + "\\" + col.Name;
                

                // Stored values default to the current ones, so a missing key leaves the layout
                // unchanged. A hidden column's VisibleIndex of -1 is written as a uint and cast
                // back to -1 on load.
                col.VisibleIndex = (int)RegistryHandler.reg.GetRegDWORD(regloc, "visibleindex", (uint)col.VisibleIndex);
                col.Width = (int)RegistryHandler.reg.GetRegDWORD(regloc, "width", (uint)col.Width);
                regloc = xmlpos + "\\" + this.Name;
            }
        }

        /// <summary>
        /// this is used to save the columns, location, size and visible index
        /// </summary>
        /// <param name="xmlpos"></param>
        public void SavePosition(string xmlpos)
        {
            string regloc = xmlpos + "\\" + this.Name;
            //Save the size and location
            RegistryHandler.reg.SetReg_DWORD(regloc, "location_x", (uint)this.Location.X);
            // Negative coordinates are stored as their unsigned bit pattern and restored by the
            // int cast in LoadPosition.
            RegistryHandler.reg.SetReg_DWORD(regloc, "location_y", (uint)this.Location.Y);
            RegistryHandler.reg.SetReg_DWORD(regloc, "size_width", (uint)this.Size.Width);
            RegistryHandler.reg.SetReg_DWORD(regloc, "size_height", (uint)this.Size.Height);

            //save visibile index and width
            foreach (TreeListColumn col in this.Columns)
            {
                regloc = regloc + "\\" + col.Name;
                RegistryHandler.reg.SetReg_DWORD(regloc, "visibleindex", (uint)col.VisibleIndex);
                RegistryHandler.reg.SetReg_DWORD(regloc, "width", (uint)col.Width);
                regloc = xmlpos + "\\" + this.Name;
            }
        }
    }
}
