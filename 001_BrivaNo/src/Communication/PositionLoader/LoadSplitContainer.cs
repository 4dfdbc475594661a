/*
 * Persists the splitter position as a DWORD "Position" under xmlpos plus the container's Name,
 * then forwards load or save to the ILoad controls in each panel. Children of Panel1 and Panel2
 * get separate sub-keys, so controls with the same Name in different panels do not overwrite each
 * other.
 */
namespace BrivaNo.Communication.PositionLoader
{
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Layout;
	using DevExpress.Data.Filtering;
	using DevExpress.XtraBars;
	using DevExpress.XtraPrinting;

	public class LoadSplitContainer : BrivaNo.Communication.Localization.LocalizableSplitContainerControl, BrivaNo.Communication.PositionLoader.ILoad
	{
		public void LoadPosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			// The stored DWORD is cast back to int, and the position is applied before the panels'
			// children load.
			this.SplitterPosition = (int)RegistryHandler.reg.GetRegDWORD(path,"Position", (uint)this.SplitterPosition);
			// With path "Main\split1", Panel1 children use "Main\split1\Panel1" and Panel2
			// children use "Main\split1\Panel2".
			string tmpath = path+"\\Panel1";
			foreach(Control tmp in this.Panel1.Controls)
			{
				if(tmp is BrivaNo.Communication.PositionLoader.ILoad)
					(tmp as BrivaNo.Communication.PositionLoader.ILoad).LoadPosition(tmpath);
			}
			tmpath = path+"\\Panel2";
			foreach(Control tmp in this.Panel2.Controls)
			{
				if(tmp is BrivaNo.Communication.PositionLoader.ILoad)
					(tmp as BrivaNo.Communication.PositionLoader.ILoad).LoadPosition(tmpath);
			}
		}

		public void SavePosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			RegistryHandler.reg.SetReg_DWORD(path,"Position", (uint)this.SplitterPosition);
			string tmpath = path+"\\Panel1";
			foreach(Control tmp in this.Panel1.Controls)
			{
				if(tmp is BrivaNo.Communication.PositionLoader.ILoad)
					(tmp as BrivaNo.Communication.PositionLoader.ILoad).SavePosition(tmpath);
			}
			tmpath = path+"\\Panel2";
			foreach(Control tmp in this.Panel2.Controls)
			{
				if(tmp is BrivaNo.Communication.PositionLoader.ILoad)
					(tmp as BrivaNo.Communication.PositionLoader.ILoad).SavePosition(tmpath);
			}
		}

		public LoadSplitContainer()
		{
		}
	}
}
