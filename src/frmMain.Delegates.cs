/*
 * Declares a private delegate type, nested in the partial main form class, for methods that take
 * one string and return nothing.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using Syncfusion.Windows.Forms.Gauge;
using Syncfusion.Windows.Forms.Tools;
using System.Dynamic;
namespace norvoTo
{
    public partial class frmMain : Form
    {
        #region delegates
        private delegate void LineReceivedEvent(string line);
        #endregion
    }
}
