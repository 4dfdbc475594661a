// Stand-in for DevExpress (DevExpress.Utils): an image list component.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
	public class ImageCollection : Component, ISupportInitialize
	{
		Images images = new Images();

		public ImageCollection()
		{
		}

		public ImageCollection(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public Images Images
		{
			get { return images; }
		}
		public Size ImageSize { get; set; }
		public ImageCollectionStreamer ImageStream
		{
			get { return null; }
			set
			{
				if (value != null)
					foreach (Image i in value.Images)
						images.Add(i);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class Images : CollectionBase
	{
		public Image this[int index]
		{
			get { return (Image)List[index]; }
		}

		public int Add(Image image)
		{
			return List.Add(image);
		}
	}

	/// <summary>Serialised image list as the designer resources store it.</summary>
	[Serializable]
	public class ImageCollectionStreamer
	{
		public ArrayList Images = new ArrayList();
	}
}
