/*
 * Builds an opaque gray from one value used for red, green and blue.
 */
using System.Drawing;

namespace BELLERO {
	/**
	 * 色処理の共通処理
	 */
	public static class ColorUtil {
		/**
		 * 指定した色をグレー色で置き換える
		 */
		public static Color Gray(int value) {
			return Color.FromArgb(value, value, value);
		}
	}
}
