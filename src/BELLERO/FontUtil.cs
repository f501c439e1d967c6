/*
 * Changes a ContainerControl's font with automatic scaling switched off, then restores the
 * previous AutoScaleMode. ChangeFontUseAscent instead scales the controls itself, using measured
 * width and cell ascent.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BELLERO {
	public static class FontUtil {
		// 自動スケーリングせずにフォントを設定します。
		public static void ChangeFontNoSize(ContainerControl form, Font font) {
			AutoScaleMode prev = form.AutoScaleMode;
			form.AutoScaleMode = AutoScaleMode.None;
			form.Font = font;
			form.AutoScaleMode = prev;
		}

		// セルの昇を指定してフォントを変更します。
		public static void ChangeFontUseAscent(ContainerControl form, Font font) {
			AutoScaleMode prev = form.AutoScaleMode;
			form.AutoScaleMode = AutoScaleMode.None;

			using (Graphics g = form.CreateGraphics()) {
				Font prevFont = form.Font;
                Font newFont = font;

				float prevCellAscent = FontUtil.GetCellAscent(prevFont);
				SizeF prevSize = g.MeasureString("あ", prevFont);

				float newCellAscent = FontUtil.GetCellAscent(newFont);
				SizeF newSize = g.MeasureString("あ", newFont);

				SizeF ratio = new SizeF();
				ratio.Width = newSize.Width / prevSize.Width;
				// Width follows the measured width of one character and height the ratio of cell
				// ascents, so an ascent going from 9 to 12 scales heights by 1.33.
				ratio.Height = newCellAscent / prevCellAscent;

				form.Font = newFont;
				form.Scale(ratio);				
			}

			form.AutoScaleMode = prev;
		}

		// フォントに設定されたセルの昇の長さを取得する
		public static float GetCellAscent(Font font) {
			FontStyle fontStyle = font.Style;
			FontFamily fontFamily = font.FontFamily;
            // Ascent in design units over em height, times font size: size 12 with an ascent of
            // 1638 out of 2048 gives 9.6.
            return font.Size * fontFamily.GetCellAscent(fontStyle) / fontFamily.GetEmHeight(fontStyle);
		}
	}
}
