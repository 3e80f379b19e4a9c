/*
 * Converts between .NET Image or Icon objects and the COM IPictureDisp type. The work is done by
 * AxHost's protected static GetIPictureDispFromPicture and GetPictureFromIPicture, and the private
 * constructor means the class is never instantiated.
 */
namespace OutlookTemplates.Core.Common
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using stdole;

    public sealed class PictureConverter : AxHost
    {
        private PictureConverter()
            : base(String.Empty)
        {
        }

        public static IPictureDisp ImageToPictureDisp(Image image)
        {
            return (IPictureDisp)GetIPictureDispFromPicture(image);
        }

        public static IPictureDisp IconToPictureDisp(Icon icon)
        {
            using (var bitmap = icon.ToBitmap())
            {
                return ImageToPictureDisp(bitmap);
            }
        }

        public static Image PictureDispToImage(IPictureDisp picture)
        {
            return GetPictureFromIPicture(picture);
        }
    }
}
