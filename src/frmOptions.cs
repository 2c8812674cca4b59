/*
 * Binds the property grid straight to Settings.Default, so edits change the live settings at once.
 * The saved flag ties Save to FormClosing: Save stores the settings, sets the flag, lets the owner
 * form apply them and then closes. Every other way out reaches FormClosing with the flag still
 * false and reloads the stored values.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using miniPRO_Dyno_for_Windows.Properties;

namespace norvoTo
{
    /// <summary>
    /// Edits the program's settings (chart axes, gauge scales, auto test times) in a property
    /// grid. Save stores them and applies them to the chart and gauges; Cancel or closing the
    /// window drops the changes.
    /// </summary>
    public partial class frmOptions : Form
    {
        private frmMain owner;
        /// <summary>
        /// Stays false until Save; FormClosing reads it to decide whether to reload.
        /// </summary>
        private bool saved = false;

        public frmOptions(frmMain owner)
        {
            InitializeComponent();
            // Kept so that Save can call the owner's UpdateOptions.
            this.owner = owner;
            // Only the settings themselves, not the other public members of the settings class.
            this.propertyGrid.BrowsableAttributes = new AttributeCollection(new UserScopedSettingAttribute());
            this.propertyGrid.SelectedObject = Settings.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Settings.Default.Save();
            // Set before Close, because Close raises FormClosing, which checks this flag.
            saved = true;
            // Called after Save, so the owner sees the settings as they were just stored.
            owner.UpdateOptions();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // FormClosing reloads once more after this, since saved is still false.
            Settings.Default.Reload();
            this.Close();
        }

        // The grid writes into Settings.Default as the user types, so unsaved edits are undone here.
        private void frmOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!saved)
            {
                Settings.Default.Reload();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.propertyGrid.Size = new System.Drawing.Size(424, 511);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.ToolbarVisible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 511);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(424, 42);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(256, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(337, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 553);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOptions_FormClosing);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.Panel pnlButtons;
        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.Button btnCancel;
    }
}
