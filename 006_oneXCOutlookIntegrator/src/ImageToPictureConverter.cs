using System;
using System.Drawing;
using System.Windows.Forms;

namespace oneXCOutlookIntegrator
{
	//This class provides a static method to convert a Drawing.Image to a stdole.IPictureDisp
	public sealed class ImageToPictureConverter : AxHost
	{
		private ImageToPictureConverter()
			: base(null)
		{
		}

		public static stdole.IPictureDisp Convert(Image image)
		{
			return (stdole.IPictureDisp)AxHost.GetIPictureDispFromPicture(image);
		}
	}
}
