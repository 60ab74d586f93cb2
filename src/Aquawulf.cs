/*
 * Hosts an address box above a tab panel and remembers entered addresses between runs. The
 * constructor loads the list from a history file in the user's personal folder. Enter loads the
 * typed address into the selected tab and lists it. AquawulfClose, shaped as a closing handler,
 * writes the whole list back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace aquawulf {
	public class Aquawulf : UserControl {
		public Aquawulf() {
			// MainForm places this control at (0,12), under its 20-pixel strip and its 46x49 button.
			addressBox.SetBounds(48, 10, Width - 52, 21);
			addressBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			addressBox.KeyDown += new KeyEventHandler(addressBox_KeyDown);
			specialTabControl1.SetBounds(0, 40, Width, Height - 40);
			specialTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			BackColor = Color.Transparent;
			Controls.Add(addressBox);
			Controls.Add(specialTabControl1);
			if (File.Exists(_historyFile)) {
				addressBox.Items.AddRange(File.ReadAllLines(_historyFile));
			}
		}
		void addressBox_KeyDown(object sender, KeyEventArgs e) {
			string address = addressBox.Text;
			if (e.KeyCode != Keys.Enter || address == "") {
				return;
			}
			if (!address.Contains("://")) {
				address = "http://" + address;
			}
			try {
				specialTabControl1.selectedTab.Browser.Url = new Uri(address);
				addressBox.Items.Add(address);
			} catch { }
		}
		public void AquawulfClose(object sender, CancelEventArgs e) {
			// WriteAllLines doesn't create folders, so the folder is made first.
			Directory.CreateDirectory(Path.GetDirectoryName(_historyFile));
			string[] lines = new string[addressBox.Items.Count];
			addressBox.Items.CopyTo(lines, 0);
			File.WriteAllLines(_historyFile, lines);
		}
		public ComboBox addressBox = new ComboBox();
		public SpecialTabControl specialTabControl1 = new SpecialTabControl();
		private string _historyFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Aquawulf/history.ini";
	}
}
