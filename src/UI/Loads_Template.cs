/*
 * Windows Forms designer layout for a 312 by 311 window holding a multi-column list box, a "Pick
 * load:" label and a "Pick this load" button, which LoadsForm passes to its base as its template.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RAGE_Transportation.UI
{
    public class Loads_Template : Form
    {
        public Loads_Template()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the components container only when disposing is true, then calls the base
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbx_Loads = new System.Windows.Forms.ListBox();
            this.lb_Loads = new System.Windows.Forms.Label();
            this.btn_Pick = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbx_Loads
            // 
            this.lbx_Loads.FormattingEnabled = true;
            this.lbx_Loads.ItemHeight = 9;
            this.lbx_Loads.Location = new System.Drawing.Point(11, 28);
            this.lbx_Loads.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbx_Loads.MultiColumn = true;
            this.lbx_Loads.Name = "lbx_Loads";
            this.lbx_Loads.Size = new System.Drawing.Size(290, 247);
            this.lbx_Loads.TabIndex = 0;
            // 
            // lb_Loads
            // 
            this.lb_Loads.AutoSize = true;
            this.lb_Loads.Location = new System.Drawing.Point(12, 9);
            this.lb_Loads.Name = "lb_Loads";
            this.lb_Loads.Size = new System.Drawing.Size(45, 12);
            this.lb_Loads.TabIndex = 1;
            this.lb_Loads.Text = "Pick load:";
            // 
            // btn_Pick
            // 
            this.btn_Pick.Location = new System.Drawing.Point(12, 280);
            this.btn_Pick.Name = "btn_Pick";
            this.btn_Pick.Size = new System.Drawing.Size(288, 23);
            this.btn_Pick.TabIndex = 2;
            this.btn_Pick.Text = "Pick this load";
            this.btn_Pick.UseVisualStyleBackColor = true;
            // 
            // Loads_Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 9F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 311);
            this.Controls.Add(this.btn_Pick);
            this.Controls.Add(this.lb_Loads);
            this.Controls.Add(this.lbx_Loads);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "Loads_Template";
            this.Text = "Pick load";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private ListBox lbx_Loads;
        private Label lb_Loads;
        private Button btn_Pick;
        #endregion
    }
}
