using System.Collections.Generic;
using System.Drawing;

namespace BELLERO {
	/// <summary>
	/// One font of the system's message box family per size, made on first use and shared after.
	/// </summary>
	public class FontPool {
		private static FontPool singleton = new FontPool();
		private Dictionary<float, Font> fonts = new Dictionary<float, Font>();

		public static FontPool Get {
			get { return singleton; }
		}

		public Font GetFont(float sizeInPoints) {
			Font font;
			if (!fonts.TryGetValue(sizeInPoints, out font)) {
				font = new Font(SystemFonts.MessageBoxFont.FontFamily, sizeInPoints);
				fonts.Add(sizeInPoints, font);
			}
			return font;
		}
	}
}
