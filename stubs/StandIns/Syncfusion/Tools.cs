// Stand-in for Syncfusion.Windows.Forms.Tools (Syncfusion Essential Studio for Windows Forms,
// paid licence): ToolStripRadioButton, a tool strip button that behaves as one of a group of
// radio buttons. Checking one (by a click or by code) unchecks every other ToolStripRadioButton
// on the same tool strip.
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class ToolStripRadioButton : ToolStripButton
    {
        public ToolStripRadioButton()
        {
            this.CheckOnClick = true;
        }

        #region Radio behaviour
        protected override void OnClick(EventArgs e)
        {
            // A click on the checked button keeps it checked, as a radio button does.
            if (this.CheckOnClick && this.Checked)
            {
                this.CheckOnClick = false;
                try
                {
                    base.OnClick(e);
                }
                finally
                {
                    this.CheckOnClick = true;
                }
            }
            else
            {
                base.OnClick(e);
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (this.Checked)
            {
                UncheckOthers();
            }
            base.OnCheckedChanged(e);
        }

        /// <summary>Unchecks the other radio buttons of the strip (or drop-down) holding this one.</summary>
        private void UncheckOthers()
        {
            ToolStripItemCollection items = null;
            if (this.Owner != null)
            {
                items = this.Owner.Items;
            }
            else if (this.Parent != null)
            {
                items = this.Parent.Items;
            }
            else if (this.OwnerItem is ToolStripDropDownItem dropDownItem)
            {
                items = dropDownItem.DropDownItems;
            }
            if (items == null)
            {
                return;
            }
            foreach (ToolStripItem item in items)
            {
                ToolStripRadioButton other = item as ToolStripRadioButton;
                if (other != null && other != this && other.Checked)
                {
                    other.Checked = false;
                }
            }
        }
        #endregion
    }
}
