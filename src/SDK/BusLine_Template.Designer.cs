namespace RAGE_Transportation.SDK
{
    partial class BusLine_Template
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lb_FileName = new System.Windows.Forms.Label();
            this.lb_Type = new System.Windows.Forms.Label();
            this.lb_Color = new System.Windows.Forms.Label();
            this.lb_Sprite = new System.Windows.Forms.Label();
            this.lb_Stops = new System.Windows.Forms.Label();
            this.lb_Stops_e = new System.Windows.Forms.Label();
            this.lb_basePay = new System.Windows.Forms.Label();
            this.lb_PayPsgr = new System.Windows.Forms.Label();
            this.lb_BLName = new System.Windows.Forms.Label();
            this.tb_FileName = new System.Windows.Forms.TextBox();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_AddStop = new System.Windows.Forms.Button();
            this.cb_Color = new System.Windows.Forms.ComboBox();
            this.cb_Sprite = new System.Windows.Forms.ComboBox();
            this.tb_PsgrPay = new System.Windows.Forms.TextBox();
            this.tb_BasePay = new System.Windows.Forms.TextBox();
            this.cb_Type = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lb_FileName
            // 
            this.lb_FileName.AutoSize = true;
            this.lb_FileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_FileName.Location = new System.Drawing.Point(12, 9);
            this.lb_FileName.Name = "lb_FileName";
            this.lb_FileName.Size = new System.Drawing.Size(73, 17);
            this.lb_FileName.TabIndex = 0;
            this.lb_FileName.Text = "File name:";
            // 
            // lb_Type
            // 
            this.lb_Type.AutoSize = true;
            this.lb_Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Type.Location = new System.Drawing.Point(12, 125);
            this.lb_Type.Name = "lb_Type";
            this.lb_Type.Size = new System.Drawing.Size(44, 17);
            this.lb_Type.TabIndex = 1;
            this.lb_Type.Text = "Type:";
            // 
            // lb_Color
            // 
            this.lb_Color.AutoSize = true;
            this.lb_Color.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Color.Location = new System.Drawing.Point(12, 311);
            this.lb_Color.Name = "lb_Color";
            this.lb_Color.Size = new System.Drawing.Size(45, 17);
            this.lb_Color.TabIndex = 2;
            this.lb_Color.Text = "Color:";
            // 
            // lb_Sprite
            // 
            this.lb_Sprite.AutoSize = true;
            this.lb_Sprite.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Sprite.Location = new System.Drawing.Point(12, 369);
            this.lb_Sprite.Name = "lb_Sprite";
            this.lb_Sprite.Size = new System.Drawing.Size(49, 17);
            this.lb_Sprite.TabIndex = 3;
            this.lb_Sprite.Text = "Sprite:";
            // 
            // lb_Stops
            // 
            this.lb_Stops.AutoSize = true;
            this.lb_Stops.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Stops.Location = new System.Drawing.Point(12, 189);
            this.lb_Stops.Name = "lb_Stops";
            this.lb_Stops.Size = new System.Drawing.Size(84, 17);
            this.lb_Stops.TabIndex = 4;
            this.lb_Stops.Text = "No of stops:";
            // 
            // lb_Stops_e
            // 
            this.lb_Stops_e.AutoSize = true;
            this.lb_Stops_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Stops_e.Location = new System.Drawing.Point(102, 189);
            this.lb_Stops_e.Name = "lb_Stops_e";
            this.lb_Stops_e.Size = new System.Drawing.Size(16, 17);
            this.lb_Stops_e.TabIndex = 5;
            this.lb_Stops_e.Text = "0";
            // 
            // lb_basePay
            // 
            this.lb_basePay.AutoSize = true;
            this.lb_basePay.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_basePay.Location = new System.Drawing.Point(12, 252);
            this.lb_basePay.Name = "lb_basePay";
            this.lb_basePay.Size = new System.Drawing.Size(102, 17);
            this.lb_basePay.TabIndex = 6;
            this.lb_basePay.Text = "Base payment:";
            // 
            // lb_PayPsgr
            // 
            this.lb_PayPsgr.AutoSize = true;
            this.lb_PayPsgr.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_PayPsgr.Location = new System.Drawing.Point(154, 252);
            this.lb_PayPsgr.Name = "lb_PayPsgr";
            this.lb_PayPsgr.Size = new System.Drawing.Size(99, 17);
            this.lb_PayPsgr.TabIndex = 7;
            this.lb_PayPsgr.Text = "Payment/psgr:";
            // 
            // lb_BLName
            // 
            this.lb_BLName.AutoSize = true;
            this.lb_BLName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_BLName.Location = new System.Drawing.Point(12, 68);
            this.lb_BLName.Name = "lb_BLName";
            this.lb_BLName.Size = new System.Drawing.Size(49, 17);
            this.lb_BLName.TabIndex = 8;
            this.lb_BLName.Text = "Name:";
            // 
            // tb_FileName
            // 
            this.tb_FileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.tb_FileName.Location = new System.Drawing.Point(12, 29);
            this.tb_FileName.Name = "tb_FileName";
            this.tb_FileName.Size = new System.Drawing.Size(261, 23);
            this.tb_FileName.TabIndex = 9;
            // 
            // tb_Name
            // 
            this.tb_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.tb_Name.Location = new System.Drawing.Point(12, 88);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(261, 23);
            this.tb_Name.TabIndex = 10;
            // 
            // btn_Save
            // 
            this.btn_Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_Save.Location = new System.Drawing.Point(12, 441);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 30);
            this.btn_Save.TabIndex = 11;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            // 
            // btn_AddStop
            // 
            this.btn_AddStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_AddStop.Location = new System.Drawing.Point(12, 209);
            this.btn_AddStop.Name = "btn_AddStop";
            this.btn_AddStop.Size = new System.Drawing.Size(105, 26);
            this.btn_AddStop.TabIndex = 12;
            this.btn_AddStop.Text = "Add this stop";
            this.btn_AddStop.UseVisualStyleBackColor = true;
            // 
            // cb_Color
            // 
            this.cb_Color.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.cb_Color.FormattingEnabled = true;
            this.cb_Color.Location = new System.Drawing.Point(15, 331);
            this.cb_Color.Name = "cb_Color";
            this.cb_Color.Size = new System.Drawing.Size(258, 25);
            this.cb_Color.TabIndex = 13;
            // 
            // cb_Sprite
            // 
            this.cb_Sprite.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.cb_Sprite.FormattingEnabled = true;
            this.cb_Sprite.Location = new System.Drawing.Point(15, 389);
            this.cb_Sprite.Name = "cb_Sprite";
            this.cb_Sprite.Size = new System.Drawing.Size(258, 25);
            this.cb_Sprite.TabIndex = 14;
            // 
            // tb_PsgrPay
            // 
            this.tb_PsgrPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.tb_PsgrPay.Location = new System.Drawing.Point(157, 272);
            this.tb_PsgrPay.Name = "tb_PsgrPay";
            this.tb_PsgrPay.Size = new System.Drawing.Size(116, 23);
            this.tb_PsgrPay.TabIndex = 15;
            // 
            // tb_BasePay
            // 
            this.tb_BasePay.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.tb_BasePay.Location = new System.Drawing.Point(15, 272);
            this.tb_BasePay.Name = "tb_BasePay";
            this.tb_BasePay.Size = new System.Drawing.Size(116, 23);
            this.tb_BasePay.TabIndex = 16;
            // 
            // cb_Type
            // 
            this.cb_Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.cb_Type.FormattingEnabled = true;
            this.cb_Type.Location = new System.Drawing.Point(12, 145);
            this.cb_Type.Name = "cb_Type";
            this.cb_Type.Size = new System.Drawing.Size(261, 25);
            this.cb_Type.TabIndex = 17;
            // 
            // BusLine_Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 9F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 487);
            this.Controls.Add(this.cb_Type);
            this.Controls.Add(this.tb_BasePay);
            this.Controls.Add(this.tb_PsgrPay);
            this.Controls.Add(this.cb_Sprite);
            this.Controls.Add(this.cb_Color);
            this.Controls.Add(this.btn_AddStop);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.tb_Name);
            this.Controls.Add(this.tb_FileName);
            this.Controls.Add(this.lb_BLName);
            this.Controls.Add(this.lb_PayPsgr);
            this.Controls.Add(this.lb_basePay);
            this.Controls.Add(this.lb_Stops_e);
            this.Controls.Add(this.lb_Stops);
            this.Controls.Add(this.lb_Sprite);
            this.Controls.Add(this.lb_Color);
            this.Controls.Add(this.lb_Type);
            this.Controls.Add(this.lb_FileName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "BusLine_Template";
            this.Text = "Create bus line";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_FileName;
        private System.Windows.Forms.Label lb_Type;
        private System.Windows.Forms.Label lb_Color;
        private System.Windows.Forms.Label lb_Sprite;
        private System.Windows.Forms.Label lb_Stops;
        private System.Windows.Forms.Label lb_Stops_e;
        private System.Windows.Forms.Label lb_basePay;
        private System.Windows.Forms.Label lb_PayPsgr;
        private System.Windows.Forms.Label lb_BLName;
        private System.Windows.Forms.TextBox tb_FileName;
        private System.Windows.Forms.TextBox tb_Name;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_AddStop;
        private System.Windows.Forms.ComboBox cb_Color;
        private System.Windows.Forms.ComboBox cb_Sprite;
        private System.Windows.Forms.TextBox tb_PsgrPay;
        private System.Windows.Forms.TextBox tb_BasePay;
        private System.Windows.Forms.ComboBox cb_Type;
    }
}
