namespace RAGE_Transportation.SDK
{
    partial class Business_Template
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
            this.tb_FileName = new System.Windows.Forms.TextBox();
            this.tb_BName = new System.Windows.Forms.TextBox();
            this.lb_BName = new System.Windows.Forms.Label();
            this.cb_Product = new System.Windows.Forms.ComboBox();
            this.cb_Demand = new System.Windows.Forms.ComboBox();
            this.lb_Product = new System.Windows.Forms.Label();
            this.lb_Demand = new System.Windows.Forms.Label();
            this.btn_AddProd = new System.Windows.Forms.Button();
            this.btn_AddDem = new System.Windows.Forms.Button();
            this.cb_Icon = new System.Windows.Forms.ComboBox();
            this.lb_Icon = new System.Windows.Forms.Label();
            this.lb_TraLoc = new System.Windows.Forms.Label();
            this.lb_OfficeLoc = new System.Windows.Forms.Label();
            this.lb_OfficeLoc_e = new System.Windows.Forms.Label();
            this.lb_TraLoc_e = new System.Windows.Forms.Label();
            this.btn_TraLoc = new System.Windows.Forms.Button();
            this.btn_OfficeLoc = new System.Windows.Forms.Button();
            this.lb_ProdNo_e = new System.Windows.Forms.Label();
            this.lb_DemNo_e = new System.Windows.Forms.Label();
            this.btn_Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_FileName
            // 
            this.lb_FileName.AutoSize = true;
            this.lb_FileName.Location = new System.Drawing.Point(6, 11);
            this.lb_FileName.Name = "lb_FileName";
            this.lb_FileName.Size = new System.Drawing.Size(69, 17);
            this.lb_FileName.TabIndex = 15;
            this.lb_FileName.Text = "File name";
            // 
            // tb_FileName
            // 
            this.tb_FileName.Location = new System.Drawing.Point(9, 39);
            this.tb_FileName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.tb_FileName.Name = "tb_FileName";
            this.tb_FileName.Size = new System.Drawing.Size(263, 23);
            this.tb_FileName.TabIndex = 14;
            // 
            // tb_BName
            // 
            this.tb_BName.Location = new System.Drawing.Point(9, 86);
            this.tb_BName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_BName.Name = "tb_BName";
            this.tb_BName.Size = new System.Drawing.Size(263, 23);
            this.tb_BName.TabIndex = 17;
            // 
            // lb_BName
            // 
            this.lb_BName.AutoSize = true;
            this.lb_BName.Location = new System.Drawing.Point(9, 65);
            this.lb_BName.Name = "lb_BName";
            this.lb_BName.Size = new System.Drawing.Size(108, 17);
            this.lb_BName.TabIndex = 16;
            this.lb_BName.Text = "Business name:";
            // 
            // cb_Product
            // 
            this.cb_Product.FormattingEnabled = true;
            this.cb_Product.Location = new System.Drawing.Point(9, 260);
            this.cb_Product.Name = "cb_Product";
            this.cb_Product.Size = new System.Drawing.Size(241, 25);
            this.cb_Product.TabIndex = 18;
            // 
            // cb_Demand
            // 
            this.cb_Demand.FormattingEnabled = true;
            this.cb_Demand.Location = new System.Drawing.Point(9, 348);
            this.cb_Demand.Name = "cb_Demand";
            this.cb_Demand.Size = new System.Drawing.Size(241, 25);
            this.cb_Demand.TabIndex = 19;
            // 
            // lb_Product
            // 
            this.lb_Product.AutoSize = true;
            this.lb_Product.Location = new System.Drawing.Point(9, 240);
            this.lb_Product.Name = "lb_Product";
            this.lb_Product.Size = new System.Drawing.Size(61, 17);
            this.lb_Product.TabIndex = 20;
            this.lb_Product.Text = "Product:";
            // 
            // lb_Demand
            // 
            this.lb_Demand.AutoSize = true;
            this.lb_Demand.Location = new System.Drawing.Point(9, 328);
            this.lb_Demand.Name = "lb_Demand";
            this.lb_Demand.Size = new System.Drawing.Size(65, 17);
            this.lb_Demand.TabIndex = 21;
            this.lb_Demand.Text = "Demand:";
            // 
            // btn_AddProd
            // 
            this.btn_AddProd.Location = new System.Drawing.Point(9, 291);
            this.btn_AddProd.Name = "btn_AddProd";
            this.btn_AddProd.Size = new System.Drawing.Size(103, 23);
            this.btn_AddProd.TabIndex = 22;
            this.btn_AddProd.Text = "Add product";
            this.btn_AddProd.UseVisualStyleBackColor = true;
            // 
            // btn_AddDem
            // 
            this.btn_AddDem.Location = new System.Drawing.Point(9, 379);
            this.btn_AddDem.Name = "btn_AddDem";
            this.btn_AddDem.Size = new System.Drawing.Size(103, 23);
            this.btn_AddDem.TabIndex = 23;
            this.btn_AddDem.Text = "Add demand";
            this.btn_AddDem.UseVisualStyleBackColor = true;
            // 
            // cb_Icon
            // 
            this.cb_Icon.FormattingEnabled = true;
            this.cb_Icon.Location = new System.Drawing.Point(9, 431);
            this.cb_Icon.Name = "cb_Icon";
            this.cb_Icon.Size = new System.Drawing.Size(263, 25);
            this.cb_Icon.TabIndex = 24;
            // 
            // lb_Icon
            // 
            this.lb_Icon.AutoSize = true;
            this.lb_Icon.Location = new System.Drawing.Point(9, 411);
            this.lb_Icon.Name = "lb_Icon";
            this.lb_Icon.Size = new System.Drawing.Size(38, 17);
            this.lb_Icon.TabIndex = 25;
            this.lb_Icon.Text = "Icon:";
            // 
            // lb_TraLoc
            // 
            this.lb_TraLoc.AutoSize = true;
            this.lb_TraLoc.Location = new System.Drawing.Point(6, 116);
            this.lb_TraLoc.Name = "lb_TraLoc";
            this.lb_TraLoc.Size = new System.Drawing.Size(106, 17);
            this.lb_TraLoc.TabIndex = 26;
            this.lb_TraLoc.Text = "Trailer location:";
            // 
            // lb_OfficeLoc
            // 
            this.lb_OfficeLoc.AutoSize = true;
            this.lb_OfficeLoc.Location = new System.Drawing.Point(9, 173);
            this.lb_OfficeLoc.Name = "lb_OfficeLoc";
            this.lb_OfficeLoc.Size = new System.Drawing.Size(102, 17);
            this.lb_OfficeLoc.TabIndex = 27;
            this.lb_OfficeLoc.Text = "Office location:";
            // 
            // lb_OfficeLoc_e
            // 
            this.lb_OfficeLoc_e.AutoSize = true;
            this.lb_OfficeLoc_e.Location = new System.Drawing.Point(114, 173);
            this.lb_OfficeLoc_e.Name = "lb_OfficeLoc_e";
            this.lb_OfficeLoc_e.Size = new System.Drawing.Size(16, 17);
            this.lb_OfficeLoc_e.TabIndex = 29;
            this.lb_OfficeLoc_e.Text = "0";
            // 
            // lb_TraLoc_e
            // 
            this.lb_TraLoc_e.AutoSize = true;
            this.lb_TraLoc_e.Location = new System.Drawing.Point(114, 116);
            this.lb_TraLoc_e.Name = "lb_TraLoc_e";
            this.lb_TraLoc_e.Size = new System.Drawing.Size(16, 17);
            this.lb_TraLoc_e.TabIndex = 28;
            this.lb_TraLoc_e.Text = "0";
            // 
            // btn_TraLoc
            // 
            this.btn_TraLoc.Location = new System.Drawing.Point(9, 136);
            this.btn_TraLoc.Name = "btn_TraLoc";
            this.btn_TraLoc.Size = new System.Drawing.Size(170, 23);
            this.btn_TraLoc.TabIndex = 30;
            this.btn_TraLoc.Text = "Set trailer/truck location";
            this.btn_TraLoc.UseVisualStyleBackColor = true;
            // 
            // btn_OfficeLoc
            // 
            this.btn_OfficeLoc.Location = new System.Drawing.Point(9, 204);
            this.btn_OfficeLoc.Name = "btn_OfficeLoc";
            this.btn_OfficeLoc.Size = new System.Drawing.Size(170, 23);
            this.btn_OfficeLoc.TabIndex = 31;
            this.btn_OfficeLoc.Text = "Set office location";
            this.btn_OfficeLoc.UseVisualStyleBackColor = true;
            // 
            // lb_ProdNo_e
            // 
            this.lb_ProdNo_e.AutoSize = true;
            this.lb_ProdNo_e.Location = new System.Drawing.Point(256, 263);
            this.lb_ProdNo_e.Name = "lb_ProdNo_e";
            this.lb_ProdNo_e.Size = new System.Drawing.Size(16, 17);
            this.lb_ProdNo_e.TabIndex = 32;
            this.lb_ProdNo_e.Text = "0";
            // 
            // lb_DemNo_e
            // 
            this.lb_DemNo_e.AutoSize = true;
            this.lb_DemNo_e.Location = new System.Drawing.Point(256, 351);
            this.lb_DemNo_e.Name = "lb_DemNo_e";
            this.lb_DemNo_e.Size = new System.Drawing.Size(16, 17);
            this.lb_DemNo_e.TabIndex = 33;
            this.lb_DemNo_e.Text = "0";
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(197, 471);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 34;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            // 
            // Business_Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 506);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.lb_DemNo_e);
            this.Controls.Add(this.lb_ProdNo_e);
            this.Controls.Add(this.btn_OfficeLoc);
            this.Controls.Add(this.btn_TraLoc);
            this.Controls.Add(this.lb_OfficeLoc_e);
            this.Controls.Add(this.lb_TraLoc_e);
            this.Controls.Add(this.lb_OfficeLoc);
            this.Controls.Add(this.lb_TraLoc);
            this.Controls.Add(this.lb_Icon);
            this.Controls.Add(this.cb_Icon);
            this.Controls.Add(this.btn_AddDem);
            this.Controls.Add(this.btn_AddProd);
            this.Controls.Add(this.lb_Demand);
            this.Controls.Add(this.lb_Product);
            this.Controls.Add(this.cb_Demand);
            this.Controls.Add(this.cb_Product);
            this.Controls.Add(this.tb_BName);
            this.Controls.Add(this.lb_BName);
            this.Controls.Add(this.lb_FileName);
            this.Controls.Add(this.tb_FileName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Business_Template";
            this.Text = "Create new business";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_FileName;
        private System.Windows.Forms.TextBox tb_FileName;
        private System.Windows.Forms.TextBox tb_BName;
        private System.Windows.Forms.Label lb_BName;
        private System.Windows.Forms.ComboBox cb_Product;
        private System.Windows.Forms.ComboBox cb_Demand;
        private System.Windows.Forms.Label lb_Product;
        private System.Windows.Forms.Label lb_Demand;
        private System.Windows.Forms.Button btn_AddProd;
        private System.Windows.Forms.Button btn_AddDem;
        private System.Windows.Forms.ComboBox cb_Icon;
        private System.Windows.Forms.Label lb_Icon;
        private System.Windows.Forms.Label lb_TraLoc;
        private System.Windows.Forms.Label lb_OfficeLoc;
        private System.Windows.Forms.Label lb_OfficeLoc_e;
        private System.Windows.Forms.Label lb_TraLoc_e;
        private System.Windows.Forms.Button btn_TraLoc;
        private System.Windows.Forms.Button btn_OfficeLoc;
        private System.Windows.Forms.Label lb_ProdNo_e;
        private System.Windows.Forms.Label lb_DemNo_e;
        private System.Windows.Forms.Button btn_Save;
    }
}
