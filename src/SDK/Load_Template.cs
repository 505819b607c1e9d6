/*
 * Windows Forms layout for the load editor, with text boxes for file name, load name, vehicle,
 * price per km, max damage and fragileness, plus add-vehicle and save buttons. LoadForm is built
 * from this type, and its field names match the control names declared here.
 */
namespace RAGE_Transportation.SDK
{
    public class Load_Template : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public Load_Template()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Follows the usual dispose pattern: components is disposed only on explicit disposal and
        /// only when it is set, and nothing here assigns it.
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
            this.lb_LoadName = new System.Windows.Forms.Label();
            this.tb_LoadName = new System.Windows.Forms.TextBox();
            this.tb_Price = new System.Windows.Forms.TextBox();
            this.lb_Price = new System.Windows.Forms.Label();
            this.lb_Vehicle = new System.Windows.Forms.Label();
            this.lb_MaxDmg = new System.Windows.Forms.Label();
            this.lb_Fragil = new System.Windows.Forms.Label();
            this.tb_Veh = new System.Windows.Forms.TextBox();
            this.tb_MaxDmg = new System.Windows.Forms.TextBox();
            this.tb_Fragil = new System.Windows.Forms.TextBox();
            this.btn_AddVeh = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.tb_FileName = new System.Windows.Forms.TextBox();
            this.lb_FileName = new System.Windows.Forms.Label();
            this.lb_NoVehs = new System.Windows.Forms.Label();
            this.lb_NoVehs_e = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_LoadName
            // 
            this.lb_LoadName.AutoSize = true;
            this.lb_LoadName.Location = new System.Drawing.Point(16, 60);
            this.lb_LoadName.Name = "lb_LoadName";
            this.lb_LoadName.Size = new System.Drawing.Size(83, 17);
            this.lb_LoadName.TabIndex = 0;
            this.lb_LoadName.Text = "Load name:";
            // 
            // tb_LoadName
            // 
            this.tb_LoadName.Location = new System.Drawing.Point(16, 81);
            this.tb_LoadName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_LoadName.Name = "tb_LoadName";
            this.tb_LoadName.Size = new System.Drawing.Size(263, 23);
            this.tb_LoadName.TabIndex = 1;
            // 
            // tb_Price
            // 
            this.tb_Price.Location = new System.Drawing.Point(16, 221);
            this.tb_Price.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_Price.Name = "tb_Price";
            this.tb_Price.Size = new System.Drawing.Size(263, 23);
            this.tb_Price.TabIndex = 2;
            // 
            // lb_Price
            // 
            this.lb_Price.AutoSize = true;
            this.lb_Price.Location = new System.Drawing.Point(11, 200);
            this.lb_Price.Name = "lb_Price";
            this.lb_Price.Size = new System.Drawing.Size(167, 17);
            this.lb_Price.TabIndex = 3;
            this.lb_Price.Text = "Rate for KM; format: 1,01";
            // 
            // lb_Vehicle
            // 
            this.lb_Vehicle.AutoSize = true;
            this.lb_Vehicle.Location = new System.Drawing.Point(16, 111);
            this.lb_Vehicle.Name = "lb_Vehicle";
            this.lb_Vehicle.Size = new System.Drawing.Size(58, 17);
            this.lb_Vehicle.TabIndex = 4;
            this.lb_Vehicle.Text = "Vehicle:";
            // 
            // lb_MaxDmg
            // 
            this.lb_MaxDmg.AutoSize = true;
            this.lb_MaxDmg.Location = new System.Drawing.Point(11, 251);
            this.lb_MaxDmg.Name = "lb_MaxDmg";
            this.lb_MaxDmg.Size = new System.Drawing.Size(168, 17);
            this.lb_MaxDmg.TabIndex = 5;
            this.lb_MaxDmg.Text = "Max damage; format: 100";
            // 
            // lb_Fragil
            // 
            this.lb_Fragil.AutoSize = true;
            this.lb_Fragil.Location = new System.Drawing.Point(16, 302);
            this.lb_Fragil.Name = "lb_Fragil";
            this.lb_Fragil.Size = new System.Drawing.Size(165, 17);
            this.lb_Fragil.TabIndex = 6;
            this.lb_Fragil.Text = "Fragileness; format: 1,01";
            // 
            // tb_Veh
            // 
            this.tb_Veh.Location = new System.Drawing.Point(16, 132);
            this.tb_Veh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_Veh.Name = "tb_Veh";
            this.tb_Veh.Size = new System.Drawing.Size(263, 23);
            this.tb_Veh.TabIndex = 7;
            // 
            // tb_MaxDmg
            // 
            this.tb_MaxDmg.Location = new System.Drawing.Point(16, 272);
            this.tb_MaxDmg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_MaxDmg.Name = "tb_MaxDmg";
            this.tb_MaxDmg.Size = new System.Drawing.Size(263, 23);
            this.tb_MaxDmg.TabIndex = 8;
            // 
            // tb_Fragil
            // 
            this.tb_Fragil.Location = new System.Drawing.Point(16, 323);
            this.tb_Fragil.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_Fragil.Name = "tb_Fragil";
            this.tb_Fragil.Size = new System.Drawing.Size(263, 23);
            this.tb_Fragil.TabIndex = 9;
            // 
            // btn_AddVeh
            // 
            this.btn_AddVeh.Location = new System.Drawing.Point(16, 166);
            this.btn_AddVeh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_AddVeh.Name = "btn_AddVeh";
            this.btn_AddVeh.Size = new System.Drawing.Size(123, 30);
            this.btn_AddVeh.TabIndex = 10;
            this.btn_AddVeh.Text = "Add this vehicle";
            this.btn_AddVeh.UseVisualStyleBackColor = true;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(16, 357);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(99, 30);
            this.btn_Save.TabIndex = 11;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            // 
            // tb_FileName
            // 
            this.tb_FileName.Location = new System.Drawing.Point(16, 30);
            this.tb_FileName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_FileName.Name = "tb_FileName";
            this.tb_FileName.Size = new System.Drawing.Size(263, 23);
            this.tb_FileName.TabIndex = 12;
            // 
            // lb_FileName
            // 
            this.lb_FileName.AutoSize = true;
            this.lb_FileName.Location = new System.Drawing.Point(11, 9);
            this.lb_FileName.Name = "lb_FileName";
            this.lb_FileName.Size = new System.Drawing.Size(69, 17);
            this.lb_FileName.TabIndex = 13;
            this.lb_FileName.Text = "File name";
            // 
            // lb_NoVehs
            // 
            this.lb_NoVehs.AutoSize = true;
            this.lb_NoVehs.Location = new System.Drawing.Point(147, 172);
            this.lb_NoVehs.Name = "lb_NoVehs";
            this.lb_NoVehs.Size = new System.Drawing.Size(76, 17);
            this.lb_NoVehs.TabIndex = 14;
            this.lb_NoVehs.Text = "N. of vehs:";
            // 
            // lb_NoVehs_e
            // 
            this.lb_NoVehs_e.AutoSize = true;
            this.lb_NoVehs_e.Location = new System.Drawing.Point(229, 172);
            this.lb_NoVehs_e.Name = "lb_NoVehs_e";
            this.lb_NoVehs_e.Size = new System.Drawing.Size(16, 17);
            this.lb_NoVehs_e.TabIndex = 15;
            this.lb_NoVehs_e.Text = "0";
            // 
            // Load_Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 400);
            this.Controls.Add(this.lb_NoVehs_e);
            this.Controls.Add(this.lb_NoVehs);
            this.Controls.Add(this.lb_FileName);
            this.Controls.Add(this.tb_FileName);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_AddVeh);
            this.Controls.Add(this.tb_Fragil);
            this.Controls.Add(this.tb_MaxDmg);
            this.Controls.Add(this.tb_Veh);
            this.Controls.Add(this.lb_Fragil);
            this.Controls.Add(this.lb_MaxDmg);
            this.Controls.Add(this.lb_Vehicle);
            this.Controls.Add(this.lb_Price);
            this.Controls.Add(this.tb_Price);
            this.Controls.Add(this.tb_LoadName);
            this.Controls.Add(this.lb_LoadName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Load_Template";
            this.Text = "Create new load";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lb_LoadName;
        private System.Windows.Forms.TextBox tb_LoadName;
        private System.Windows.Forms.TextBox tb_Price;
        private System.Windows.Forms.Label lb_Price;
        private System.Windows.Forms.Label lb_Vehicle;
        private System.Windows.Forms.Label lb_MaxDmg;
        private System.Windows.Forms.Label lb_Fragil;
        private System.Windows.Forms.TextBox tb_Veh;
        private System.Windows.Forms.TextBox tb_MaxDmg;
        private System.Windows.Forms.TextBox tb_Fragil;
        private System.Windows.Forms.Button btn_AddVeh;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.TextBox tb_FileName;
        private System.Windows.Forms.Label lb_FileName;
        private System.Windows.Forms.Label lb_NoVehs;
        private System.Windows.Forms.Label lb_NoVehs_e;
    }
}
