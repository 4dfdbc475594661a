// Stand-in for DevExpress (DevExpress.XtraEditors.Container): a component owning repository items.
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
	public class ComponentEditorContainer : Component
	{
		RepositoryItemCollection repositoryItems = new RepositoryItemCollection();

		public RepositoryItemCollection RepositoryItems
		{
			get { return repositoryItems; }
		}
	}
}
