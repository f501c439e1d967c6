/*
 * Turns menu and mouse events into command runs. Every handler ends in Click, which stores the
 * sender and event args and then calls Do. Do runs DoImpl(true) and shows any exception in an
 * error dialog owned by parent; SilentDo discards it instead. Can runs DoImpl(false) and reports
 * only whether it threw, so subclasses refuse by throwing before the exec check. IsRClicked reads
 * the args saved by the latest Click.
 */
using System;
using System.Windows.Forms;
using KeywordTool;

namespace BELLERO
{
	/// <summary>
	/// メニューの処理基本クラス
	/// </summary>
	public abstract class Command
	{
		/// <summary>
		/// Owner control, passed to FormError so error dialogs show over it.
		/// </summary>
		protected Control				parent;
		protected EventArgs				e;
		protected object				sender;

		public Command(Control parent)
		{
			this.parent = parent;
		}

		public abstract 
			void DoImpl(bool exec);

		public virtual
			void ConnectMenu(ToolStripMenuItem item)
		{
			ConnectMenuL(item);
		}

		/// <summary>
		/// Any exception counts as "not available", so DoImpl(false) must throw exactly when
		/// running would fail, and must change nothing.
		/// </summary>
		public
			bool Can()
		{
			try
			{
				DoImpl(false);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public
			void Do()
		{
			try
			{
				DoImpl(true);
			}
			catch(Exception exception)
			{
				new FormError().ShowDialog(parent, "",
					exception);
			}
		}

		public
			void SilentDo()
		{
			try
			{
				DoImpl(true);
			}
			catch {}
		}

		/// <summary>
		/// False when the last Click came from a plain EventArgs, such as a menu Click, because the
		/// cast gives null.
		/// </summary>
		public
			bool IsRClicked
		{
			get
			{
				MouseEventArgs mouse = this.e as MouseEventArgs;
				return mouse != null && mouse.Button == MouseButtons.Right;
			}
		}

		public
			void Click(object sender, EventArgs e)
		{
			this.e = e;
			this.sender = sender;
			Do();
		}

		public void MouseDownL(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			Click(sender, e);
		}

		public void MouseDownR(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right) return;
			Click(sender, e);
		}

		public void MenuMouseDownR(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right) return;
			MenuUtil.Close(sender as ToolStripMenuItem);
			Click(sender, e);
		}

		public void ConnectMenuL(ToolStripMenuItem item)
		{
			item.Click += Click;
		}

		public void ConnectMenuLR(ToolStripMenuItem item)
		{
			item.Click += Click;
			item.MouseDown += MenuMouseDownR;
		}
	}
}
