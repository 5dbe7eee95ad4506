/*
 * Runs the trial record, the key form, the link page and the Twitter share against a StandInServer
 * on port 8799. xUnit makes a new instance per test, so each test gets a server started in the
 * constructor and stopped in Dispose. Because the port is fixed, these tests rely on xUnit running
 * one class's tests one after another. Dispose also clears WebRequest.DefaultWebProxy, which the
 * link test points at the server.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using App.Barcodes;
using DevExpress.XtraEditors;
using EasyQRMakerV2.UI;
using Services;
using Xunit;

namespace Tests
{
    /// <summary>The trial, the key form, the link shortener and Twitter against the stand-in on 127.0.0.1:8799.</summary>
    public class ServicesTests : IDisposable
    {
        private static readonly string Posts = Path.Combine(Path.GetTempPath(), "standin-test-posts");
        private readonly StandInServer server = new StandInServer(8799, Posts);

        public ServicesTests()
        {
            Ui.Start();
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
            WebRequest.DefaultWebProxy = null;
        }

        [Fact]
        public void TrialCountsFromTheInstallRecordAndEndsWithIt()
        {
            string record = Path.Combine(AppBootstrap.DataFolder, "install.dat");
            // The real record is kept and written back in finally, so later runs don't inherit the
            // back-dated install.
            string[] kept = File.ReadAllLines(record);
            try
            {
                App.Barcodes.Environment.Register();
                Assert.Equal(30, TempNameSource.GetTrialState());
                // The record is two lines: the version GUID and the install day as yyyy-MM-dd.
                // Going 31 days back puts the install one day past the 30 that the fresh record
                // gave.
                File.WriteAllLines(record, new[] { App.Barcodes.Environment.VersionGUID, DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd") });
                Assert.True(TempNameSource.IsValid());
                Assert.Equal(0, TempNameSource.GetTrialState());
                Assert.False(TempNameSource.IsRegistered());
            }
            finally
            {
                File.WriteAllLines(record, kept);
            }
        }

        private static string Activate(string key)
        {
            var form = new KeyEntryForm();
            Ui.Field<TextEdit>(form, "keyTextEdit").Text = key;
            // What Ui.Modals returns is joined with line breaks, so a single Contains can check
            // all of it.
            return string.Join("\n", Ui.Modals(() => Ui.Call(form, "ActivateButton_Click", null, EventArgs.Empty)));
        }

        [Fact]
        public void KeyFormGivesTheServersRefusalAnUnreachableServerAnEmptyKeyAndAMissingBrowser()
        {
            Assert.Contains("Invalid activation key!", Activate("AAAA-BBBB-CCCC"));
            Assert.Contains("The key can't be empty!", Activate(""));
            server.Stop();
            Assert.Contains("Failed to call the activation Server API!", Activate("AAAA-BBBB-CCCC"));
            Assert.False(TempNameSource.IsRegistered());

            // A registered http handler with no quoted browser path, or with no value, is a missing browser.
            System.Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "test-registry"));
            using (var handler = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"http\shell\open\command"))
            {
                Func<string> openWebsite = () => string.Join("\n", Ui.Modals(() => Ui.Call(new KeyEntryForm(), "WebsiteButton_Click", null, EventArgs.Empty)));
                handler.SetValue("", "browser %1");
                Assert.Contains("Missing browser install.", openWebsite());
                handler.DeleteValue("");
                Assert.Contains("Missing browser install.", openWebsite());
            }
        }

        [Fact]
        public void LinkPageShortensThroughTheServiceAndKeepsTheLongLinkWithoutIt()
        {
            // With this proxy, the shortener's requests reach the server whatever host they name.
            // The server then sees a full URL on the request line, which Serve accepts.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:8799");
            var panel = new ShareLinkPanel();
            panel.ClearInputs();
            Ui.Field<TextEdit>(panel, "linkTextEdit").Text = "example.org/page";
            string first = panel.GetText();
            Assert.StartsWith("http://sl.example/", first);
            Assert.Equal(first, panel.GetText());
            Ui.Field<TextEdit>(panel, "linkTextEdit").Text = "example.org/a?b=1&c=2";
            string withQuery = panel.GetText();
            Ui.Field<TextEdit>(panel, "linkTextEdit").Text = "example.org/a?b=1&c=3";
            // Only c differs. The server keys its short links on longUrl, so if the & were not
            // escaped, both addresses would arrive as example.org/a?b=1 and share one short link.
            Assert.NotEqual(withQuery, panel.GetText());
            Ui.Field<TextEdit>(panel, "linkTextEdit").Text = "example.org/page";
            Ui.Field<ImageButton>(panel, "twitter").OnButtonClick(null, EventArgs.Empty);
            Assert.NotEqual(first, panel.GetText());

            server.Stop();
            string link = null;
            var messages = Ui.Modals(() => link = panel.GetText());
            Assert.Contains(messages, m => m.Contains("Error Occured"));
            // With the server stopped, the error is shown and the unshortened address is returned,
            // carrying the Twitter prefix that the button added.
            Assert.Equal("http://twitter.com/#!/example.org/page", link);

            // Unshortened, an address typed with its scheme is kept as typed.
            panel.ClearInputs();
            Ui.Field<CheckEdit>(panel, "shortenUrlCheckEdit").Checked = false;
            Ui.Field<TextEdit>(panel, "linkTextEdit").Text = "http://Example.org/Page";
            Assert.Equal("http://Example.org/Page", panel.GetText());
        }

        [Fact]
        public void ShareSignsInWithThePinThenPostsTheImageAndMessage()
        {
            // Completed set to false forces the sign-in. The folder is emptied so that post-1 and
            // post-2 can only come from this test, since the new server counts posts from zero,
            // and it is recreated because the server writes into it.
            AppSettings.Default.Completed = false;
            if (Directory.Exists(Posts)) Directory.Delete(Posts, true);
            Directory.CreateDirectory(Posts);

            var image = new MessagingToolkit.Barcode.BarcodeEncoder().Encode(MessagingToolkit.Barcode.BarcodeFormat.QR_CODE, "shared");
            var form = new ShareImageForm { ImageToShare = image };
            bool authorized = false;
            var messages = Ui.Modals(() => authorized = form.EnsureAuthorized(), SignIn);
            Assert.True(authorized);
            Assert.True(AppSettings.Default.Completed);

            Ui.Field<MemoEdit>(form, "textTweet").Text = "My new code";
            messages = Ui.Modals(() => Ui.Call(form, "buttonShare_Click", null, EventArgs.Empty));
            Assert.Contains(messages, m => m.Contains("Your code was posted to Twitter."));
            Assert.Equal("My new code", File.ReadAllText(Path.Combine(Posts, "post-1.txt")));
            // The bytes match only because the server reads the multipart body as Latin-1, which
            // maps every byte to one char and back unchanged.
            Assert.Equal(form.ToPngBytes(image), File.ReadAllBytes(Path.Combine(Posts, "post-1.png")));

            Ui.Field<MemoEdit>(form, "textTweet").Text = "";
            messages = Ui.Modals(() => Ui.Call(form, "buttonShare_Click", null, EventArgs.Empty));
            Assert.Contains(messages, m => m.Contains("Please type a message."));

            // A new start reads the saved sign-in and posts without asking again.
            AppSettings.Default.Reload();
            form = new ShareImageForm { ImageToShare = image };
            messages = Ui.Modals(() => authorized = form.EnsureAuthorized());
            Assert.True(authorized);
            Assert.Empty(messages);
            Ui.Field<MemoEdit>(form, "textTweet").Text = "Again";
            messages = Ui.Modals(() => Ui.Call(form, "buttonShare_Click", null, EventArgs.Empty));
            Assert.Contains(messages, m => m.Contains("Your code was posted to Twitter."));
            Assert.Equal("Again", File.ReadAllText(Path.Combine(Posts, "post-2.txt")));
        }

        /// <summary>Answers Yes to the question, and on the sign-in form types the PIN that the authorize page shows.</summary>
        private static bool SignIn(Form form)
        {
            if (form is TwitterLoginForm)
            {
                string address = Ui.Field<LinkLabel>(form, "authorizeLink").Text;
                string page = new WebClient().DownloadString(address);
                // The authorize answer ends with the PIN, so the text after the last space is the
                // PIN.
                Ui.Field<TextEdit>(form, "pinTextEdit").Text = page.Split(' ').Last();
                Ui.Call(form, "OkButton_Click", null, EventArgs.Empty);
                return true;
            }
            if (form.Text == "QR Makers")
            {
                form.DialogResult = DialogResult.Yes;
                return true;
            }
            return false;
        }

        [Fact]
        public void SignatureFollowsTheOAuthRules()
        {
            var oauth = new OAuthClient();
            oauth["oauth_consumer_key"] = "key";
            oauth["oauth_consumer_secret"] = "c secret";
            oauth["oauth_token"] = "tok";
            oauth["oauth_token_secret"] = "t&secret";
            // The nonce and timestamp are fixed so the signature can be computed below, and the
            // lowercase post must come out as POST in the base string.
            string header = oauth.GetAuthorizationHeader("http://example.com/path?b=2&a=x y", "post", "n1", "100");

            // The query value "x y" is encoded as x%20y and encoded again inside the joined
            // parameters, giving x%2520y. Parameters are sorted, a, b, then the oauth_ ones, and
            // neither secret appears in the base string.
            string baseString = "POST&http%3A%2F%2Fexample.com%2Fpath&a%3Dx%2520y%26b%3D2%26oauth_consumer_key%3Dkey%26oauth_nonce%3Dn1" +
                "%26oauth_signature_method%3DHMAC-SHA1%26oauth_timestamp%3D100%26oauth_token%3Dtok%26oauth_version%3D1.0";
            // The key is the encoded consumer secret and token secret joined by &, so the & inside
            // t&secret becomes %26 and the two parts stay apart.
            string expected = Convert.ToBase64String(new HMACSHA1(Encoding.ASCII.GetBytes("c%20secret&t%26secret")).ComputeHash(Encoding.ASCII.GetBytes(baseString)));
            // The Base64 signature is percent-encoded in the header, since it can hold +, / and =.
            Assert.Contains("oauth_signature=\"" + OAuthClient.Encode(expected) + "\"", header);
        }
    }
}
