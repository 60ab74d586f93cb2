/*
 * Builds a borderless, topmost popup whose button column sizes the form. The column holds fixed
 * command buttons followed by ten slots for recent addresses. Every button raises MenuSelected
 * with itself as sender, so a listener tells the choices apart by the button's text.
 */
using System;
using System.Windows.Forms;

namespace AquawulfBrowserTabs {
	public class Menu : Form {
		public Menu() {
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_buttons.AutoSize = true;
			_buttons.FlowDirection = FlowDirection.TopDown;
			_buttons.WrapContents = false;
			Controls.Add(_buttons);
			foreach (string command in new string[] { "New Tab", "Open File", "Save As", "Snapshot", "Refresh", "Clear History", "Guide", "About", "Exit" }) {
				addButton(command);
			}
			for (int i = 0; i < _recent.Length; i++) {
				_recent[i] = addButton("");
			}
		}
		private Button addButton(string text) {
			Button button = new Button();
			button.Text = text;
			button.Width = 240;
			button.Margin = Padding.Empty;
			button.Click += delegate {
				if (MenuSelected != null) {
					MenuSelected(button, EventArgs.Empty);
				}
			};
			_buttons.Controls.Add(button);
			return button;
		}
		public void listSetup(string[] list) {
			for (int i = 0; i < _recent.Length; i++) {
				// The list must hold at least ten entries, and an empty string hides its slot, so
				// fewer addresses leave the trailing slots hidden.
				_recent[i].Text = list[i];
				_recent[i].Visible = list[i] != "";
			}
		}
		public event EventHandler MenuSelected;
		private FlowLayoutPanel _buttons = new FlowLayoutPanel();
		private Button[] _recent = new Button[10];
	}
}
