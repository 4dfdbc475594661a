// Stand-in for DevExpress: PrintableComponentLink.Images, the images "[Image n]" refers to.
using System.Collections;

namespace DevExpress.XtraPrinting
{
	public class ImageCollectionLike : CollectionBase
	{
		public object this[int index]
		{
			get { return List[index]; }
		}

		public void AddRange(object[] images)
		{
			foreach (object i in images)
				List.Add(i);
		}
	}
}
