/*
 * Pairs each browser page with a header button and shows one page at a time. addTab puts the
 * header in a top strip and the page in a fill panel, then selects the new tab, which records it
 * in selectedTab and brings its page to the front. The constructor adds one tab, so selectedTab is
 * set as soon as the control exists.
 */
using System;
using System.Windows.Forms;

namespace aquawulf {
	public class SpecialTab {
		public SpecialTab() {
			Header.AutoSize = true;
			Header.Text = "New Tab";
			Browser.Dock = DockStyle.Fill;
			Browser.DocumentTitleChanged += delegate { Header.Text = Browser.DocumentTitle; };
		}
		public Button Header = new Button();
		public Browser Browser = new Browser();
	}
	public class SpecialTabControl : Panel {
		public SpecialTabControl() {
			_headers.Dock = DockStyle.Top;
			_headers.Height = 30;
			_pages.Dock = DockStyle.Fill;
			Controls.Add(_pages);
			Controls.Add(_headers);
			addTab();
		}
		public SpecialTab addTab() {
			SpecialTab tab = new SpecialTab();
			tab.Header.Click += delegate { select(tab); };
			_headers.Controls.Add(tab.Header);
			_pages.Controls.Add(tab.Browser);
			select(tab);
			return tab;
		}
		public void addTab(Uri url) {
			addTab().Browser.Url = url;
		}
		private void select(SpecialTab tab) {
			selectedTab = tab;
			tab.Browser.BringToFront();
		}
		public SpecialTab selectedTab;
		private FlowLayoutPanel _headers = new FlowLayoutPanel();
		private Panel _pages = new Panel();
	}
}
