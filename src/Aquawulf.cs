using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace aquawulf {
	public class Aquawulf : UserControl {
		public Aquawulf() {
			// MainForm places this control at (0,12), under its 20-pixel strip and its 46x49 button.
			textBox1.SetBounds(48, 10, Width - 52, 21);
			textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			textBox1.KeyDown += new KeyEventHandler(textBox1_KeyDown);
			specialTabControl1.SetBounds(0, 40, Width, Height - 40);
			specialTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			BackColor = Color.Transparent;
			Controls.Add(textBox1);
			Controls.Add(specialTabControl1);
			if (File.Exists(_historyFile)) {
				textBox1.Items.AddRange(File.ReadAllLines(_historyFile));
			}
		}
		void textBox1_KeyDown(object sender, KeyEventArgs e) {
			string address = textBox1.Text;
			if (e.KeyCode != Keys.Enter || address == "") {
				return;
			}
			if (!address.Contains("://")) {
				address = "http://" + address;
			}
			try {
				specialTabControl1.selectedTab.Browser.Url = new Uri(address);
				textBox1.Items.Add(address);
			} catch { }
		}
		public void AquawulfClose(object sender, CancelEventArgs e) {
			Directory.CreateDirectory(Path.GetDirectoryName(_historyFile));
			string[] lines = new string[textBox1.Items.Count];
			textBox1.Items.CopyTo(lines, 0);
			File.WriteAllLines(_historyFile, lines);
		}
		public ComboBox textBox1 = new ComboBox();
		public SpecialTabControl specialTabControl1 = new SpecialTabControl();
		private string _historyFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Aquawulf/history.ini";
	}
}
