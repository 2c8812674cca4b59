/*
 * A plain window whose only child is a Syncfusion PdfViewerControl docked to fill the 900 by 700
 * client area; the control is a public field, so code holding the form works with the viewer
 * directly.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.PdfViewer;

namespace norvoTo
{
    /// <summary>
    /// Shows the summary PDF; the owner loads the file into pdfViewerControl (and may print it).
    /// </summary>
    public partial class frmPDFViewer : Form
    {
        private frmMain owner;

        public frmPDFViewer(frmMain owner)
        {
            this.owner = owner;
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The viewer is not added to this container; base.Dispose releases it as a child
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        public Syncfusion.Windows.Forms.PdfViewer.PdfViewerControl pdfViewerControl;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pdfViewerControl = new Syncfusion.Windows.Forms.PdfViewer.PdfViewerControl();
            this.SuspendLayout();
            // 
            // pdfViewerControl
            // 
            this.pdfViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewerControl.Location = new System.Drawing.Point(0, 0);
            this.pdfViewerControl.Name = "pdfViewerControl";
            this.pdfViewerControl.Size = new System.Drawing.Size(900, 700);
            this.pdfViewerControl.TabIndex = 0;
            // 
            // frmPDFViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.pdfViewerControl);
            this.Name = "frmPDFViewer";
            this.Text = "Summary PDF";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
