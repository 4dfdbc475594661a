/*
 * Combo box item source filled once, at construction, with the server's user names sorted by
 * StringSorter.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace BrivaNo.Communication {
	public class UserCombobox : RepositoryItemComboBox {
		private void RefreshData() {
			Items.Clear();
			string[] list = UserAndProcessBuilder.buildUsers();
			StringSorter.Sort( list );
			Items.AddRange( list );
		}

		public UserCombobox() {
			RefreshData();
		}
	}
}
