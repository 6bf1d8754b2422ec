/*
 * Makes a thumbnail by creating a new bitmap of the requested size from the source and drawing the
 * source over it again with high-quality bilinear interpolation. The caller owns the returned
 * bitmap and must dispose it.
 */
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

namespace CalviLor.Util.Drawing
{
    public class ImageUtils
    {
        public static Image GetThumbnail(Image image, Size size)
        {
            using (EncoderParameters encoderParameters = new EncoderParameters(1))
            {
                EncoderParameter qualityParameter = encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);

                try
                {
                    // scale the image to the required size
                    Bitmap thumbnail = new Bitmap(image, size.Width, size.Height);

                    // Width and height are used as given, so the aspect ratio is not kept: a
                    // 400x300 image at 100x100 is stretched. Only the Graphics is disposed on
                    // return.
                    using (var graphics = Graphics.FromImage(thumbnail))
                    {
                        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                        graphics.DrawImage(image, 0, 0, size.Width, size.Height);

                        return thumbnail;
                    }
                }
                finally
                {
                    if (qualityParameter != null)
                        qualityParameter.Dispose();
                }
            }

        }
    }
}
