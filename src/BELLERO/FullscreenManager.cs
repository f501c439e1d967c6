/*
 * Switches a Form between its normal window and a borderless window that covers one screen, and
 * restores the border style, window state, TopMost and bounds on the way back. NormalBounds is
 * updated from the form's move and resize events, but only while the form is normal and not
 * fullscreen, so maximized or fullscreen geometry never replaces it. StoreSettings and
 * RestoreSettings copy this state to and from a WindowSetting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BELLERO {
	public class FullscreenManager {
		public event EventHandler IsFullscreenChanged;
		private bool fullscreen = false;
		private bool topMost = false;
		private bool topMostOnFullscreen = false;
		private FormBorderStyle styleBeforeFullscreen;
		private FormWindowState stateBeforeFullscreen;
		public Rectangle NormalBounds;
		private Form form;
		public FullscreenManager(Form form) {
			this.form = form;
			this.NormalBounds = form.Bounds;
			form.LocationChanged += LocationChanged;
			form.SizeChanged += SizeChanged;
		}
		public Form Form {
			get {
				return this.form;
			}
		}
		public bool IsFullscreen {
			get {
				return this.fullscreen;
			}
			set {
				SetFullscreen(value);
			}
		}
		public bool TopMost {
			get {
				return this.topMost;
			}
			set {
				this.topMost = value;
			}
		}
		/// <summary>
		/// When full-screening, if true, TopMost is enabled regardless of TopMost property.
		/// </summary>
		public bool TopMostOnFullscreen {
			get {
				return this.topMostOnFullscreen;
			}
			set {
				this.topMostOnFullscreen = value;
				if (this.fullscreen && this.topMostOnFullscreen) {
					form.TopMost = true;
				}
				else if (this.fullscreen && !this.topMostOnFullscreen && !this.topMost) {
					form.TopMost = false;
				}
			}
		}
		public void FlipFullscreen() {
			this.IsFullscreen = !this.IsFullscreen;
		}
		/// <summary>
		/// Change fullscreen status of the form
		/// </summary>
		public void SetFullscreen(bool fullscreen) {
			// A repeated call with the current value returns here, so the saved pre-fullscreen
			// state is not overwritten with fullscreen values.
			if (this.fullscreen == fullscreen) { return; }
			if (fullscreen) {
				// The flag is set before the form is changed so that the LocationChanged and
				// SizeChanged handlers, which fire on the bound changes below, leave NormalBounds
				// alone.
				this.fullscreen = fullscreen;
				stateBeforeFullscreen = form.WindowState;
				styleBeforeFullscreen = form.FormBorderStyle;
				// The form's current TopMost goes into the same field the TopMost property writes,
				// and leaving fullscreen restores it from there.
				topMost = form.TopMost;
				form.FormBorderStyle = FormBorderStyle.None;
				// A maximized or minimized form is made normal first so that the explicit Bounds
				// below take effect.
				if (this.form.WindowState != FormWindowState.Normal) {
					form.WindowState = FormWindowState.Normal;
				}
				// Screen.FromRectangle picks the screen that holds most of the window, and the
				// form then fills that screen.
				Screen s = Screen.FromRectangle(form.Bounds);
				if (topMostOnFullscreen) {
					form.TopMost = true;  // set before Bounds
				}
				form.Bounds = s.Bounds;
			}
			else {
				if (form.TopMost != topMost) {
					form.TopMost = topMost;
				}
				form.WindowState = stateBeforeFullscreen;
				form.FormBorderStyle = styleBeforeFullscreen;
				form.Bounds = NormalBounds;
				// Cleared only after the old bounds are back in place, so the handlers skip the
				// intermediate changes; NormalBounds tracking resumes from here.
				this.fullscreen = fullscreen;
			}
			if (this.IsFullscreenChanged != null) {
				this.IsFullscreenChanged(this, EventArgs.Empty);
			}
		}
		void LocationChanged(object sender, EventArgs e) {
			if (form.WindowState == FormWindowState.Normal && !this.IsFullscreen) {
				this.NormalBounds = form.Bounds;
			}
		}
		void SizeChanged(object sender, EventArgs e) {
			if (form.WindowState == FormWindowState.Normal && !this.IsFullscreen) {
				this.NormalBounds = form.Bounds;
			}
		}
		public void RestoreSettings(WindowSetting setting) {
			// Stored bounds are applied before fullscreen or maximize. While the form is normal
			// this also updates NormalBounds through the resize handlers, so leaving fullscreen
			// later returns to these bounds.
			if (SizeUtil.IsSize(setting.NormalBounds)) {
				form.Bounds = SizeUtil.ForceInside(setting.NormalBounds, FormUtil.DesktopBounds());
			}
			if (setting.IsFullscreen) {
				this.SetFullscreen(true);
			}
			else if (setting.IsMaximized) {
				form.WindowState = FormWindowState.Maximized;
			}
		}
		public void StoreSettings(WindowSetting setting) {
			setting.IsMaximized = (form.WindowState == FormWindowState.Maximized);
			setting.IsFullscreen = this.IsFullscreen;
			setting.NormalBounds = this.NormalBounds;
		}
	}
}
