/*
 * Windows Forms layout for the repair shop editor: file name and shop name boxes, a position label
 * with its capture button, three price boxes labelled as dollars per 1% of health, engine health
 * and fuel tank health, and a save button. RepairShopForm is built from this type and uses the
 * same control names.
 */
namespace RAGE_Transportation.SDK
{
    public class RepairShop_Template : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public RepairShop_Template()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes components only on explicit disposal and only when it is set.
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
            this.tb_FileName = new System.Windows.Forms.TextBox();
            this.tb_Health = new System.Windows.Forms.TextBox();
            this.tb_EngHealth = new System.Windows.Forms.TextBox();
            this.tb_FuelHealth = new System.Windows.Forms.TextBox();
            this.lb_FileName = new System.Windows.Forms.Label();
            this.lb_Health = new System.Windows.Forms.Label();
            this.lb_EngHealth = new System.Windows.Forms.Label();
            this.lb_FuelHealth = new System.Windows.Forms.Label();
            this.lb_Pos_e = new System.Windows.Forms.Label();
            this.lb_Pos = new System.Windows.Forms.Label();
            this.btn_Pos = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.lb_RSName = new System.Windows.Forms.Label();
            this.tb_RSName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tb_FileName
            // 
            this.tb_FileName.Location = new System.Drawing.Point(12, 30);
            this.tb_FileName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_FileName.Name = "tb_FileName";
            this.tb_FileName.Size = new System.Drawing.Size(263, 23);
            this.tb_FileName.TabIndex = 0;
            // 
            // tb_Health
            // 
            this.tb_Health.Location = new System.Drawing.Point(12, 200);
            this.tb_Health.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_Health.Name = "tb_Health";
            this.tb_Health.Size = new System.Drawing.Size(263, 23);
            this.tb_Health.TabIndex = 1;
            // 
            // tb_EngHealth
            // 
            this.tb_EngHealth.Location = new System.Drawing.Point(12, 248);
            this.tb_EngHealth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_EngHealth.Name = "tb_EngHealth";
            this.tb_EngHealth.Size = new System.Drawing.Size(263, 23);
            this.tb_EngHealth.TabIndex = 2;
            // 
            // tb_FuelHealth
            // 
            this.tb_FuelHealth.Location = new System.Drawing.Point(12, 296);
            this.tb_FuelHealth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_FuelHealth.Name = "tb_FuelHealth";
            this.tb_FuelHealth.Size = new System.Drawing.Size(263, 23);
            this.tb_FuelHealth.TabIndex = 3;
            // 
            // lb_FileName
            // 
            this.lb_FileName.AutoSize = true;
            this.lb_FileName.Location = new System.Drawing.Point(12, 9);
            this.lb_FileName.Name = "lb_FileName";
            this.lb_FileName.Size = new System.Drawing.Size(73, 17);
            this.lb_FileName.TabIndex = 4;
            this.lb_FileName.Text = "File name:";
            // 
            // lb_Health
            // 
            this.lb_Health.AutoSize = true;
            this.lb_Health.Location = new System.Drawing.Point(12, 179);
            this.lb_Health.Name = "lb_Health";
            this.lb_Health.Size = new System.Drawing.Size(96, 17);
            this.lb_Health.TabIndex = 5;
            this.lb_Health.Text = "$/1% - health:";
            // 
            // lb_EngHealth
            // 
            this.lb_EngHealth.AutoSize = true;
            this.lb_EngHealth.Location = new System.Drawing.Point(12, 227);
            this.lb_EngHealth.Name = "lb_EngHealth";
            this.lb_EngHealth.Size = new System.Drawing.Size(143, 17);
            this.lb_EngHealth.TabIndex = 6;
            this.lb_EngHealth.Text = "$/1% - engine health:";
            // 
            // lb_FuelHealth
            // 
            this.lb_FuelHealth.AutoSize = true;
            this.lb_FuelHealth.Location = new System.Drawing.Point(12, 275);
            this.lb_FuelHealth.Name = "lb_FuelHealth";
            this.lb_FuelHealth.Size = new System.Drawing.Size(154, 17);
            this.lb_FuelHealth.TabIndex = 7;
            this.lb_FuelHealth.Text = "$/1% - fuel tank health:";
            // 
            // lb_Pos_e
            // 
            this.lb_Pos_e.AutoSize = true;
            this.lb_Pos_e.Location = new System.Drawing.Point(78, 109);
            this.lb_Pos_e.Name = "lb_Pos_e";
            this.lb_Pos_e.Size = new System.Drawing.Size(16, 17);
            this.lb_Pos_e.TabIndex = 8;
            this.lb_Pos_e.Text = "0";
            // 
            // lb_Pos
            // 
            this.lb_Pos.AutoSize = true;
            this.lb_Pos.Location = new System.Drawing.Point(12, 109);
            this.lb_Pos.Name = "lb_Pos";
            this.lb_Pos.Size = new System.Drawing.Size(62, 17);
            this.lb_Pos.TabIndex = 9;
            this.lb_Pos.Text = "Position:";
            // 
            // btn_Pos
            // 
            this.btn_Pos.Location = new System.Drawing.Point(12, 130);
            this.btn_Pos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Pos.Name = "btn_Pos";
            this.btn_Pos.Size = new System.Drawing.Size(110, 30);
            this.btn_Pos.TabIndex = 10;
            this.btn_Pos.Text = "Save position";
            this.btn_Pos.UseVisualStyleBackColor = true;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(176, 327);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(99, 30);
            this.btn_Save.TabIndex = 11;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            // 
            // lb_RSName
            // 
            this.lb_RSName.AutoSize = true;
            this.lb_RSName.Location = new System.Drawing.Point(12, 57);
            this.lb_RSName.Name = "lb_RSName";
            this.lb_RSName.Size = new System.Drawing.Size(128, 17);
            this.lb_RSName.TabIndex = 12;
            this.lb_RSName.Text = "Repair shop name:";
            // 
            // tb_RSName
            // 
            this.tb_RSName.Location = new System.Drawing.Point(12, 77);
            this.tb_RSName.Name = "tb_RSName";
            this.tb_RSName.Size = new System.Drawing.Size(263, 23);
            this.tb_RSName.TabIndex = 13;
            // 
            // RepairShop_Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 378);
            this.Controls.Add(this.tb_RSName);
            this.Controls.Add(this.lb_RSName);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Pos);
            this.Controls.Add(this.lb_Pos);
            this.Controls.Add(this.lb_Pos_e);
            this.Controls.Add(this.lb_FuelHealth);
            this.Controls.Add(this.lb_EngHealth);
            this.Controls.Add(this.lb_Health);
            this.Controls.Add(this.lb_FileName);
            this.Controls.Add(this.tb_FuelHealth);
            this.Controls.Add(this.tb_EngHealth);
            this.Controls.Add(this.tb_Health);
            this.Controls.Add(this.tb_FileName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "RepairShop_Template";
            this.Text = "Create new repair shop";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox tb_FileName;
        private System.Windows.Forms.TextBox tb_Health;
        private System.Windows.Forms.TextBox tb_EngHealth;
        private System.Windows.Forms.TextBox tb_FuelHealth;
        private System.Windows.Forms.Label lb_FileName;
        private System.Windows.Forms.Label lb_Health;
        private System.Windows.Forms.Label lb_EngHealth;
        private System.Windows.Forms.Label lb_FuelHealth;
        private System.Windows.Forms.Label lb_Pos_e;
        private System.Windows.Forms.Label lb_Pos;
        private System.Windows.Forms.Button btn_Pos;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Label lb_RSName;
        private System.Windows.Forms.TextBox tb_RSName;
    }
}
