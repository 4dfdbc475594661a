// Stand-in for DevExpress: PrintingSystem.Links; adding a link makes it use the printing system.
using System.Collections;

namespace DevExpress.XtraPrinting
{
	public class LinkCollection : CollectionBase
	{
		PrintingSystem printingSystem;

		internal LinkCollection(PrintingSystem printingSystem)
		{
			this.printingSystem = printingSystem;
		}

		public object this[int index]
		{
			get { return List[index]; }
		}

		public void AddRange(object[] links)
		{
			foreach (object l in links)
			{
				List.Add(l);
				if (l is PrintableComponentLink)
					((PrintableComponentLink)l).PrintingSystem = printingSystem;
			}
		}
	}
}
