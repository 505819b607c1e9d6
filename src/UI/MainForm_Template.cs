/*
 * Windows Forms designer layout for the main window, with Status, Account and Load labels, value
 * labels that start as "Off", "default" and "none", and buttons to switch on or off, pick an
 * account and pick a load, all using an 18 px font.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RAGE_Transportation.UI
{
    public class MainForm_Template : Form
    {
        public MainForm_Template()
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

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label lb_Status;
        private Label lb_Acc;
        private Label lb_Load;
        private Button btn_Acc;
        private Label lb_Status_e;
        private Label lb_Acc_e;
        private Label lb_Load_e;
        private Button btn_Load;
        private Button btn_ON;
        /// <summary>
        /// The escaped "On\\Off" shows as the text On\Off on the button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Status = new System.Windows.Forms.Label();
            this.lb_Acc = new System.Windows.Forms.Label();
            this.lb_Load = new System.Windows.Forms.Label();
            this.btn_Acc = new System.Windows.Forms.Button();
            this.lb_Status_e = new System.Windows.Forms.Label();
            this.lb_Acc_e = new System.Windows.Forms.Label();
            this.lb_Load_e = new System.Windows.Forms.Label();
            this.btn_Load = new System.Windows.Forms.Button();
            this.btn_ON = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_Status
            // 
            this.lb_Status.AutoSize = true;
            this.lb_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Status.Location = new System.Drawing.Point(18, 40);
            this.lb_Status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Status.Name = "lb_Status";
            this.lb_Status.Size = new System.Drawing.Size(66, 22);
            this.lb_Status.TabIndex = 0;
            this.lb_Status.Text = "Status:";
            // 
            // lb_Acc
            // 
            this.lb_Acc.AutoSize = true;
            this.lb_Acc.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Acc.Location = new System.Drawing.Point(17, 69);
            this.lb_Acc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Acc.Name = "lb_Acc";
            this.lb_Acc.Size = new System.Drawing.Size(80, 22);
            this.lb_Acc.TabIndex = 1;
            this.lb_Acc.Text = "Account:";
            // 
            // lb_Load
            // 
            this.lb_Load.AutoSize = true;
            this.lb_Load.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Load.Location = new System.Drawing.Point(18, 98);
            this.lb_Load.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Load.Name = "lb_Load";
            this.lb_Load.Size = new System.Drawing.Size(55, 22);
            this.lb_Load.TabIndex = 2;
            this.lb_Load.Text = "Load:";
            // 
            // btn_Acc
            // 
            this.btn_Acc.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_Acc.Location = new System.Drawing.Point(183, 89);
            this.btn_Acc.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_Acc.Name = "btn_Acc";
            this.btn_Acc.Size = new System.Drawing.Size(130, 36);
            this.btn_Acc.TabIndex = 4;
            this.btn_Acc.Text = "Pick account";
            this.btn_Acc.UseVisualStyleBackColor = true;
            // 
            // lb_Status_e
            // 
            this.lb_Status_e.AutoSize = true;
            this.lb_Status_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Status_e.Location = new System.Drawing.Point(81, 40);
            this.lb_Status_e.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Status_e.Name = "lb_Status_e";
            this.lb_Status_e.Size = new System.Drawing.Size(34, 22);
            this.lb_Status_e.TabIndex = 6;
            this.lb_Status_e.Text = "Off";
            // 
            // lb_Acc_e
            // 
            this.lb_Acc_e.AutoSize = true;
            this.lb_Acc_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Acc_e.Location = new System.Drawing.Point(97, 69);
            this.lb_Acc_e.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Acc_e.Name = "lb_Acc_e";
            this.lb_Acc_e.Size = new System.Drawing.Size(64, 22);
            this.lb_Acc_e.TabIndex = 7;
            this.lb_Acc_e.Text = "default";
            // 
            // lb_Load_e
            // 
            this.lb_Load_e.AutoSize = true;
            this.lb_Load_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Load_e.Location = new System.Drawing.Point(75, 97);
            this.lb_Load_e.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Load_e.Name = "lb_Load_e";
            this.lb_Load_e.Size = new System.Drawing.Size(50, 22);
            this.lb_Load_e.TabIndex = 8;
            this.lb_Load_e.Text = "none";
            // 
            // btn_Load
            // 
            this.btn_Load.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_Load.Location = new System.Drawing.Point(183, 130);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(129, 36);
            this.btn_Load.TabIndex = 9;
            this.btn_Load.Text = "Pick load";
            this.btn_Load.UseVisualStyleBackColor = true;
            // 
            // btn_ON
            // 
            this.btn_ON.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_ON.Location = new System.Drawing.Point(183, 12);
            this.btn_ON.Name = "btn_ON";
            this.btn_ON.Size = new System.Drawing.Size(129, 72);
            this.btn_ON.TabIndex = 10;
            this.btn_ON.Text = "On\\Off";
            this.btn_ON.UseVisualStyleBackColor = true;
            // 
            // MainForm_Template
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(324, 191);
            this.Controls.Add(this.btn_ON);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.lb_Load_e);
            this.Controls.Add(this.lb_Acc_e);
            this.Controls.Add(this.lb_Status_e);
            this.Controls.Add(this.btn_Acc);
            this.Controls.Add(this.lb_Load);
            this.Controls.Add(this.lb_Acc);
            this.Controls.Add(this.lb_Status);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "MainForm_Template";
            this.Text = "enRAGEd Trucking";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
