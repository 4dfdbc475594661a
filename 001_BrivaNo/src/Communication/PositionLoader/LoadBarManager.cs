/*
 * Saves the bar manager's whole layout as one raw value named "Bar" directly under xmlpos, with no
 * Name segment added, and restores it from there. In both directions the layout passes through an
 * XMLRegistry.BufferStream.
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

	public class LoadBarManager : BrivaNo.Communication.Localization.LocalizableBarManager, BrivaNo.Communication.PositionLoader.ILoad
	{
		public LoadBarManager()
		{
		}

		#region ILoad Members

		public void LoadPosition(string xmlpos)
		{
			XMLRegistry.BufferStream tmp = new XMLRegistry.BufferStream();
			uint len = 0;
			tmp.buffer = RegistryHandler.reg.GetRegRaw(xmlpos, "Bar",tmp.buffer, ref len);
			// When the read reports zero length, the current layout stays as it is rather than
			// being restored from an empty stream.
			if(len>0) this.RestoreFromStream(tmp);
		}

		public void SavePosition(string xmlpos)
		{
			XMLRegistry.BufferStream tmp = new XMLRegistry.BufferStream();
			this.SaveToStream(tmp);
			RegistryHandler.reg.SetRegRaw(xmlpos, "Bar", tmp.buffer, (uint)tmp.Length);
		}
		#endregion
	}
}
