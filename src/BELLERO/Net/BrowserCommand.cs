/*
 * Base for commands that act on a WebBrowser: the form becomes the Command parent for error
 * dialogs, and the browser is kept for subclasses.
 */
using System.Windows.Forms;
using BELLERO;

namespace BELLERO.Net
{
    /// <summary>
    /// Webブラウザ関係のコマンド基底クラス
    /// </summary>
    public abstract class BrowserCommand : Command
    {
        protected WebBrowser webBrowser;

        public BrowserCommand(Form form, WebBrowser webBrowser) : base(form)
        {
            this.webBrowser = webBrowser;
        }
    }
}
