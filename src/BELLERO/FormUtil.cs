/*
 * Helpers for Windows Forms code: moving and resizing controls, measuring the attached screens,
 * filling combo boxes, reading numbers typed into dialog controls, and walking control trees.
 * Every method is static and the class keeps no state beyond four anchor presets, so calls can be
 * made in any order. Number parsing turns every failure into a ControlException that carries the
 * offending control, with the original exception kept as the inner exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERO
{
    /// <summary>
    /// Control関連のユーティリティ
    /// </summary>
    public class FormUtil
    {
        /// <summary>
        /// Anchored on all four sides, so the control stretches in both directions as its parent
        /// resizes.
        /// </summary>
        public static readonly AnchorStyles AnchorStylesAll   = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        /// <summary>
        /// Pinned to the top and stretched horizontally; the height stays fixed.
        /// </summary>
        public static readonly AnchorStyles AnchorStylesTop   = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        /// <summary>
        /// Pinned to the left and stretched vertically; the width stays fixed.
        /// </summary>
        public static readonly AnchorStyles AnchorStylesLeft  = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        public static readonly AnchorStyles AnchorStylesRight = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;

        /// <summary>
        /// Location returns a Point struct, so the shifted copy must be assigned back for the move
        /// to take effect.
        /// </summary>
        public static void Offset(Control control, int x, int y)
        {
            var pt = control.Location;
            pt.X += x;
            pt.Y += y;
            control.Location = pt;
        }

        /// <summary>
        /// Grows or shrinks by the given deltas and clamps each dimension at zero, e.g. width 10
        /// with x = -15 gives -5, which becomes 0.
        /// </summary>
        public static void OffsetSize(Control control, int x, int y)
        {
            var size = control.Size;
            size.Width  += x;
            size.Height += y;
            if (size.Width < 0) size.Width = 0;
            if (size.Height < 0) size.Height = 0;
            control.Size = size;
        }

        /// <summary>
        /// 全てのディスプレイ領域を結合したRectangleを返します。
        /// </summary>
        /// <returns></returns>
        public static Rectangle DesktopBounds()
        {
            // The union is the bounding box of all screens and can include areas no screen covers,
            // e.g. 1920x1080 at (0,0) plus 1280x1024 at (1920,0) gives (0,0,3200,1080).
            var screens = Screen.AllScreens;
            int n = screens.Length;
            // Returns an empty rectangle at the origin when no screens are reported.
            if (n == 0) return new Rectangle(0, 0, 0, 0);

            var r = screens[0].Bounds;
            for (int i = 1; i < n; i++) 
                r = Rectangle.Union(r, screens[i].Bounds);

            return r;
        }

        /// <summary>
        /// 全てのディスプレイ領域の最大Sizeを返します。
        /// </summary>
        /// <returns></returns>
        public static Size MaxScreenSize()
        {
            var screens = Screen.AllScreens;
            int n = screens.Length;
            if (n == 0) return new Size(0, 0);

            // Width and height are maximised separately, so the result can mix screens: 1920x1080
            // and 1080x1920 give 1920x1920.
            var sz = screens[0].Bounds.Size;
            for (int i = 1; i < n; i++)
            {
                sz.Width = Math.Max(screens[i].Bounds.Width, sz.Width);
                sz.Height = Math.Max(screens[i].Bounds.Height, sz.Height);
            }

            return sz;
        }

        /// <summary>
        /// いずれかのマウスボタンが押されているか
        /// </summary>
        /// <returns></returns>
        public static bool AnyMouseButtonPushed()
        {
            // Only the left, right and middle buttons are tested; the extra X buttons do not count
            // as pushed.
            var buttons = Control.MouseButtons;
            if ((buttons & MouseButtons.Left) != 0) return true;
            if ((buttons & MouseButtons.Right) != 0) return true;
            if ((buttons & MouseButtons.Middle) != 0) return true;
            return false;
        }

        /// <summary>
        /// ComboBox内で完全に一致する項目を選択する
        /// </summary>
        /// <param name="control">ComboBox</param>
        /// <param name="s">項目名</param>
        public static void SelectStringExact(ComboBox control, string s)
        {
            // FindStringExact returns -1 when nothing matches, and assigning -1 to SelectedIndex
            // clears the selection.
            control.SelectedIndex = control.FindStringExact(s);
        }

        /// <summary>
        /// システム上で使えるフォント名を追加
        /// </summary>
        /// <param name="control"></param>
        public static void AddFontNames(ComboBox control)
        {
            var families = FontFamily.Families;
            foreach (var family in families)
            {
                // Families without a Regular style are skipped, and names are appended without
                // clearing existing items.
                if (! family.IsStyleAvailable(FontStyle.Regular)) continue;
                control.Items.Add(family.Name);
            }
        }

        /// <summary>
        /// 列挙値を文字列化してドロップダウンの項目に追加
        /// </summary>
        /// <param name="control"></param>
        /// <param name="values"></param>
        public static void AddValues<T>(ComboBox control, IEnumerable<T> values)
        {
            foreach (var v in values) {
                // Items are stored as the strings from ToString, so SelectedItem later yields
                // text, not the original value.
                control.Items.Add(v.ToString());
            }
        }

        public static void AddInts(ComboBox control, int[] values)
        {
            foreach (var v in values)
            {
                control.Items.Add(v.ToString());
            }
        }

        /// <summary>
        /// Padding分切り詰めたRectangleを返す
        /// </summary>
        public static void SubPadding(ref Rectangle rect, Padding padding)
        {
            // Moves the origin in by the left and top padding and shrinks the size by both sides,
            // e.g. (0,0,100,50) with padding 10 on every side becomes (10,10,80,30).
            rect.X += padding.Left;
            rect.Y += padding.Top;
            rect.Width -= padding.Left + padding.Right;
            rect.Height -= padding.Top + padding.Bottom;
            // When the padding exceeds the size, the width and height are clamped to zero rather
            // than going negative.
            if (rect.Width < 0) rect.Width = 0;
            if (rect.Height < 0) rect.Height = 0;
        }

        /// <summary>
        /// ダイアログ上のコントロールから値を取得する場合に使用する。
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public static int ParseInt(Control ctrl)
        {
            try
            {
                return int.Parse(ctrl.Text);
            }
            catch (Exception e)
            {
                // Format, overflow and null-text failures are all rethrown as a ControlException
                // tied to the control, keeping the original message and inner exception.
                throw new ControlException(ctrl, e.Message, e);
            }
        }

        /// <summary>
        /// 下記の場合、ControlExceptionがスローされる
        /// ・変換できない
        /// ・min未満の場合
        /// ・maxより大きい場合
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static int ParseInt(Control ctrl, int min, int max)
        {
            try
            {
                int n = int.Parse(ctrl.Text);
                // The range checks throw inside the try block, so the catch below wraps them
                // again. The caller still gets a ControlException that carries e.Message, with the
                // range error as its inner exception.
                if (n < min)
                {
                    throw new ControlException(ctrl,
                        string.Format(Properties.Resources.StringNumberTooSmall, min));
                }
                else if (n > max)
                {
                    throw new ControlException(ctrl,
                        string.Format(Properties.Resources.StringNumberTooLarge, max));
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ControlException(ctrl, e.Message, e);
            }
        }

        /// <summary>
        /// ダイアログ上のコントロールから値を取得する場合に使用する
        /// 例外発生箇所に制御を移す場合、ControlExceptionをthrow
        /// その際、innerにもとの例外を保持するため、
        /// メッセージボックスへの出力では所望のメッセージになる
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public static long ParseLong(Control ctrl)
        {
            try
            {
                // Works like ParseInt, but accepts the wider 64-bit range.
                return long.Parse(ctrl.Text);
            }
            catch (Exception e)
            {
                throw new ControlException(ctrl, e.Message, e);
            }
        }

        /// <summary>
        /// 0～9以外ならば-1を返す
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int NoFromKeys(Keys key)
        {
            // Subtracting enum values yields the distance as an int, e.g. Keys.D7 - Keys.D0 = 7
            // and Keys.NumPad5 - Keys.NumPad0 = 5.
            if (key >= Keys.D0 && key <= Keys.D9) return key - Keys.D0;
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9) return key - Keys.NumPad0;
            return -1;
        }

        /// <summary>
        /// Z順(奥→手前)で、最初にposを含んでいてかつ可視なコントロールを返す
        /// </summary>
        /// <param name="controls"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static Control HitTest(Control.ControlCollection controls, Point pos)
        {
            // The first visible match in collection order wins. Bounds is in the parent's client
            // coordinates, so pos must use the same coordinates.
            foreach(Control ctrl in controls)
            {
                if (ctrl.Visible && ctrl.Bounds.Contains(pos))
                {
                    return ctrl;
                }
            }
            return null;
        }

        /// <summary>
        /// いずれかのコントロールがキャプチャ状態なら、trueを返す
        /// </summary>
        /// <param name="controls"></param>
        /// <returns></returns>
        public static bool Capture(IEnumerable<Control> controls)
        {
            foreach (var ctrl in controls)
            {
                // Returns as soon as one control holds mouse capture; an empty sequence gives
                // false.
                if (ctrl.Capture) return true;
            }
            return false;
        }

        /// <summary>
        /// コントロールの子孫要素をすべて列挙する
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static List<Control> GetComponents(Control control)
        {
            // Builds a pre-order list that starts with the control itself and then lists each
            // child's subtree in collection order.
            List<Control> list = new List<Control>();
            list.Add(control);
            foreach (Control childControl in control.Controls)
                list.AddRange(GetComponents(childControl));
            return list;
        }

        /// <summary>
        /// 子要素の子孫要素をすべて列挙する
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static List<Control> GetDescendants(Control control)
        {
            // Same traversal as GetComponents, except the starting control is left out.
            List<Control> list = new List<Control>();
            foreach (Control childControl in control.Controls)
            {
                list.Add(childControl);
                list.AddRange(GetDescendants(childControl));
            }
            return list;
        }

        /// <summary>
        /// Controlの矩形のリストをまとめて返す
        /// </summary>
        /// <param name="controls"></param>
        /// <returns></returns>
        public static Rectangle[] GetBounds(IList<Control> controls)
        {
            int n = controls.Count;
            var rects = new Rectangle[n];
            // Rectangles keep the list's order, and an empty list gives an empty array.
            for (int i = 0; i < n; i ++) rects[i] = controls[i].Bounds;
            return rects;
        }

        /// <summary>
        /// 左上の座標を指定して移動する
        /// ディスプレイをはみ出す場合、はみ出さないような位置に修正する
        /// </summary>
        /// <param name="control"></param>
        /// <param name="pt"></param>
        public static void MoveFormLeftTop(Control control, Point pt)
        {
            // The target rectangle uses the requested position with the control's current size, so
            // only the position is adjusted, never the size.
            var r = new Rectangle(pt, control.Size);
            // The screen is chosen from where the control is now, not from where pt lies.
            var screen = Screen.FromControl(control);
            var bound = screen.Bounds;
            // SizeUtil.Bound adjusts r against the screen bounds, and only the resulting location
            // is applied.
            SizeUtil.Bound(ref r, bound);
            control.Location = r.Location;
        }

        /// <summary>
        /// 右上の座標を指定して移動する
        /// ディスプレイをはみ出す場合、はみ出さないような位置に修正する
        /// </summary>
        /// <param name="control"></param>
        /// <param name="pt"></param>
        public static void MoveFormRightTop(Control control, Point pt)
        {
            // Converts the right edge to a left edge, e.g. pt.X = 1000 with width 300 places the
            // left side at 700.
            MoveFormLeftTop(control, new Point(pt.X - control.Width, pt.Y));
        }


        /// <summary>
        /// 親のTabPageを探す
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static TabPage ParentTab(Control control)
        {
            // The search starts with the control itself, so a TabPage passed in is returned as is.
            // Null is returned when no ancestor is a TabPage or control is null.
            while (control != null)
            {
                TabPage tab = control as TabPage;
                if (tab != null) return tab;
                control = control.Parent;
            }
            return null;
        }

        /// <summary>
        /// Form.Transparencyで、トラックバーのとりうる値以外を
        /// setしようとすると例外になったため追加
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="value"></param>
        public static void SetTrackbarValue(TrackBar tb, int value)
        {
            // Clamps the value into the bar's range before assigning it, e.g. 150 becomes 100 when
            // Minimum is 0 and Maximum is 100.
            if (value > tb.Maximum) value = tb.Maximum;
            if (value < tb.Minimum) value = tb.Minimum;
            tb.Value = value;
        }
    }
}
