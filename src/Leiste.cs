/*
 * Drags its form: the press point is stored, and each left-button move shifts the form by the
 * cursor's offset from it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace waldi.Module {
	public class Leiste : UserControl {
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			_grip = e.Location;
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left) {
				FindForm().Location += new Size(e.X - _grip.X, e.Y - _grip.Y);
			}
		}
		private Point _grip;
	}
}
