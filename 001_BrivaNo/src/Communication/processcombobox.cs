/*
 * Combo box item source filled once, at construction, with the server's process names sorted by
 * StringSorter.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace BrivaNo.Communication {
	public class ProcessCombobox : RepositoryItemComboBox {
		public ProcessCombobox() {
			RefreshData();
		}

		private void RefreshData() {
			Items.Clear();
			string[] list = UserAndProcessBuilder.buildProcesses();
			StringSorter.Sort( list );
			Items.AddRange( list );
		}
	}
}
