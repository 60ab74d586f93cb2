// A plain stand-in for the web engine behind WebBrowser, which Mono lacks. It loads the document with
// WebClient, takes its title from <title> and paints its text without the tags. Only the members that
// the project calls; compiled only where the OS is not Windows.
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace aquawulf {
	public class WebBrowser : Control {
		public WebBrowser() {
			BackColor = Color.White;
			DocumentTitle = "";
		}
		public Uri Url {
			get { return _url; }
			set {
				_url = value;
				try {
					_document = new WebClient().DownloadString(value);
				} catch (Exception e) {
					_document = e.Message;
				}
				Match title = Regex.Match(_document, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				DocumentTitle = title.Groups[1].Value.Trim();
				if (DocumentTitleChanged != null) {
					DocumentTitleChanged(this, EventArgs.Empty);
				}
				_text = Regex.Replace(_document, "<[^>]*>", "");
				Invalidate();
			}
		}
		public string DocumentTitle { get; private set; }
		public event EventHandler DocumentTitleChanged;
		public override void Refresh() {
			if (_url != null) {
				Url = _url;
			}
			base.Refresh();
		}
		public void ShowSaveAsDialog() {
			SaveFileDialog sfd = new SaveFileDialog();
			if (sfd.ShowDialog() == DialogResult.OK) {
				File.WriteAllText(sfd.FileName, _document);
			}
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, _text, Font, ClientRectangle, Color.Black, TextFormatFlags.WordBreak);
		}
		private Uri _url;
		private string _document = "";
		private string _text = "";
	}
}
