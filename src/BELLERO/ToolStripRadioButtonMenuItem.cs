using System.Windows.Forms;

namespace BELLERO {
	/// <summary>
	/// A menu item used as one choice of a radio group; MenuUtil checks one item of the group.
	/// </summary>
	public class ToolStripRadioButtonMenuItem : ToolStripMenuItem {
	}
}
