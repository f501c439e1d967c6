/*
 * Filters application messages: a left-button-up becomes a MouseUp event carrying the coordinates
 * packed in lParam, and an extended-button press or double-click calls the browser form's back or
 * forward handler. Every path returns false, so messages still reach their target windows.
 */
using System;
using System.Windows.Forms;

using BELLERO;

namespace KeywordTool
{
	class MessageFilter : IMessageFilter
	{
		private const int WM_XBUTTONDBLCLK = 0x020D;
	
		private FormBrowser form;
		private MouseEventHandler mouseUp;
	
		public MessageFilter( FormBrowser form )
		{
			this.form = form;
		}

		public event MouseEventHandler MouseUp
		{
			add{ mouseUp += value; }
			remove{ mouseUp -= value; }
		}

		public bool PreFilterMessage( ref Message m )
		{
			if( m.Msg == WinApi.WM_LBUTTONUP && mouseUp != null )
			{
				MouseEventArgs e = new MouseEventArgs(
					MouseButtons.Left,
					1,
					WinApi.GET_X_LPARAM( m.LParam ),
					WinApi.GET_Y_LPARAM( m.LParam ),
					0
				);
				
				mouseUp.Invoke( this, e );
			}
			
			if( m.Msg == WM_XBUTTONDBLCLK || m.Msg == WinApi.WM_XBUTTONDOWN )
			{
				// wParam carries the MK_ key-state flags; X1 is tested first, so when both X
				// buttons are flagged only the back handler runs.
				uint keys = (uint)m.WParam.ToInt32();
				
				MK key = (MK)(int)keys;
				bool isX1 = ! ((MK.XBUTTON1 & key) == 0);
				bool isX2 = ! ((MK.XBUTTON2 & key) == 0);
				
				if( isX1 )
				{
					form.Back_Click( null, EventArgs.Empty );
					return false;
				}
				
				if( isX2 )
				{
					form.Forward_Click( null, EventArgs.Empty );
					return false;
				}
			}
			
			return false;
		}
	}
}
