// Stand-in for DevExpress (not the maker's code): the image collection behind the bar icons,
// written from the NorroDor files that use it. See README.md.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
	// What a form's .resx holds for an ImageCollection: the images themselves.
	public class ImageCollectionStreamer
	{
		internal List<Image> Images = new List<Image>();
	}

	public class ImageCollection : Component, ISupportInitialize
	{
		ImageCollectionStreamer l_ImageStream;

		public ImageCollection(IContainer aContainer)
		{
			aContainer.Add(this);
		}

		// The images by index (BarItem.ImageIndex points into it).
		public List<Image> Images { get; } = new List<Image>();

		public ImageCollectionStreamer ImageStream
		{
			get { return l_ImageStream; }
			set
			{
				l_ImageStream = value;
				Images.Clear();
				if (value != null) Images.AddRange(value.Images);
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
