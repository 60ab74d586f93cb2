/*
 * Builds the borderless main window around the aquawulf1 browser control. It loads skin images
 * from a data folder beside the executable and swaps button1's image as the mouse hovers, presses
 * and leaves. Clicking button1 opens a popup Menu below it, filled with recent addresses. Menu
 * raises MenuSelected with the clicked Button, and menuSelected acts on that button's text. Since
 * the form has no border, the three form mouse handlers share Sizing and SizeOffset to resize the
 * window from its bottom-right corner.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AquawulfBrowserTabs {
	public partial class MainForm : Form {
		public MainForm(string address) {
			InitializeComponent();
			// If the data folder or an image is missing, the exception is swallowed and the
			// designer's defaults stay in place.
			try {
				_stylePath = Application.StartupPath + @"/data/";
				BackgroundImage = Image.FromFile(_stylePath + "images/000.png");
				button1.BackgroundImage = Image.FromFile(_stylePath + "images/013.png");
			} catch {}
			button1.MouseHover += new EventHandler(button1_MouseHover);
			button1.MouseLeave += new EventHandler(button1_MouseLeave);
			button1.MouseDown += new MouseEventHandler(button1_MouseDown);
			button1.MouseUp += new MouseEventHandler(button1_MouseUp);
			
			MouseUp += new MouseEventHandler(MainForm_MouseUp);
			MouseMove += new MouseEventHandler(MainForm_MouseMove);
			MouseDown += new MouseEventHandler(MainForm_MouseDown);
			_menu = new Menu();
			_menu.MenuSelected += new EventHandler(menuSelected);
			Closing += aquawulf1.AquawulfClose;
			// This replaces the designer's fixed MaximumSize with the primary screen's working
			// area.
			MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
			// When an address is passed in, the tab that is selected at startup loads it.
			if (address != null) {
				// The address must be an absolute URI, or the Uri constructor throws.
				aquawulf1.specialTabControl1.selectedTab.Browser.Url = new Uri(address);
			}
		}
		/// <summary>
		/// Each case is matched against the exact button text. Any text that matches no case is
		/// turned into a Uri, which is how the recent-address entries filled in by button1_Click
		/// navigate.
		/// </summary>
		private void menuSelected(object sender, EventArgs e) {
			_menu.Visible = false;
			switch ((sender as Button).Text) {
				case "Clear History":
					System.IO.File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"/Aquawulf/history.ini");
					aquawulf1.addressBox.Items.Clear();
					break;
				case "Open File":
					try {
						OpenFileDialog ofd = new OpenFileDialog();
						if (ofd.ShowDialog() == DialogResult.OK) {
							// The chosen path becomes a file Uri. A cancelled dialog or any
							// failure is ignored.
							aquawulf1.specialTabControl1.selectedTab.Browser.Url = new Uri(ofd.FileName);
						}
					} catch { }
					break;
				case "New Tab":
					aquawulf1.specialTabControl1.addTab();
					break;
				case "Save As":
					aquawulf1.specialTabControl1.selectedTab.Browser.ShowSaveAsDialog();
					break;
				case "Snapshot":
					try {
						SaveFileDialog ofd = new SaveFileDialog();
						ofd.Filter = ".bmp|*.bmp";
						if (ofd.ShowDialog() == DialogResult.OK) {
							aquawulf1.specialTabControl1.selectedTab.Browser.takeSnapshot().Save(ofd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
						}
					} catch (Exception ex) {
						MessageBox.Show(ex.Message, "Snapshot", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case "Guide":
					aquawulf1.specialTabControl1.addTab(new Uri("http://browser-guide.example/"));
					break;
				case "About":
					MessageBox.Show("Aquawulf is a small and fast webbrowser, which was designed for browsing faster in the internet.\r\nDeveloped by Jane Doe.","About Aquawulf 1.2", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				case "Refresh":
					aquawulf1.specialTabControl1.selectedTab.Browser.Refresh();
					break;
				case "Exit":
					Close();
					break;
				default:
					aquawulf1.specialTabControl1.selectedTab.Browser.Url = new Uri((sender as Button).Text);
					break;
			}
		}
		void button1_MouseUp(object sender, MouseEventArgs e) {
			// The using block disposes the image being replaced after the new one is assigned, so
			// the file behind the old image is released on each state change.
			using (button1.BackgroundImage) {
				button1.BackgroundImage = Image.FromFile(_stylePath + "images/013.png");
			}
		}
		void button1_MouseDown(object sender, MouseEventArgs e) {
			using (button1.BackgroundImage) {
				button1.BackgroundImage = Image.FromFile(_stylePath + "images/015.png");
			}
		}
		void button1_MouseLeave(object sender, EventArgs e) {
			using (button1.BackgroundImage) {
				button1.BackgroundImage = Image.FromFile(_stylePath + "images/013.png");
			}
		}
		void button1_MouseHover(object sender, EventArgs e) {
			using (button1.BackgroundImage) {
				button1.BackgroundImage = Image.FromFile(_stylePath + "images/014.png");
			}
		}
		void MainForm_MouseDown(object sender, MouseEventArgs e) {
			// A press starts a resize only within 5 pixels of both the right and bottom edges.
			// SizeOffset keeps the gap from the cursor to the corner: with Right at 900 and the
			// cursor at 897, the offset X is 3.
			if ((e.X > this.Width - 5) && (e.Y > this.Height - 5)) {
				Sizing = true;
				SizeOffset = new Point(this.Right - Cursor.Position.X, this.Bottom - Cursor.Position.Y);
				this.Cursor = Cursors.SizeNWSE;
			}
		}
		void MainForm_MouseMove(object sender, MouseEventArgs e) {
			if (Sizing) {
				Rectangle r = this.RectangleToScreen(new Rectangle(368, 200, this.Width, this.Height));
				r.Offset(this.SizeOffset);
				Cursor.Clip = r;
				// Width is cursor plus offset minus location. For example, cursor X 697, offset 3
				// and Location.X 100 give a width of 600.
				this.Size = new Size(Cursor.Position.X + SizeOffset.X - this.Location.X, Cursor.Position.Y + SizeOffset.Y - this.Location.Y);
			} else {
				// The resize cursor shows within 10 pixels of the corner, but a press starts a
				// resize only within 5.
				if ((e.X > this.Width - 10) && (e.Y > this.Height - 10)) {
					this.Cursor = Cursors.SizeNWSE;
				} else {
					this.Cursor = Cursors.Default;
				}
			}
		}
		void MainForm_MouseUp(object sender, MouseEventArgs e) {
			Sizing = false;
			// Clearing the clip lets the cursor move freely again once the resize ends.
			Cursor.Clip = Rectangle.Empty;
		}
		private void button1_Click(object sender, EventArgs e) {
			// A click while the menu is already showing does nothing.
			if (!_menu.Visible) {
				string[] list = new string[10];
				list[0] = "";
				list[1] = "";
				list[2] = "";
				list[3] = "";
				list[4] = "";
				list[5] = "";
				list[6] = "";
				list[7] = "";
				list[8] = "";
				list[9] = "";
				// Items are read from the last one backward, so list[0] is the newest. With 3
				// items, the fourth read uses index -1 and throws. The catch ends the filling and
				// leaves list[3] to list[9] empty.
				try {
					list[0] = (string)aquawulf1.addressBox.Items[aquawulf1.addressBox.Items.Count - 1];
					list[1] = (string)aquawulf1.addressBox.Items[aquawulf1.addressBox.Items.Count - 2];
					list[2] = (string)aquawulf1.addressBox.Items[aquawulf1.addressBox.Items.Count - 3];
					list[3] = (string)aquawulf1.addressBox.Items[aquawulf1.addressBox.Items.Count - 4];
					list[4] = (string)aquawulf1.addressBox.Items[aquawulf1.addressBox.Items.Count - 5];
					list[5] = (string)aquawulf1.addressBox.Items[aquawulf1.addressBox.Items.Count - 6];
					list[6] = (string)aquawulf1.addressBox.Items[aquawulf1.addressBox.Items.Count - 7];
					list[7] = (string)aquawulf1.addressBox.Items[aquawulf1.addressBox.Items.Count - 8];
					list[8] = (string)aquawulf1.addressBox.Items[aquawulf1.addressBox.Items.Count - 9];
					list[9] = (string)aquawulf1.addressBox.Items[aquawulf1.addressBox.Items.Count - 10];
				} catch { }
				_menu.listSetup(list);
				_menu.Show();
				_menu.Visible = true;
				// The button's client position is converted to screen coordinates, which puts the
				// menu just under it.
				_menu.Location = PointToScreen(new Point(button1.Location.X, button1.Location.Y + button1.Height));
			}
		}
		private string _stylePath;
		private Menu _menu;
		private bool Sizing = false;
		private Point SizeOffset = Point.Empty;
	}
}
