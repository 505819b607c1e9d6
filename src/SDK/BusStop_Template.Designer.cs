namespace RAGE_Transportation.SDK
{
    partial class BusStop_Template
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
            this.lb_BusStopName = new System.Windows.Forms.Label();
            this.lb_StopPosition = new System.Windows.Forms.Label();
            this.lb_StopPosition_e = new System.Windows.Forms.Label();
            this.btn_SetBusStopPos = new System.Windows.Forms.Button();
            this.lb_PassengersNo = new System.Windows.Forms.Label();
            this.lb_PassengersNo_e = new System.Windows.Forms.Label();
            this.btn_AddPsgrPos = new System.Windows.Forms.Button();
            this.lb_Sprite = new System.Windows.Forms.Label();
            this.cb_Sprite = new System.Windows.Forms.ComboBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.tb_FileName = new System.Windows.Forms.TextBox();
            this.tb_BusStopName = new System.Windows.Forms.TextBox();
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
            // lb_BusStopName
            // 
            this.lb_BusStopName.AutoSize = true;
            this.lb_BusStopName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_BusStopName.Location = new System.Drawing.Point(12, 62);
            this.lb_BusStopName.Name = "lb_BusStopName";
            this.lb_BusStopName.Size = new System.Drawing.Size(106, 17);
            this.lb_BusStopName.TabIndex = 1;
            this.lb_BusStopName.Text = "Bus stop name:";
            // 
            // lb_StopPosition
            // 
            this.lb_StopPosition.AutoSize = true;
            this.lb_StopPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_StopPosition.Location = new System.Drawing.Point(12, 118);
            this.lb_StopPosition.Name = "lb_StopPosition";
            this.lb_StopPosition.Size = new System.Drawing.Size(120, 17);
            this.lb_StopPosition.TabIndex = 2;
            this.lb_StopPosition.Text = "Bus stop position:";
            // 
            // lb_StopPosition_e
            // 
            this.lb_StopPosition_e.AutoSize = true;
            this.lb_StopPosition_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_StopPosition_e.Location = new System.Drawing.Point(12, 135);
            this.lb_StopPosition_e.Name = "lb_StopPosition_e";
            this.lb_StopPosition_e.Size = new System.Drawing.Size(53, 17);
            this.lb_StopPosition_e.TabIndex = 3;
            this.lb_StopPosition_e.Text = "Not set";
            // 
            // btn_SetBusStopPos
            // 
            this.btn_SetBusStopPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_SetBusStopPos.Location = new System.Drawing.Point(15, 158);
            this.btn_SetBusStopPos.Name = "btn_SetBusStopPos";
            this.btn_SetBusStopPos.Size = new System.Drawing.Size(99, 28);
            this.btn_SetBusStopPos.TabIndex = 4;
            this.btn_SetBusStopPos.Text = "Set stop position";
            this.btn_SetBusStopPos.UseVisualStyleBackColor = true;
            // 
            // lb_PassengersNo
            // 
            this.lb_PassengersNo.AutoSize = true;
            this.lb_PassengersNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_PassengersNo.Location = new System.Drawing.Point(12, 201);
            this.lb_PassengersNo.Name = "lb_PassengersNo";
            this.lb_PassengersNo.Size = new System.Drawing.Size(151, 17);
            this.lb_PassengersNo.TabIndex = 5;
            this.lb_PassengersNo.Text = "No of passengers pos:";
            // 
            // lb_PassengersNo_e
            // 
            this.lb_PassengersNo_e.AutoSize = true;
            this.lb_PassengersNo_e.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_PassengersNo_e.Location = new System.Drawing.Point(12, 218);
            this.lb_PassengersNo_e.Name = "lb_PassengersNo_e";
            this.lb_PassengersNo_e.Size = new System.Drawing.Size(16, 17);
            this.lb_PassengersNo_e.TabIndex = 6;
            this.lb_PassengersNo_e.Text = "0";
            // 
            // btn_AddPsgrPos
            // 
            this.btn_AddPsgrPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_AddPsgrPos.Location = new System.Drawing.Point(12, 238);
            this.btn_AddPsgrPos.Name = "btn_AddPsgrPos";
            this.btn_AddPsgrPos.Size = new System.Drawing.Size(117, 34);
            this.btn_AddPsgrPos.TabIndex = 7;
            this.btn_AddPsgrPos.Text = "Add psgr pos.";
            this.btn_AddPsgrPos.UseVisualStyleBackColor = true;
            // 
            // lb_Sprite
            // 
            this.lb_Sprite.AutoSize = true;
            this.lb_Sprite.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lb_Sprite.Location = new System.Drawing.Point(12, 292);
            this.lb_Sprite.Name = "lb_Sprite";
            this.lb_Sprite.Size = new System.Drawing.Size(49, 17);
            this.lb_Sprite.TabIndex = 10;
            this.lb_Sprite.Text = "Sprite:";
            // 
            // cb_Sprite
            // 
            this.cb_Sprite.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.cb_Sprite.FormattingEnabled = true;
            this.cb_Sprite.Location = new System.Drawing.Point(15, 312);
            this.cb_Sprite.Name = "cb_Sprite";
            this.cb_Sprite.Size = new System.Drawing.Size(274, 25);
            this.cb_Sprite.TabIndex = 11;
            // 
            // btn_Save
            // 
            this.btn_Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.btn_Save.Location = new System.Drawing.Point(15, 346);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 28);
            this.btn_Save.TabIndex = 12;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            // 
            // tb_FileName
            // 
            this.tb_FileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.tb_FileName.Location = new System.Drawing.Point(15, 29);
            this.tb_FileName.Name = "tb_FileName";
            this.tb_FileName.Size = new System.Drawing.Size(274, 23);
            this.tb_FileName.TabIndex = 13;
            // 
            // tb_BusStopName
            // 
            this.tb_BusStopName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.tb_BusStopName.Location = new System.Drawing.Point(15, 82);
            this.tb_BusStopName.Name = "tb_BusStopName";
            this.tb_BusStopName.Size = new System.Drawing.Size(274, 23);
            this.tb_BusStopName.TabIndex = 14;
            // 
            // BusStop_Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 9F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 392);
            this.Controls.Add(this.tb_BusStopName);
            this.Controls.Add(this.tb_FileName);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.cb_Sprite);
            this.Controls.Add(this.lb_Sprite);
            this.Controls.Add(this.btn_AddPsgrPos);
            this.Controls.Add(this.lb_PassengersNo_e);
            this.Controls.Add(this.lb_PassengersNo);
            this.Controls.Add(this.btn_SetBusStopPos);
            this.Controls.Add(this.lb_StopPosition_e);
            this.Controls.Add(this.lb_StopPosition);
            this.Controls.Add(this.lb_BusStopName);
            this.Controls.Add(this.lb_FileName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "BusStop_Template";
            this.Text = "Create new bus stop";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_FileName;
        private System.Windows.Forms.Label lb_BusStopName;
        private System.Windows.Forms.Label lb_StopPosition;
        private System.Windows.Forms.Label lb_StopPosition_e;
        private System.Windows.Forms.Button btn_SetBusStopPos;
        private System.Windows.Forms.Label lb_PassengersNo;
        private System.Windows.Forms.Label lb_PassengersNo_e;
        private System.Windows.Forms.Button btn_AddPsgrPos;
        private System.Windows.Forms.Label lb_Sprite;
        private System.Windows.Forms.ComboBox cb_Sprite;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.TextBox tb_FileName;
        private System.Windows.Forms.TextBox tb_BusStopName;
    }
}
