/*
 * Exception that carries the WinForms Control it concerns. The static Throw helpers fall back to a
 * plain Exception when the control is null, so callers can pass null without checking first.
 */
using System;
using System.Windows.Forms;

namespace BELLERO {
	public class ControlException : Exception {
		public Control Control;
		public ControlException(Control control, string message)
			: base(message) {
			this.Control = control;
		}
		public ControlException(Control control, string message, Exception innerException)
			: base(message, innerException) {
			this.Control = control;
		}
		/// <summary>
		/// Never returns normally, because both branches throw.
		/// </summary>
		public static void Throw(Control control, string message) {
			if (control != null) {
				throw new ControlException(control, message);
			}
			else {
				throw new Exception(message);
			}
		}
		public static void Throw(Control control, string message, Exception innerException) {
			if (control != null) {
				throw new ControlException(control, message, innerException);
			}
			else {
				throw new Exception(message, innerException);
			}
		}
	}
}
