/*
 * HTTP handler that creates an eight-character captcha text, stores it in the session under
 * "captcha_answer", and writes it as a JPEG image sized and colored from request parameters.
 * CaptchaValidator compares against that session value, so each render replaces the answer any
 * earlier image held.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Web.SessionState;
using CalviLor.Util.Password;

namespace CalviLor.Service.Captcha
{
    public class CaptchaRenderer : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // Get request parameters (height, width, colors and fontSize)
            int height = int.Parse(context.Request.Params["height"]);
            // A missing or non-numeric height, width or fontSize makes int.Parse throw, so the
            // request fails before the session is changed.
            int width = int.Parse(context.Request.Params["width"]);
            int fontSize = int.Parse(context.Request.Params["fontSize"]);

            var captcha = GenerateRandomCaptcha(8);

            // Save answer in session
            HttpContext.Current.Session["captcha_answer"] = captcha;

            // Draw captcha on image
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap))
                using (var font = new Font("Arial",
                                        fontSize,
                                        FontStyle.Bold,
                                        GraphicsUnit.Pixel))
                using (var background = CreateSolidBrush(context.Request.Params["background"]))
                using (var foreground = CreateSolidBrush(context.Request.Params["foreground"]))
                {
                    var rectanglePosition = new Rectangle(0, 0, width, height);

                    g.FillRectangle(background, rectanglePosition);
                    g.DrawRectangle(Pens.PeachPuff, rectanglePosition);

                    // The text starts at the top-left corner and is not scaled, so width, height
                    // and fontSize together decide whether all eight characters fit.
                    g.DrawString(captcha,
                                    font,
                                    foreground,
                                    0,
                                    0);

                    context.Response.ContentType = "Image/jpeg";
                    bitmap.Save(context.Response.OutputStream, ImageFormat.Jpeg);
                }
            }
        }

        private SolidBrush CreateSolidBrush(string color)
        {
            // Color.FromName expects a known color name such as "White". An unknown name gives a
            // color with zero alpha rather than an exception.
            return new SolidBrush(Color.FromName(color));
        }

        private string GenerateRandomCaptcha(int length)
        {
            var passwordGenerator = new HumanReadablePasswordGenerator();
            passwordGenerator.GeneratePasswords(1, length);

            return passwordGenerator.Items[0];
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
