using System.Drawing;

namespace BELLERO {
	/// <summary>
	/// A window's placement kept between runs. An empty NormalBounds leaves the designer's bounds.
	/// </summary>
	public class WindowSetting {
		public Rectangle NormalBounds = Rectangle.Empty;
		public bool IsFullscreen = false;
		public bool IsMaximized = false;
	}
}
