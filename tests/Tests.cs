/*
 * Runs the browser UI in-process: each test opens a MainForm, types into the address box, clicks
 * menu entries or sends mouse events. It then checks tab URLs, the history list and file, a saved
 * snapshot or the window size. Protected handlers and private fields are reached by reflection,
 * and tests run one at a time because they share open forms, the cursor and the per-user history
 * file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using aquawulf;
using AquawulfBrowserTabs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test puts the user's own history.ini back as it was.
public class Tests : IDisposable {
	static readonly string History = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Aquawulf/history.ini";
	/// <summary>
	/// xUnit builds a new instance per test, so this holds the file as it was before each test;
	/// null means there was no file, and Dispose then deletes it.
	/// </summary>
	readonly string _savedHistory = File.Exists(History) ? File.ReadAllText(History) : null;

	public void Dispose() {
		// Copied to a list first, as disposing a form takes it out of OpenForms.
		foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
			form.Dispose();
		}
		if (_savedHistory != null) {
			File.WriteAllText(History, _savedHistory);
		} else {
			File.Delete(History);
		}
	}
	static Uri Page(string title) {
		string path = Path.Combine(Path.GetTempPath(), title + ".html");
		// The title doubles as the file name, so an assertion on a header's text shows the page's
		// title was read.
		File.WriteAllText(path, "<html><head><title>" + title + "</title></head><body>The page " + title + "</body></html>");
		return new Uri(path);
	}
	static MainForm Open(string address) {
		MainForm form = new MainForm(address);
		form.Show();
		// Cleared so addresses loaded from the user's history don't leak into list assertions.
		form.aquawulf1.addressBox.Items.Clear();
		return form;
	}
	static void Enter(Aquawulf bar, string text) {
		bar.addressBox.Text = text;
		// Invoking the protected OnKeyDown raises KeyDown without real keyboard input.
		typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar.addressBox, new object[] { new KeyEventArgs(Keys.Enter) });
	}
	static void Mouse(MainForm form, string handler, Point at) {
		Cursor.Position = form.PointToScreen(at);
		typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
	}
	static Button[] MenuButtons(MainForm form) {
		form.button1.PerformClick();
		// Read from the private _menu field after button1's click; Controls[0] is the button
		// column, with nine commands and then ten recent slots.
		Form menu = (Form)typeof(MainForm).GetField("_menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		return menu.Controls[0].Controls.Cast<Button>().ToArray();
	}
	static void Choose(MainForm form, string text) {
		MenuButtons(form).Single(button => button.Text == text).PerformClick();
	}

	[Fact]
	public void StartsWithOrWithoutAnAddress() {
		Uri page = Page("start");
		Assert.Equal(page, Open(page.AbsoluteUri).aquawulf1.specialTabControl1.selectedTab.Browser.Url);
		Assert.Null(Open(null).aquawulf1.specialTabControl1.selectedTab.Browser.Url);
	}
	[Fact]
	public void AddressBarOpensInTheSelectedTabAndListsTheAddress() {
		Aquawulf bar = Open(null).aquawulf1;
		// With a second tab selected, typed addresses must land there, not in the first tab.
		bar.specialTabControl1.addTab();
		Uri page = Page("typed");
		Enter(bar, page.AbsoluteUri);
		Assert.Equal(page, bar.specialTabControl1.selectedTab.Browser.Url);
		Enter(bar, "");
		Enter(bar, "http://bad host/");
		Enter(bar, "localhost:1");
		Assert.Equal(new Uri("http://localhost:1"), bar.specialTabControl1.selectedTab.Browser.Url);
		Assert.Equal(new object[] { page.AbsoluteUri, "http://localhost:1" }, bar.addressBox.Items.Cast<object>());
	}
	[Fact]
	public void HistoryIsKeptAcrossAClose() {
		File.Delete(History);
		Assert.Empty(new Aquawulf().addressBox.Items);
		MainForm form = Open(null);
		form.aquawulf1.addressBox.Items.AddRange(new object[] { "http://first.example/", "http://second.example/" });
		// Closing is expected to save the list, which a fresh bar reads back in the same order.
		form.Close();
		Assert.Equal(new object[] { "http://first.example/", "http://second.example/" }, new Aquawulf().addressBox.Items.Cast<object>());
	}
	[Fact]
	public void TabsAreAddedSelectedAndTitled() {
		SpecialTabControl tabs = Open(null).aquawulf1.specialTabControl1;
		SpecialTab first = tabs.selectedTab;
		tabs.addTab();
		Assert.NotSame(first, tabs.selectedTab);
		Assert.Null(tabs.selectedTab.Browser.Url);
		Uri page = Page("titled");
		tabs.addTab(page);
		Assert.Equal(page, tabs.selectedTab.Browser.Url);
		Assert.Equal("titled", tabs.selectedTab.Header.Text);
		first.Header.PerformClick();
		Assert.Same(first, tabs.selectedTab);
	}
	[Fact]
	public void SnapshotSavesTheShownPageAsBitmap() {
		MainForm form = Open(Page("snapshot").AbsoluteUri);
		string file = Path.Combine(Path.GetTempPath(), "snapshot.bmp");
		File.Delete(file);
		// The save dialog is modal, so this timer, started before the dialog opens, answers it
		// from within the dialog's message loop by typing into the empty name box and accepting.
		Timer answer = new Timer();
		answer.Tick += delegate {
			answer.Stop();
			Form dialog = Application.OpenForms.Cast<Form>().Last();
			dialog.Controls.OfType<ComboBox>().Single(box => box.Text == "").Text = file;
			((Button)dialog.AcceptButton).PerformClick();
		};
		answer.Start();
		Choose(form, "Snapshot");
		Bitmap snapshot = new Bitmap(file);
		Assert.Equal(ImageFormat.Bmp, snapshot.RawFormat);
		Assert.Equal(form.aquawulf1.specialTabControl1.selectedTab.Browser.Size, snapshot.Size);
		Color background = snapshot.GetPixel(0, 0);
		// Some pixel in the top-left 40 by 40 block must differ from the corner pixel, which shows
		// the page was drawn; i = 85 checks (5, 2).
		Assert.Contains(Enumerable.Range(0, 40 * 40), i => snapshot.GetPixel(i % 40, i / 40) != background);
	}
	[Fact]
	public void MenuListsTheNewestAddressesAndRunsItsCommands() {
		MainForm form = Open(null);
		Uri[] pages = { Page("one"), Page("two"), Page("three") };
		foreach (Uri page in pages) {
			Enter(form.aquawulf1, page.AbsoluteUri);
		}
		// Past the nine commands are the ten recent slots, with the newest address first.
		Button[] recent = MenuButtons(form).Skip(9).ToArray();
		Assert.Equal(new[] { pages[2].AbsoluteUri, pages[1].AbsoluteUri, pages[0].AbsoluteUri }, recent.Take(3).Select(button => button.Text));
		Assert.All(recent, button => Assert.Equal(button.Text != "", button.Visible));
		SpecialTab before = form.aquawulf1.specialTabControl1.selectedTab;
		Choose(form, "New Tab");
		Assert.NotSame(before, form.aquawulf1.specialTabControl1.selectedTab);
		Choose(form, pages[1].AbsoluteUri);
		Assert.Equal(pages[1], form.aquawulf1.specialTabControl1.selectedTab.Browser.Url);
		// Writes the file so Clear History has one to remove.
		form.aquawulf1.AquawulfClose(null, null);
		Choose(form, "Clear History");
		Assert.Empty(form.aquawulf1.addressBox.Items);
		Assert.False(File.Exists(History));
	}
	[Fact]
	public void BottomRightCornerResizesTheWindowAwayFromTheScreenOrigin() {
		MainForm form = Open(null);
		form.Location = new Point(200, 300);
		Size size = form.Size;
		// A press near the right edge at mid-height, then a drag, must not resize the form.
		Mouse(form, "OnMouseDown", new Point(size.Width - 2, size.Height / 2));
		Mouse(form, "OnMouseMove", new Point(size.Width - 40, size.Height / 2 + 20));
		Mouse(form, "OnMouseUp", new Point(size.Width - 40, size.Height / 2 + 20));
		Assert.Equal(size, form.Size);
		// A press in the bottom-right corner dragged by 30 by 20 must grow the form by exactly
		// that much.
		Mouse(form, "OnMouseDown", new Point(size.Width - 2, size.Height - 2));
		Mouse(form, "OnMouseMove", new Point(size.Width + 28, size.Height + 18));
		Mouse(form, "OnMouseUp", new Point(size.Width + 28, size.Height + 18));
		Assert.Equal(size + new Size(30, 20), form.Size);
	}
}
