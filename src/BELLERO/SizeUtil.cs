/*
 * Integer geometry helpers for clamping, scaling, centering, aspect-ratio fitting and distance
 * from a rectangle. Fitting rests on the ref-based FitSize, which shrinks one side to keep the
 * source ratio and reports the leftover gap. FitSize(Size, Size, int) chooses which window side is
 * passed as the first side, and CenterRect and AlignRect then place the fitted size. Mul and
 * MulDiv truncate toward zero when they cast to int.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BELLERO {
	/**
	 * サイズに関するユーティリティクラス。
	 */
	public class SizeUtil {
		/**
		 * 指定したサイズが等しいとみなすかどうかを
		 * 指定したしきい値で計算する。
		 */
		public static bool AlmostEquals(Size x, Size y, int threshold) {
			// The threshold is inclusive: widths 100 and 103 with threshold 3 count as equal.
			if(Math.Abs(x.Width - y.Width) > threshold) {
				return false;
			}
			if(Math.Abs(x.Height - y.Height) > threshold) {
				return false;
			}
			return true;
		}

		/**
		 * 指定した位置が全体の何%か計算する。
		 */
		public static double CalcRate(int x, int size, int pos) {
			// Gives pos as a fraction of the span from x to x+size, clamped to 0..1; x=10,
			// size=100, pos=35 gives 0.25.
			if(pos <= x) {
				return 0;
			}
			if(pos >= x+size) {
				return 1;
			}
			return (double)(pos-x) / size;
		}

		/** 
		 * 指定したサイズが全体の何%か計算する(横幅・縦幅のうち、
		 * 大きい方で計算する)
		 */
		public static double CalcRate(Size dividend, Size divisor) {
			// Only dividend's longer side picks the ratio, and divisor's shape is not considered;
			// with double division a zero divisor side gives infinity or NaN instead of an
			// exception.
			if(dividend.Width > dividend.Height) {
				return (double)dividend.Width/divisor.Width;
			}else{
				return (double)dividend.Height/divisor.Height;
			}
		}

		/**
		 * 指定したポイントのXY座標を範囲内に収める。
		 */
		public static void Bound(ref Point pt, Rectangle rect) {
			// Clamps into a half-open range, so the largest allowed X is Right-1; for a rect
			// spanning 0..100, X=150 becomes 99.
			if(pt.X < rect.X) {
				pt.X = rect.X;
			}else if(pt.X >= rect.Right) {
				pt.X = rect.Right-1;
			}
			if(pt.Y < rect.Y) {
				pt.Y = rect.Y;
			}else if(pt.Y >= rect.Bottom) {
				pt.Y = rect.Bottom-1;
			}
		}

		/**
		 * 指定したポイントのXY座標を範囲内に収める。
		 * 補正が行われた場合、trueが返る
		 */
		public static bool BoundChk(ref Point pt, Rectangle rect) {
			Point prevPt = pt;
			Bound(ref pt, rect);
			// Point equality compares both coordinates, so true means at least one axis was
			// clamped.
			return prevPt != pt;
		}

		/**
		 * 矩形を与えられた画面に収める(横方向のみ)
		 */
		public static void Bound(ref Rectangle rect, Rectangle screen) {
			// The right edge is handled first and the left edge last, so a rectangle wider than
			// the screen ends up aligned to the screen's left.
			if(rect.Right > screen.Right) {
				rect.X = screen.Right - rect.Width;
			}
			if(rect.X < screen.X) {
				rect.X = screen.X;
			}
		}

		/**
		 * 矩形の内側(指定幅分を除く)の矩形を取得する
		 */
		public static Rectangle InnerRectIf(Rectangle rect, int size) {
			Rectangle rcRet = rect;
			// Each axis shrinks only when more than 2*size remains; width 10 with size 5 stays 10.
			if(rcRet.Width > size*2) {
				rcRet.X += size;
				rcRet.Width -= size*2;
			}
			if(rcRet.Height > size*2) {
				rcRet.Y += size;
				rcRet.Height -= size*2;
			}
			return rcRet;
		}

		/**
		 * 指定したポイント同士を減算する。
		 */
		public static Point Sub(Point x, Point y) {
			return new Point(x.X-y.X, x.Y-y.Y);
		}
		/**
		 * 指定したポイントを正負反転する。
		 */
		public static Point Negate(Point pos) {
			return new Point(-pos.X, -pos.Y);
		}

		/**
		 * 指定したサイズを指定したレートで実数乗算を行う
		 */
		public static Size Mul(Size size, float rate) {
			// The cast truncates toward zero, so 0.5 times 101 gives 50.
			return new Size((int)(rate*size.Width), (int)(rate*size.Height));
		}
		/**
		 * 指定したサイズを指定したレートで実数乗算を行う
		 */
		public static Size Mul(Size size, double rate) {
			return new Size((int)(rate*size.Width), (int)(rate*size.Height));
		}
		/**
		 * 指定したサイズを指定したレートで実数乗算を行う
		 */
		public static Rectangle Mul(Rectangle rect, double rate) {
			return new Rectangle((int)(rate*rect.X), (int)(rate*rect.Y),
				(int)(rate*rect.Width), (int)(rate*rect.Height));
		}
		/**
		 * 指定したサイズを指定したレートで実数乗算を行う
		 */
		public static RectangleF MulF(Rectangle rect, double rate) {
			return new RectangleF((float)(rate*rect.X), (float)(rate*rect.Y),
				(float)(rate*rect.Width), (float)(rate*rect.Height));
		}

		/**
		 * 指定したサイズを指定したレートで整数乗除算を行う
		 */
		public static int MulDiv(int x, int mul, int div) {
			// The product is formed in double, so x*mul cannot overflow int before the division;
			// the quotient is truncated.
			return (int)((double)x*mul/div);
		}
		/**
		 * 指定したサイズを指定したレートで整数乗除算を行う
		 */
		public static Rectangle MulDiv(Rectangle rect, Size sizeMul, Size sizeDiv) {
			return new Rectangle(
				MulDiv(rect.X, sizeMul.Width, sizeDiv.Width),
				MulDiv(rect.Y, sizeMul.Height, sizeDiv.Height),
				MulDiv(rect.Width, sizeMul.Width, sizeDiv.Width),
				MulDiv(rect.Height, sizeMul.Height, sizeDiv.Height)
			);	
		}

		/**
		 * 指定したサイズを指定した値(縦横同じ値)で増減算を行う
		 */
		public static void Inflate(ref Size size, int value) {
			// A negative value shrinks both sides by the same amount.
			size.Width += value;
			size.Height += value;
		}

		/**
		 * 指定したサイズが有効な値かを返す。
		 * 幅(渦)が0以下の場合、falseを返す。
		 */
		public static bool IsSize(Size size) {
			return size.Width > 0 && size.Height > 0;
		}
		/**
		 * 指定したサイズが有効な値かを返す。
		 * 幅(渦)が0以下の場合、falseを返す。
		 */
		public static bool IsSize(Rectangle rect) {
			return rect.Width > 0 && rect.Height > 0;
		}

		/**
		 * 指定したビットマップの矩形を返す
		 */
		public static Rectangle Rect(Bitmap bitmap) {
			if(bitmap == null) {
				return Rectangle.Empty;
			}
			// Null gives Rectangle.Empty, which IsSize rejects.
			return new Rectangle(Point.Empty, bitmap.Size);
		}

		/**
		 * 指定したサイズが縦長かどうかを判定する
		 */
		public static bool IsPortrait(Size size) {
			return size.Height > size.Width;
		}

		/**
		 * 指定したサイズの縦と横のうち、小さい方を取得する
		 */
		public static int Min(Size size) {
			return Math.Min(size.Width, size.Height);
		}

		/**
		 * サイズ同士の比(横幅/縦幅)のうち、小さい方を取得する
		 */
		public static Size MinProportion(Size size1, Size size2) {
			// 比較する値が細かくなるので、除算を行う
			if(Proportion(size1) > Proportion(size2)) {
				// size2 has the smaller width-to-height ratio; on a tie size1 is returned.
				return size2;
			}else{
				return size1;
			}
		}

		/**
		 * サイズの比を取得する(横幅/縦幅)
		 */
		public static double Proportion(Size size) {
			// A zero height gives Infinity or NaN rather than an exception, because the division
			// is done in double.
			return (double)size.Width / size.Height;
		}

		/**
		 * 指定した2つのサイズの比を取得する
		 */
		public static double FitRate(Size window, Size content) {
			double widthRate = (double)window.Width/content.Width;
			double heightRate = (double)window.Height/content.Height;
			// Taking the smaller scale makes the content fit both ways; a window of 800x600 and
			// content of 400x400 give min(2, 1.5) = 1.5.
			return Math.Min(widthRate, heightRate);
		}

		/**
		 * サイズを調整し、あいた部分を返す(wa/sa = wb/sb)
		 */
		public static void FitSize(ref int wa, ref int wb, int sa, int sb, out int diff) {
			// Keeps wa/sa = wb/sb. With wa=400, wb=300, sa=200, sb=100, newB is 200, so wb becomes
			// 200 and diff is 100.
			int newB = Util.MulDivRound(wa, sb, sa);
			if(newB <= wb) {
				// 作ったサイズよりも小さい場合はそのままつめる
				diff = wb-newB;
				wb = newB;
				return;
			}
			// そうでなければ、window側のサイズを狭めてつぶれた部分をつめる
			int newA = Util.MulDivRound(wb, sa, sb);
			if(newA > wa) {
				newA = wa; // 幅は増やさない!!
			}
			// In this branch wb is kept and the gap comes from wa; with wa=400, wb=100, sa=200,
			// sb=100, newB=200 exceeds 100, so newA=200, diff=200 and wa becomes 200.
			diff = wa - newA;
			wa = newA;
		}

		/**
		 * 指定したウィンドーの大きさに収まるようなサイズを返す。
		 * また、余白がthreshold以下ならば、windowを返す
		 */
		public static Size FitSize(Size window, Size src, int threshold) {
			// A zero source side would make the ratio math divide by zero, so an empty size is
			// returned first.
			if(src.Width == 0 || src.Height == 0) {
				return new Size(0,0);
			}
			int width = window.Width;
			int height = window.Height;
			int diff;
			// The window's longer side is passed as the a side; a square window passes height.
			if(width > height) { // 横長
				FitSize(ref width, ref height, src.Width, src.Height, out diff);
			}else{
				FitSize(ref height, ref width, src.Height, src.Width, out diff);
			}
			// A small leftover gap is ignored so the content fills the window; diff 3 with
			// threshold 5 returns window unchanged.
			if(diff <= threshold) {
				return window;
			}
			return new Size(width, height);
		}
		
		/**
		 * 指定したウィンドーの大きさに収まるようなサイズを返す。
		 * また、余白がthreshold以下ならば、windowを返す
		 * (アスペクト比を維持し、短い方が長い方よりも大きくならないようにする)
		 */
		public static Size FullSize(Size window, Size src, int threshold) {
			Size result = new Size(0,0);
			if(src.Width == 0 || src.Height == 0) {
				return result;
			}
			result.Width = window.Width;
			// Unlike FitSize this covers the window: it scales to full width, or to full height if
			// that is too short, and one side overflows by diff; window 800x600 with src 400x400
			// gives height 800 and diff 200.
			result.Height = (result.Width*src.Height)/src.Width;
			int diff;
			if(result.Height >= window.Height) {
				diff = result.Height - window.Height;
			}else{
				result.Height = window.Height;
				result.Width = (result.Height*src.Width)/src.Height;
				diff = result.Width - window.Width;
			}
			if(diff <= threshold) {
				return window;
			}
			return result;
		}

		/**
		 * 指定した矩形の中央に来るように寄せるポイントを取得する。
		 */
		public static Point CenteringX(Rectangle rect, Rectangle src) {
			// Only X is centered, and Y is taken from src unchanged.
			return new Point(
				rect.X+(rect.Width-src.Width)/2,
				src.Y
			);
		}

		/**
		 * 指定した矩形の中央に来るように寄せるポイントを取得する。
		 */
		public static Point Centering(Rectangle rect, Size src) {
			// Integer division truncates, so with an odd positive gap the extra pixel falls on the
			// right or bottom; a src larger than rect gives a point before rect.X or rect.Y.
			return new Point(
				rect.X+(rect.Width-src.Width)/2,
				rect.Y+(rect.Height-src.Height)/2
			);
		}
		/**
		 * 指定した矩形の中央に来るように寄せるポイントを取得する。
		 */
		public static Point CenteringBounds(Rectangle rect, Size src, Rectangle screen) {
			Rectangle r = CenteringRect(rect, src);
			// This Bound only corrects X, so the centered rectangle may still run off the screen
			// vertically.
			Bound(ref r, screen);
			return r.Location;
		}

		/**
		 * 指定したサイズの矩形を中央に寄せた矩形を取得する
		 */
		public static Rectangle CenteringRect(Rectangle rect, Size src) {
			return new Rectangle(Centering(rect, src), src);
		}

		/**
		 * ウィンドー内におさまる中央の矩形を返す
		 * しきい値以下ならば、引数をそのまま返す
		 */
		public static Rectangle CenterRect(Rectangle rectWindow, Size src, int threshold) {
			// When the gap is within threshold FitSize returns the whole window size, and the
			// result then equals rectWindow.
			Size size = FitSize(rectWindow.Size, src, threshold);
			return new Rectangle(
				rectWindow.X + (rectWindow.Width - size.Width)/2,
				rectWindow.Y + (rectWindow.Height - size.Height)/2,
				size.Width,
				size.Height
			);
		}

		/**
		 * ウィンドー内におさまり、指定した位置に寄せた矩形を返す
		 */
		public static Rectangle AlignRect(StringAlignment align, Rectangle rectWindow, Size src, int threshold) {
			Size size = FitSize(rectWindow.Size, src, threshold);
			// Alignment only moves X, and Y is always centered; any value other than Near or Far
			// is centered.
			switch(align) {
			case StringAlignment.Near:
				return new Rectangle(
					rectWindow.X,
					rectWindow.Y + (rectWindow.Height - size.Height)/2,
					size.Width,
					size.Height
				);
			case StringAlignment.Far:
				return new Rectangle(
					rectWindow.X + rectWindow.Width - size.Width,
					rectWindow.Y + (rectWindow.Height - size.Height)/2,
					size.Width,
					size.Height
				);
			case StringAlignment.Center:
			default:
				return new Rectangle(
					rectWindow.X + (rectWindow.Width - size.Width)/2,
					rectWindow.Y + (rectWindow.Height - size.Height)/2,
					size.Width,
					size.Height
				);
			}
		}

		/**
		 * 指定した矩形をwindow内に収まるように強制的に移動する
		 */
		public static Rectangle ForceInside(Rectangle src, Rectangle window) {
			// The size is cut down first, so moving back from the right or bottom cannot push the
			// rectangle past the left or top.
			if(src.Width > window.Width) {
				src.Width = window.Width;
			}
			if(src.Height > window.Height) {
				src.Height = window.Height;
			}
			if(src.X < window.X) {
				src.X = window.X;
			}
			if(src.Y < window.Y) {
				src.Y = window.Y;
			}
			if(src.Right > window.Right) {
				src.X -= src.Right - window.Right;
			}
			if(src.Bottom > window.Bottom) {
				src.Y -= src.Bottom - window.Bottom;
			}
			return src;
		}

		/**
		 * 指定した矩形から指定した点への距離を求める
		 */
		public static int Distance(int left, int width, int x) {
			// Distance on one axis from x to a half-open span, 0 inside; past the end it counts
			// from the last covered pixel, so left=10, width=5, x=16 gives 2. With a negative
			// width the span runs leftward from left.
			if(width >= 0) {
				if(x < left) {
					return left-x;
				}else if(x >= left+width) {
					return (x-left-width)+1;
				}else{
					return 0;
				}
			}else{
				if(x <= left+width) {
					return (left+width-x)+1;
				}else if(x > left) {
					return x-left;
				}else{
					return 0;
				}
			}
		}

		/**
		 * 指定した矩形から指定した点への距離を求める
		 */
		public static int DistanceX(Rectangle rect, Point pt) {
			return Distance(rect.X, rect.Width, pt.X);
		}
		/**
		 * 指定した矩形から指定した点への距離を求める
		 */
		public static int DistanceY(Rectangle rect, Point pt) {
			return Distance(rect.Y, rect.Height, pt.Y);
		}

		/**
		 * 指定した矩形から指定した点への距離を求める
		 */
		public static void Distance(out int x, out int y, Rectangle rect, Point pt) {
			x = DistanceX(rect, pt);
			y = DistanceY(rect, pt);
		}

		/**
		 * 指定した矩形から指定した点への距離のうち平方根を
		 * 計算しないものを返す
		 */
		public static double DistanceSq(Rectangle rect, Point pt) {
			int x, y;
			Distance(out x, out y, rect, pt);
			// Offsets of 3 and 4 give 25, not 5.
			return x*x + y*y;
		}

		/**
		 * アライメントに沿って、フィットさせたサイズを配置するための座標を計算する。
		 */
		public static int CalcPos(int winPos, int winSize, int srcSize, StringAlignment align) {
			// Near and any unlisted value keep winPos; Far lines up the end of src with the end of
			// the window.
			switch(align) {
			case StringAlignment.Near:
			default:
				return winPos;
			case StringAlignment.Center:
				return winPos + (winSize-srcSize)/2;
			case StringAlignment.Far:
				return winPos + winSize - srcSize;
			}
		}
	}
}
