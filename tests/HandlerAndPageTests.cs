using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace CalviLor.Tests
{
    /// <summary>
    /// The HTTP handlers and the pages against the hosted application. The application reads
    /// dbo.Setting once, when these tests (the only ones to read settings) first need it: the
    /// settings below are there by then. The configuration pages' saves change other settings than
    /// the handler tests check.
    /// </summary>
    [Collection("Web")]
    public class HandlerAndPageTests
    {
        /// <summary>
        /// Plain desktop browser string, used by default; the application serves it the "default"
        /// theme.
        /// </summary>
        private const string Desktop = "Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0";
        /// <summary>
        /// Served the "default_iphone" theme, as the manifest and logo tests show.
        /// </summary>
        private const string IPhone = "Mozilla/5.0 (iPhone; CPU iPhone OS 17_0 like Mac OS X) Safari/604.1";
        /// <summary>
        /// Old browser string that the main client pages redirect to Unsupported.html.
        /// </summary>
        private const string OldExplorer = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
        private static readonly string WebRoot = Path.Combine(WebApplication.Root, "CalviLor", "src", "Service");

        /// <summary>
        /// Inserts the settings before any test in this class runs. The font size and amount colour
        /// appear in the CSS, turn 2 in the configuration script and page, the iPhone column count
        /// 5 in both, and 'False' as showOrderTotal false.
        /// </summary>
        static HandlerAndPageTests()
        {
            WebApplication.Execute("INSERT INTO dbo.Setting (descrizione, Valore) VALUES "
                + "('WEBCLIENTS_CLIENT_GRIGLIA_TAVOLI_DIMENSIONE_CARATTERE_NOME_TAVOLO', '21px'), ('WEBCLIENTS_CLIENT_COLORE_CARATTERE_IMPORTO', '#AA0000'), "
                + "('WEBCLIENTS_CLIENT_TURNO_PREDEFINITO', '2'), ('WEBCLIENTS_CLIENT_GRIGLIA_TAVOLI_NUMERO_COLONNE_default_iphone', '5'), ('WEBCLIENTS_CLIENT_VISUALIZZA_TOTALE', 'False')");
        }

        private class Reply
        {
            public HttpStatusCode Status;
            public string Location, Type, Text, CacheControl;
            public byte[] Bytes;
        }

        /// <summary>
        /// Turns off auto-redirect so a 302 and its Location can be asserted. A WebException that
        /// carries a response is caught, so error statuses such as 401 and 500 come back as replies
        /// instead of throwing.
        /// </summary>
        private static Reply Send(string pathAndQuery, string agent = Desktop, CookieContainer cookies = null, byte[] body = null, string contentType = null)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + WebApplication.Port + pathAndQuery);
            request.AllowAutoRedirect = false;
            request.UserAgent = agent;
            request.CookieContainer = cookies;
            request.Timeout = 60000;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                using (var stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException exception) when (exception.Response != null)
            {
                response = (HttpWebResponse)exception.Response;
            }
            using (response)
            using (var buffer = new MemoryStream())
            {
                // The body is kept both raw, for images and byte comparisons, and decoded as
                // UTF-8, for text assertions.
                response.GetResponseStream().CopyTo(buffer);
                return new Reply
                {
                    Status = response.StatusCode, Location = response.Headers["Location"], Type = response.ContentType,
                    CacheControl = response.Headers["Cache-Control"], Bytes = buffer.ToArray(), Text = Encoding.UTF8.GetString(buffer.ToArray())
                };
            }
        }

        /// <summary>
        /// Finds the first input or img tag with the given id. With no match it gives "", on which
        /// Attribute returns null.
        /// </summary>
        private static string Tag(Reply page, string id)
        {
            return Regex.Match(page.Text, "<(input|img)[^>]*\\sid=\"" + id + "\"[^>]*>").Value;
        }

        private static string Attribute(string tag, string name)
        {
            // The pattern requires white space before the name, so a name that ends another
            // attribute's name is not matched. The value is HTML-decoded, so an encoded "€" reads
            // back as "€".
            Match match = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
        }

        private static string Value(Reply page, string id)
        {
            return Attribute(Tag(page, id), "value");
        }

        /// <summary>The path of an image that the page shows.</summary>
        private static string Source(Reply page, string path, string id)
        {
            // Resolves the src against the page path. For example,
            // "../../Logo.axd?tema=default_iphone" on a page under /Client/Configuration/ becomes
            // /Logo.axd?tema=default_iphone.
            return new Uri(new Uri("http://host" + path), Attribute(Tag(page, id), "src")).PathAndQuery;
        }

        private static bool Checked(Reply page, string id)
        {
            // True only when the tag carries a checked attribute; an empty tag is false.
            return Regex.IsMatch(Tag(page, id), "\\schecked");
        }

        /// <summary>
        /// Posts the page's form as a browser does (multipart): its inputs as rendered, then the
        /// changes (null unticks a box), the button pressed and a file.
        /// </summary>
        private static Reply Submit(string path, Reply page, CookieContainer cookies, string button,
            IDictionary<string, string> changes = null, string fileInput = null, byte[] file = null)
        {
            // Only input elements are collected. A checkbox is sent as "on" and only when rendered
            // checked; submit and file inputs are left out; every other input sends its rendered
            // value, or "" if it has none.
            var form = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(page.Text, "<input[^>]*>"))
            {
                string name = Attribute(input.Value, "name"), type = Attribute(input.Value, "type");
                if (type == "checkbox" ? Regex.IsMatch(input.Value, "\\schecked") : type != "submit" && type != "file")
                    form[name] = type == "checkbox" ? "on" : Attribute(input.Value, "value") ?? "";
            }
            // Each change first removes the field, so a null value leaves a box unticked, because
            // an unchecked checkbox is absent from a browser post.
            foreach (var change in changes ?? new Dictionary<string, string>())
            {
                form.Remove(change.Key);
                if (change.Value != null)
                    form[change.Key] = change.Value;
            }
            // The button is looked up by id and posted under that same name with its rendered
            // value, as a browser sends only the pressed button.
            form[button] = Attribute(Tag(page, button), "value");
            // A GUID-based boundary cannot occur in the field values posted here.
            string boundary = "----" + Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            Action<string> write = text => body.Write(Encoding.UTF8.GetBytes(text), 0, Encoding.UTF8.GetByteCount(text));
            foreach (var field in form)
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n");
            if (file != null)
            {
                // The file is sent as logo.png with an image/png type, under the given input name.
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileInput + "\"; filename=\"logo.png\"\r\nContent-Type: image/png\r\n\r\n");
                body.Write(file, 0, file.Length);
                write("\r\n");
            }
            // A trailing "--" after the boundary closes the multipart body.
            write("--" + boundary + "--\r\n");
            return Send(path, Desktop, cookies, body.ToArray(), "multipart/form-data; boundary=" + boundary);
        }

        private static Reply LogIn(CookieContainer cookies, string password)
        {
            const string login = "/Client/Configuration/Login.aspx";
            // Fetches the login page with the jar first, then posts its form as user "admin" with
            // the given password.
            return Submit(login, Send(login, Desktop, cookies), cookies, "btnLogin",
                new Dictionary<string, string> { { "txtUserName", "admin" }, { "txtPassword", password } });
        }

        private static CookieContainer SignIn()
        {
            var cookies = new CookieContainer();
            // A successful login redirects to the configuration page, and the jar then holds the
            // signed-in session.
            Assert.Equal("/Client/Configuration/EasyPosConfiguration.aspx", LogIn(cookies, "admin").Location);
            return cookies;
        }

        /// <summary>
        /// Writes a 2x1 PNG whose first pixel has the given colour, so each test's upload has its
        /// own bytes and can be told apart when served back.
        /// </summary>
        private static byte[] Png(Color color)
        {
            using (var image = new Bitmap(2, 1))
            using (var png = new MemoryStream())
            {
                image.SetPixel(0, 0, color);
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }

        private static Bitmap Image(Reply reply)
        {
            // The status is asserted before decoding, so an error page fails here rather than
            // inside the Bitmap constructor.
            Assert.Equal(HttpStatusCode.OK, reply.Status);
            return new Bitmap(new MemoryStream(reply.Bytes));
        }

        [Fact]
        public void CssComesFromTheBrowsersThemeWithTheSettingsFilledIn()
        {
            // The same URL is fetched with the desktop and iPhone agents to get each theme's
            // stylesheet.
            Reply desktop = Send("/Css.axd?resourceType=css"), iPhone = Send("/Css.axd?resourceType=css", IPhone);

            Assert.Equal("text/css", desktop.Type);
            // The font size and colour come from the settings inserted by the static constructor.
            Assert.Contains("body{margin:0;font-family:sans-serif}.table-name{color:#FFFFFF;font-size:21px}.order-amount{color:#AA0000}", desktop.Text);
            Assert.Contains("-webkit-text-size-adjust:none}.table-name{color:#FFFFFF;font-size:21px}.order-amount{color:#AA0000}", iPhone.Text);
            // No template marker may be left unfilled in either stylesheet.
            Assert.DoesNotContain("<%", desktop.Text + iPhone.Text);
            // The text-size rule exists only in the iPhone theme, so its absence shows the desktop
            // reply uses the desktop theme.
            Assert.DoesNotContain("-webkit-text-size-adjust", desktop.Text);
        }

        [Fact]
        public void JavaScriptBundleJoinsTheNamedScriptsCompressed()
        {
            // The braces list two scripts to join; app.js alone is fetched for comparison.
            Reply both = Send("/JavaScript.axd?resourceType=javascript&source={app.js,oauth.js}"), app = Send("/JavaScript.axd?resourceType=javascript&source=app.js");

            Assert.Equal("text/javascript", both.Type);
            Assert.StartsWith("var MyOrder={configuration:window.MyOrderConfiguration", both.Text);
            // The OAuth script's placeholder stays literal in the bundle, unlike the
            // /OAuthScript.axd reply tested below, which carries a number.
            Assert.Contains("var OAuthServerTimestamp={currentUnixTimestamp};", both.Text);
            Assert.DoesNotContain("OAuthServerTimestamp", app.Text);
            // A source that climbs out of the script folder yields a 500 and not the file.
            Assert.Equal(HttpStatusCode.InternalServerError, Send("/JavaScript.axd?resourceType=javascript&source=../Web.config").Status);
        }

        [Fact]
        public void ConfigurationScriptOverlaysTheSavedSettingsOnTheDefaults()
        {
            Reply desktop = Send("/Configuration.axd"), iPhone = Send("/Configuration.axd", IPhone);

            Assert.Equal("text/javascript", desktop.Type);
            Assert.StartsWith("var MyOrderConfiguration = {", desktop.Text);
            // Turn 2 and showOrderTotal false come from the inserted settings; the timeout and the
            // dish-notes flag are defaults. Desktop keeps the default of 6 columns.
            foreach (string value in new[] { "\"ajax_requestTimeout\": 30000", "\"defaultTurn\": 2", "\"showOrderTotal\": false", "\"showDishNotesInDishMenu\": true",
                "};var MyOrderThemeConfiguration = {", "\"device_type\": \"desktop\"", "\"roomPage_tablesGridColumns\": 6" })
                Assert.Contains(value, desktop.Text);
            Assert.Contains("\"device_type\": \"iphone\"", iPhone.Text);
            // The iPhone reply carries the 5 columns set for its theme.
            Assert.Contains("\"roomPage_tablesGridColumns\": 5", iPhone.Text);
        }

        [Fact]
        public void TranslationOfALanguageOrNothing()
        {
            Reply english = Send("/I18n.axd?language=en");

            Assert.Equal("application/json", english.Type);
            // A known language returns its translation file byte for byte as text.
            Assert.Equal(File.ReadAllText(Path.Combine(WebRoot, "i18n", "en", "translation.json")), english.Text);
            Assert.Equal("", Send("/I18n.axd?language=xx").Text);
            // An unknown language and a path-like language both give an empty body.
            Assert.Equal("", Send("/I18n.axd?language=../configurations").Text);
        }

        [Fact]
        public void CacheManifestOfTheBrowsersTheme()
        {
            Reply desktop = Send("/CacheManifest.axd"), iPhone = Send("/CacheManifest.axd", IPhone);

            Assert.Equal("text/cache-manifest", desktop.Type);
            // The comment line after the header names the theme chosen from the user agent.
            Assert.StartsWith("CACHE MANIFEST\n# default\n", desktop.Text);
            Assert.StartsWith("CACHE MANIFEST\n# default_iphone\n", iPhone.Text);
        }

        [Fact]
        public void ThumbnailFromTheFileOrTheDefault()
        {
            // useCache=1 makes the reply cacheable for an hour, as the header check below shows.
            Reply dish = Send("/Thumbnail.axd?id=1&type=dish&width=40&height=30&useCache=1");
            // The unknown id and the id that climbs folders both get the default image at the
            // asked size.
            using (Bitmap file = Image(dish), missing = Image(Send("/Thumbnail.axd?id=99&type=category&width=20&height=20")),
                outside = Image(Send("/Thumbnail.axd?id=../../../Web&type=variation&width=20&height=20")))
            {
                Assert.Equal("image/jpg", dish.Type);
                Assert.Equal("public, max-age=3600", dish.CacheControl);
                Assert.Equal(new Size(40, 30), file.Size);
                // The resized file's centre pixel must have a red value inside this band, unlike
                // the near-white default image.
                Assert.InRange(file.GetPixel(20, 15).R, 170, 215);
                Assert.Equal(new Size(20, 20), missing.Size);
                Assert.InRange(missing.GetPixel(10, 10).R, 245, 255);
                Assert.InRange(outside.GetPixel(10, 10).R, 245, 255);
            }
            // A request that skips the cache leaves the cached image to the requests after it.
            Send("/Thumbnail.axd?id=1&type=dish&width=40&height=30&useCache=0");
            // After the request with useCache=0, the cached request must still succeed at the
            // asked size.
            using (Bitmap cached = Image(Send("/Thumbnail.axd?id=1&type=dish&width=40&height=30&useCache=1")))
                Assert.Equal(new Size(40, 30), cached.Size);
        }

        [Fact]
        public void LogoFromTheDatabaseOrTheThemesFile()
        {
            // With no logo stored, the iPhone agent gets its theme's logo file as image/png.
            Reply fallback = Send("/Logo.axd", IPhone);
            Assert.Equal("image/png", fallback.Type);
            Assert.Equal(File.ReadAllBytes(Path.Combine(WebRoot, "themes", "default_iphone", "images", "logo_v2.png")), fallback.Bytes);

            byte[] logo = Png(Color.Red);
            // A stored logo is keyed by theme and has its own content type; the odd type proves
            // the reply came from the row.
            WebApplication.Execute("INSERT INTO dbo.tabImmagini (chiave, immagine, tipoContenuto) VALUES (@p0, @p1, @p2)", "EasyPosWebClient_LOGO_default_iphone", logo, "image/x-test");
            // The theme can come from the user agent or from the tema query; both reach the stored
            // row.
            foreach (Reply stored in new[] { Send("/Logo.axd", IPhone), Send("/Logo.axd?tema=default_iphone") })
            {
                Assert.Equal("image/x-test", stored.Type);
                Assert.Equal(logo, stored.Bytes);
            }
        }

        [Fact]
        public void CaptchaImageIsAJpegOfTheAskedSize()
        {
            // A cookie jar is passed so the session that holds the code can be kept, though only
            // the image is checked here.
            Reply captcha = Send("/Captcha.axd?width=120&height=30&fontSize=20&background=White&foreground=Black", Desktop, new CookieContainer());

            Assert.Equal("image/jpeg", captcha.Type, StringComparer.OrdinalIgnoreCase);
            using (Bitmap image = Image(captcha))
                Assert.Equal(new Size(120, 30), image.Size);
        }

        /// <summary>Draws the text as CaptchaRenderer does and gives its pixels' brightness.</summary>
        private static int[] Drawn(string text, Bitmap image = null)
        {
            // With an image given, its pixels are read as they are; otherwise the text is drawn on
            // a white 240x36 canvas in a bold 28-pixel Arial. The using block also disposes a
            // given image.
            using (Bitmap bitmap = image ?? new Bitmap(240, 36))
            {
                if (image == null)
                    using (var graphics = Graphics.FromImage(bitmap))
                    using (var font = new Font("Arial", 28, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        graphics.FillRectangle(Brushes.White, 0, 0, 240, 36);
                        graphics.DrawRectangle(Pens.PeachPuff, 0, 0, 240, 36);
                        graphics.DrawString(text, font, Brushes.Black, 0, 0);
                    }
                // Returns each pixel's green value in row order, 240 x 36 = 8640 values, as a
                // measure of brightness.
                return Enumerable.Range(0, 240 * 36).Select(i => (int)bitmap.GetPixel(i % 240, i / 240).G).ToArray();
            }
        }

        [Fact]
        public void CaptchaValidatorStoresARightAnswerAndRefusesAWrongOne()
        {
            var cookies = new CookieContainer();
            // The cookie jar ties this image to the later validation requests in the same session.
            int[] captcha = Drawn(null, Image(Send("/Captcha.axd?width=240&height=36&fontSize=28&background=White&foreground=Black", Desktop, cookies)));
            // Reads the answer off the image: the five texts whose drawing best covers the image's
            // ink (ink drawn where the image has none counts four times against) grow letter by
            // letter; the answer is the one drawn closest to the image.
            Func<string, long> score = text => Drawn(text).Zip(captcha, (drawn, image) => (long)Math.Min(255 - drawn, 255 - image) - 4 * Math.Max(0, image - drawn)).Sum();
            // The final pick uses the plain sum of squared brightness differences, so a wrong
            // extra letter costs as much as a missing one.
            Func<string, long> distance = text => Drawn(text).Zip(captcha, (drawn, image) => (long)(drawn - image) * (drawn - image)).Sum();
            var texts = new List<string> { "" };
            var candidates = new List<string>();
            // Eight rounds each extend the five best texts by every letter and keep the five best,
            // adding them to the candidates: 40 texts of lengths 1 to 8.
            for (int length = 0; length < 8; length++)
                candidates.AddRange(texts = texts.SelectMany(text => "abcdefghijklmnopqrstuvwxyz".Select(letter => text + letter)).OrderByDescending(score).Take(5).ToList());
            string answer = candidates.OrderBy(distance).First();

            // The upper-case answer is sent first and must be refused, so the check is
            // case-sensitive and a refusal does not use up the captcha.
            Reply wrong = Send("/CaptchaValidator.axd?answer=" + answer.ToUpperInvariant(), Desktop, cookies);
            Reply right = Send("/CaptchaValidator.axd?answer=" + answer, Desktop, cookies);

            Assert.Equal(HttpStatusCode.Unauthorized, wrong.Status);
            Assert.Null(wrong.Location);
            Assert.Equal(HttpStatusCode.OK, right.Status);
            // The right answer returns a GUID, and exactly one captcha row now has that GUID as
            // its validation code.
            Assert.Equal(1L, Convert.ToInt64(WebApplication.Scalar("SELECT COUNT(*) FROM dbo.PIZ_tabCaptcha WHERE validationCode = @p0", Guid.Parse(right.Text).ToString())));
            // A solved captcha validates once.
            Assert.Equal(HttpStatusCode.Unauthorized, Send("/CaptchaValidator.axd?answer=" + answer, Desktop, cookies).Status);
        }

        [Fact]
        public void OAuthScriptHasTheServersTimestamp()
        {
            Reply script = Send("/OAuthScript.axd");

            Assert.Equal("text/javascript", script.Type);
            Assert.Equal("no-cache", script.CacheControl);
            // The script must contain a whole-number timestamp, parsed from the text.
            long timestamp = long.Parse(Regex.Match(script.Text, "var OAuthServerTimestamp = (\\d+);").Groups[1].Value);
            // The timestamp must be within 120 seconds of the current Unix time in UTC.
            Assert.InRange(timestamp - (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds, -120, 120);
        }

        [Fact]
        public void RootRedirectsToTheEasyPosPage()
        {
            Reply root = Send("/");

            // The root answers with a 302 and not with a page.
            Assert.Equal(HttpStatusCode.Found, root.Status);
            Assert.Equal("/Client/EasyPos.aspx", root.Location);
            // The redirect target must itself load.
            Assert.Equal(HttpStatusCode.OK, Send(root.Location).Status);
        }

        [Fact]
        public void ClientFolderRedirectsToTheEasyPosPage()
        {
            Assert.Equal("/Client/EasyPos.aspx", Send("/Client/_default.aspx").Location);
        }

        [Fact]
        public void EasyPosPageShowsTheClientCountAndTurnsAwayABlacklistedBrowser()
        {
            // The same page is requested once normally and once with the old browser string.
            Reply page = Send("/Client/EasyPos.aspx"), old = Send("/Client/EasyPos.aspx", OldExplorer);

            Assert.Equal(HttpStatusCode.OK, page.Status);
            // The count of concurrent clients is matched as any number, since it is not seeded
            // here.
            Assert.Matches("<p id=\"lblNumeroClientContemporanei\">&#200; possibile collegare fino a \\d+ client contemporaneamente.</p>", page.Text);
            Assert.Contains("<img src=\"../Logo.axd\"", page.Text);
            // The old browser gets a 302 to the unsupported page instead of the page.
            Assert.Equal(HttpStatusCode.Found, old.Status);
            Assert.Equal("/Client/Unsupported.html", old.Location);
            Assert.Contains("non è supportato", Send(old.Location, OldExplorer).Text);
        }

        [Fact]
        public void EasyPosPreOrderPageAnswersEveryBrowser()
        {
            // The preorder page has no browser check, so even the old browser gets a 200.
            Assert.Contains("<title>EasyPos - preordine</title>", Send("/Client/EasyPosPreOrder.aspx").Text);
            Assert.Equal(HttpStatusCode.OK, Send("/Client/EasyPosPreOrder.aspx", OldExplorer).Status);
        }

        [Fact]
        public void SpeedyPageTurnsAwayABlacklistedBrowser()
        {
            // This page's logo link names its client in the query string.
            Assert.Contains("<img src=\"../Logo.axd?client=Speedy\"", Send("/Client/Speedy.aspx", IPhone).Text);
            Assert.Equal("/Client/Unsupported.html", Send("/Client/Speedy.aspx", OldExplorer).Location);
        }

        [Fact]
        public void ConfigurationFolderSendsToTheLoginOrTheEasyPosConfiguration()
        {
            // Without a login the folder sends to the login page carrying a ReturnUrl.
            Assert.StartsWith("/Client/Configuration/Login.aspx?ReturnUrl=", Send("/Client/Configuration/_default.aspx").Location);
            // With a signed-in jar the same folder goes straight to the configuration page.
            Assert.Equal("/Client/Configuration/EasyPosConfiguration.aspx", Send("/Client/Configuration/_default.aspx", Desktop, SignIn()).Location);
        }

        [Fact]
        public void LoginChecksTheConfiguredCredentials()
        {
            var cookies = new CookieContainer();
            // A wrong password renders the login page again with an alert and gives the jar no
            // access.
            Reply wrong = LogIn(cookies, "sbagliata");

            Assert.Contains("alert('Nome utente o password non validi.');", wrong.Text);
            // That jar is still redirected away from the configuration page, while a signed-in jar
            // gets a 200.
            Assert.Equal(HttpStatusCode.Found, Send("/Client/Configuration/EasyPosConfiguration.aspx", Desktop, cookies).Status);
            Assert.Equal(HttpStatusCode.OK, Send("/Client/Configuration/EasyPosConfiguration.aspx", Desktop, SignIn()).Status);
        }

        [Fact]
        public void EasyPosConfigurationLoadsSavesAndLogsOut()
        {
            const string path = "/Client/Configuration/EasyPosConfiguration.aspx";
            Assert.StartsWith("/Client/Configuration/Login.aspx?ReturnUrl=", Send(path).Location);
            CookieContainer cookies = SignIn();
            Reply page = Send(path, Desktop, cookies);
            // The page first shows stored or default values, including turn 2 and the iPhone
            // column count 5 inserted by the static constructor.
            Assert.Equal("€", Value(page, "txtCurrencySymbol"));
            Assert.Equal("2", Value(page, "txtDefaultTurn"));
            Assert.Equal("5", Value(page, "txtTablesGridColumnsNumber_Mobile"));
            Assert.False(Checked(page, "chkShowGlobalDishSearchButton_Standard0"));
            Assert.Equal("../../Logo.axd?tema=default_iphone", Attribute(Tag(page, "imgLogo_Mobile"), "src"));

            byte[] logo = Png(Color.Blue);
            // Saves a new currency, a column count and two ticked boxes, and uploads a logo for
            // the standard theme in the same post.
            Reply saved = Submit(path, page, cookies, "btnSalva", new Dictionary<string, string>
            {
                { "txtCurrencySymbol", "CHF" }, { "txtDishesGridColumnsNumber_Standard", "5" }, { "chkShowGlobalDishSearchButton_Standard0", "on" }, { "chkShowFilterInVariationsGrid_Mobile", "on" }
            }, "imgUploadLogo_Standard", logo);
            Assert.Contains("Le impostazioni sono state salvate.", saved.Text);
            // The currency is stored as a setting row, which is checked by SQL.
            Assert.Equal("CHF", WebApplication.Scalar("SELECT Valore FROM dbo.Setting WHERE descrizione = 'WEBCLIENTS_CLIENT_SIMBOLO_VALUTA'"));

            page = Send(path, Desktop, cookies);
            Assert.Equal("CHF", Value(page, "txtCurrencySymbol"));
            Assert.Equal("5", Value(page, "txtDishesGridColumnsNumber_Standard"));
            Assert.True(Checked(page, "chkShowGlobalDishSearchButton_Standard0"));
            Assert.True(Checked(page, "chkShowFilterInVariationsGrid_Mobile"));
            // The saved values also appear in the configuration script served to the desktop
            // agent.
            string script = Send("/Configuration.axd").Text;
            foreach (string value in new[] { "\"currency\": \"CHF\"", "\"orderPage_dishGridColumns\": 5", "\"searchForDishesInAllCategories\": true" })
                Assert.Contains(value, script);
            // The standard theme's search flag is that theme's own: the iPhone theme keeps its default.
            string iPhoneScript = Send("/Configuration.axd", IPhone).Text;
            Assert.Contains("\"showVariationsFilter\": true", iPhoneScript);
            Assert.Contains("\"searchForDishesInAllCategories\": false", iPhoneScript);
            // The standard theme's logo image, as linked from the page, must serve the uploaded
            // bytes.
            Assert.Equal(logo, Send(Source(page, path, "imgLogo_Standard")).Bytes);

            // The exit button redirects to login, after which the same jar is turned away with a
            // 302.
            Reply loggedOut = Submit(path, page, cookies, "btnEsci");
            Assert.StartsWith("/Client/Configuration/Login.aspx", loggedOut.Location);
            Assert.Equal(HttpStatusCode.Found, Send(path, Desktop, cookies).Status);
        }

        [Fact]
        public void SpeedyConfigurationLoadsSavesAndLogsOut()
        {
            const string path = "/Client/Configuration/SpeedyConfiguration.aspx";
            Assert.StartsWith("/Client/Configuration/Login.aspx?ReturnUrl=", Send(path).Location);
            CookieContainer cookies = SignIn();
            Reply page = Send(path, Desktop, cookies);
            // The mail server field and the unticked total box reflect stored settings; the total
            // is the 'False' inserted by the static constructor.
            Assert.Equal("127.0.0.1", Value(page, "txtNomeServerInvioEMail"));
            Assert.True(Checked(page, "chkShowImagesInDishesGrid_Standard"));
            Assert.False(Checked(page, "chkShowOrderTotal"));
            Assert.False(Checked(page, "chkUseCAPTCHA"));

            byte[] logo = Png(Color.Green);
            // Sets a mail subject, ticks the captcha box and unticks the images box by giving
            // null, and uploads a logo for the mobile theme.
            Submit(path, page, cookies, "btnSalva", new Dictionary<string, string>
            {
                { "txtOggettoEMailRegistrazioneUtente", "Benvenuto" }, { "chkUseCAPTCHA", "on" }, { "chkShowImagesInDishesGrid_Standard", null }
            }, "imgUploadLogo_Mobile", logo);

            page = Send(path, Desktop, cookies);
            Assert.Equal("Benvenuto", Value(page, "txtOggettoEMailRegistrazioneUtente"));
            Assert.True(Checked(page, "chkUseCAPTCHA"));
            Assert.False(Checked(page, "chkShowImagesInDishesGrid_Standard"));
            // Ticking the captcha box turns on the human check in the configuration script.
            Assert.Contains("\"ensureUserIsHuman\": true", Send("/Configuration.axd").Text);
            Assert.Equal(logo, Send(Source(page, path, "imgLogo_Mobile")).Bytes);

            Assert.StartsWith("/Client/Configuration/Login.aspx", Submit(path, page, cookies, "btnEsci").Location);
            Assert.Equal(HttpStatusCode.Found, Send(path, Desktop, cookies).Status);
        }
    }
}
