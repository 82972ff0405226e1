// Stand-in for DevExpress (not the maker's code): the push button with an image, written from the
// NorroDor files that use it. See README.md.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraEditors
{
	public enum ImageAlignToText { LeftCenter }

	// The .ImageOptions of a SimpleButton: its Image, or else its SvgImage drawn at SvgImageSize.
	public class SimpleButtonImageOptions
	{
		readonly ButtonBase l_Button;
		Image l_Image;
		SvgImage l_SvgImage;
		Size l_SvgImageSize = new Size(16, 16);

		internal SimpleButtonImageOptions(ButtonBase aButton)
		{
			l_Button = aButton;
		}

		public ImageAlignToText ImageToTextAlignment { get; set; }

		public Image Image
		{
			get { return l_Image; }
			set { l_Image = value; ShowImage(); }
		}

		public SvgImage SvgImage
		{
			get { return l_SvgImage; }
			set { l_SvgImage = value; ShowImage(); }
		}

		public Size SvgImageSize
		{
			get { return l_SvgImageSize; }
			set { l_SvgImageSize = value; ShowImage(); }
		}

		void ShowImage()
		{
			var image = l_Image;
			if (image == null && l_SvgImage != null && l_SvgImage.Document != null)
				image = l_SvgImage.Document.Draw(l_SvgImageSize.Width, l_SvgImageSize.Height);
			l_Button.Image = image;
			l_Button.TextImageRelation = TextImageRelation.ImageBeforeText;
		}
	}

	public class SimpleButton : Button
	{
		public SimpleButton()
		{
			ImageOptions = new SimpleButtonImageOptions(this);
		}

		public SimpleButtonImageOptions ImageOptions { get; }
	}
}
