/*
 * Captures the browser's current rendering, at its full size, as a bitmap.
 */
using System.Drawing;

namespace aquawulf {
	public class Browser : WebBrowser {
		public Bitmap takeSnapshot() {
			Bitmap snapshot = new Bitmap(Width, Height);
			DrawToBitmap(snapshot, new Rectangle(0, 0, Width, Height));
			return snapshot;
		}
	}
}
