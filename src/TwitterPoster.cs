/*
 * Posts a status message with a PNG image as a multipart form upload to the URL from
 * StartupConfig, signing the request with an OAuth header. Publish drives the flow: it builds a
 * fresh OAuth client from the consumer key and secret, makes sure user tokens are present through
 * EnsureAuthorized, then streams the request in UploadWithMedia. The tokens persist in
 * AppSettings, so the login prompt appears only until one authorization has been saved.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Windows.Forms;
namespace App.Barcodes
{
	public class TwitterPoster
	{
		private static string UpdateWithMediaUrl=>StartupConfig.UpdateWithMediaUrl;
		private const string ConsumerKey="YOUR_CONSUMER_KEY";
		private const string ConsumerSecret="YOUR_CONSUMER_SECRET";
		private readonly string message;
		private readonly byte[] imageData;
		private OAuthClient oauth;
		/// <summary>
		/// Leaves oauth unset; Publish creates it before any use.
		/// </summary>
		public TwitterPoster(byte[] imageData,string message)
		{
			this.imageData=imageData;
			this.message=message;
		}
		public TwitterPoster()
		{
			InitializeOAuth();
		}
		/// <summary>
		/// A GUID string has 36 characters; dropping the first 4 and the 4 hyphens leaves 28 hex
		/// digits, so the boundary is 38 characters with its hash marks.
		/// </summary>
		private static string CreateBoundary()
		{
			return "#####" + System.Guid.NewGuid().ToString().Substring(4).Replace("-","") + "#####";
		}
		private bool UploadWithMedia()
		{
			HttpWebRequest request=(HttpWebRequest)WebRequest.Create(UpdateWithMediaUrl);
			var authorization=oauth.GetAuthorizationHeader(UpdateWithMediaUrl,"POST");
			request.Method="POST";
			request.PreAuthenticate=true;
			request.AllowWriteStreamBuffering=true;
			request.Headers.Add("Authorization",authorization);
			string boundary=CreateBoundary();
			string boundaryLine="--" + boundary;
			string closingBoundary="--" + boundary + "--";
			string mediaDisposition=string.Format("Content-Disposition: form-data; name=\"media\"; filename=\"{0}.png\"","placeholder");
			// The header and closing boundary are encoded as Latin-1 to match the declared
			// charset, while the image bytes go out unencoded between them.
			Encoding encoding=Encoding.GetEncoding("iso-8859-1");
			StringBuilder header=new StringBuilder();
			// The message part comes first, then the media part headers; the raw image bytes and,
			// on a line of its own, the closing boundary follow.
			header.AppendLine(boundaryLine).AppendLine("Content-Disposition: form-data; name=\"status\"").AppendLine("Content-Type: text/plain; charset=ISO-8859-1").AppendLine().AppendLine(message).AppendLine(boundaryLine).AppendLine(mediaDisposition).AppendLine("Content-Type: image/png").AppendLine();
			// Sends the body at once rather than waiting for a 100 Continue reply.
			request.ServicePoint.Expect100Continue=false;
			request.ContentType="multipart/form-data; boundary=" + boundary;
			using(Stream requestStream=request.GetRequestStream())
			{
				byte[] bytes=encoding.GetBytes(header.ToString());
				requestStream.Write(bytes,0,bytes.Length);
				requestStream.Write(imageData,0,imageData.Length);
				// The newline ends the binary part so the closing boundary starts its own line.
				bytes=encoding.GetBytes(System.Environment.NewLine + closingBoundary);
				requestStream.Write(bytes,0,bytes.Length);
			}
			using(HttpWebResponse response=(HttpWebResponse)request.GetResponse())
			{
				// Only status 200 returns true; error statuses make GetResponse throw a
				// WebException, which Publish does not catch.
				if(response.StatusCode==HttpStatusCode.OK)
				{
					return true;
				}
			}
			return false;
		}
		private void InitializeOAuth()
		{
			oauth=new OAuthClient();
			oauth["oauth_consumer_key"]=ConsumerKey;
			oauth["oauth_consumer_secret"]=ConsumerSecret;
		}
		public bool Publish()
		{
			InitializeOAuth();
			if(EnsureAuthorized())
			{
				return UploadWithMedia();
			}
			return false;
		}
		/// <summary>
		/// Returns true when saved tokens were loaded into oauth or a new login succeeded, and
		/// false when the prompt is declined or the dialog cancelled. After a login, the tokens in
		/// oauth are saved and Completed is set, so later calls skip the prompt.
		/// </summary>
		public bool EnsureAuthorized()
		{
			if(!EasyQRMakerV2.UI.AppSettings.Default.Completed)
			{
				if(DevExpress.XtraEditors.XtraMessageBox.Show("You need to authenticate with Twitter before using the tool. Authenticate now?","QR Makers",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					var loginForm=new TwitterLoginForm(oauth);
					if(loginForm.ShowDialog()==DialogResult.OK)
					{
						EasyQRMakerV2.UI.AppSettings.Default.Token=oauth["oauth_token"];
						EasyQRMakerV2.UI.AppSettings.Default.Secret=oauth["oauth_token_secret"];
						EasyQRMakerV2.UI.AppSettings.Default.Completed=true;
						EasyQRMakerV2.UI.AppSettings.Default.Save();
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				oauth["oauth_token"]=EasyQRMakerV2.UI.AppSettings.Default.Token;
				oauth["oauth_token_secret"]=EasyQRMakerV2.UI.AppSettings.Default.Secret;
			}
			return true;
		}
	}
}
