/*
 * A DataView over the shared blockers table, filtered by type through Mask.
 */
using System;
using System.ComponentModel;
using System.Data;

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Functions.Blockers
{
	public class BlockerView : System.Data.DataView
	{

		[EditorBrowsable(EditorBrowsableState.Always )]
		[DefaultValue(0)]
		[Browsable(true)]
		public uint Mask {
			set {
				// A Spyware mask also admits Sniffer rows, for example "(Type=s) or (Type=n)".
				if (value == (uint)MainDatabase.Types.Spyware) {
					RowFilter = "(Type="+((uint)value).ToString()+") or (Type="+((uint)MainDatabase.Types.Sniffer).ToString()+")";
				}else {
					RowFilter = "Type="+((uint)value).ToString();
				}
			}
		}
		public BlockerView() {
			Table         = MainDatabase.MainData.dataTableBlockers;
			this.AllowNew = true;
		}

	}
}
