/*
 * Small drawing helpers for negating a point, rounding a float size up to whole pixels, and
 * building neighbor-offset lists. Each larger offset list is built by calling the next smaller one
 * and appending to it. Results therefore come back in a fixed order: 4 axis neighbors, then 4
 * diagonals, then 4 two-step axis offsets, then 4 two-step diagonals, for 16 in the largest list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BELLERO {
	/**
	 * 画像系の共通処理
	 */
	public class DrawingUtil {
		/**
		 * 指定したポイントを正負反転する。
		 */
		public static Point Negate(Point pt) {
			return new Point(-pt.X, -pt.Y);
		}

		/**
		 * 指定したサイズの小数点以下を切り上げる
		 */
		public static Size Ceiling(SizeF size) {
			// Each side is rounded up on its own, so 2.1 by 3.0 becomes 3 by 3.
			return new Size((int)Math.Ceiling(size.Width),
				(int)Math.Ceiling(size.Height)
			);
		}

		/**
		 * 隣接するピクセルの座標のセットを返す。
		 */
		public static List<SizeF> GetNeighborOffsets1A() {
			// Each call returns a new list, so callers may change it without affecting later
			// calls.
			List<SizeF> offsets = new List<SizeF>();
			offsets.Add(new SizeF(-1,0));
			offsets.Add(new SizeF(0,1));
			offsets.Add(new SizeF(1,0));
			offsets.Add(new SizeF(0,-1));
			return offsets;
		}

		/**
		 * 隣接するピクセルの座標のセットを返す。
		 */
		public static List<SizeF> GetNeighborOffsets1B() {
			List<SizeF> offsets = GetNeighborOffsets1A();
			offsets.Add(new SizeF(-1,-1));
			offsets.Add(new SizeF(-1, 1));
			offsets.Add(new SizeF( 1, 1));
			offsets.Add(new SizeF( 1,-1));
			return offsets;
		}

		/**
		 * 隣接するピクセルの座標のセットを返す。
		 * (1ピクセル先)
		 */
		public static List<SizeF> GetNeighborOffsets2A() {
			List<SizeF> offsets = GetNeighborOffsets1B();
			offsets.Add(new SizeF(-2,0));
			offsets.Add(new SizeF(0,2));
			offsets.Add(new SizeF(2,0));
			offsets.Add(new SizeF(0,-2));
			return offsets;
		}

		/**
		 * 隣接するピクセルの座標のセットを返す。
		 * (1ピクセル先)
		 */
		public static List<SizeF> GetNeighborOffsets2B() {
			List<SizeF> offsets = GetNeighborOffsets2A();
			offsets.Add(new SizeF(-2,-2));
			offsets.Add(new SizeF(-2, 2));
			offsets.Add(new SizeF( 2, 2));
			offsets.Add(new SizeF( 2,-2));
			return offsets;
		}
	}
}
