namespace RAGE_Transportation.UI
{
    /// <summary>
    /// Windows Forms layout that RepairShopForm is built from. Control names must match the fields
    /// in RepairShopForm.
    /// </summary>
    public class RepairShopForm_Template : System.Windows.Forms.Form
    {
        public RepairShopForm_Template()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lb_Name = new System.Windows.Forms.Label();
            this.lb_Health_e = new System.Windows.Forms.Label();
            this.lb_EngHealth_e = new System.Windows.Forms.Label();
            this.lb_FuelHealth_e = new System.Windows.Forms.Label();
            this.btn_Health = new System.Windows.Forms.Button();
            this.btn_EngHealth = new System.Windows.Forms.Button();
            this.btn_FuelHealth = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lb_Name.Location = new System.Drawing.Point(12, 9);
            this.lb_Name.Name = "lb_Name";
            this.lb_Health_e.Location = new System.Drawing.Point(12, 40);
            this.lb_Health_e.Name = "lb_Health_e";
            this.btn_Health.Location = new System.Drawing.Point(180, 36);
            this.btn_Health.Name = "btn_Health";
            this.btn_Health.Text = "Repair body";
            this.lb_EngHealth_e.Location = new System.Drawing.Point(12, 70);
            this.lb_EngHealth_e.Name = "lb_EngHealth_e";
            this.btn_EngHealth.Location = new System.Drawing.Point(180, 66);
            this.btn_EngHealth.Name = "btn_EngHealth";
            this.btn_EngHealth.Text = "Repair engine";
            this.lb_FuelHealth_e.Location = new System.Drawing.Point(12, 100);
            this.lb_FuelHealth_e.Name = "lb_FuelHealth_e";
            this.btn_FuelHealth.Location = new System.Drawing.Point(180, 96);
            this.btn_FuelHealth.Name = "btn_FuelHealth";
            this.btn_FuelHealth.Text = "Repair fuel tank";
            this.ClientSize = new System.Drawing.Size(300, 135);
            this.Controls.Add(this.lb_Name);
            this.Controls.Add(this.lb_Health_e);
            this.Controls.Add(this.btn_Health);
            this.Controls.Add(this.lb_EngHealth_e);
            this.Controls.Add(this.btn_EngHealth);
            this.Controls.Add(this.lb_FuelHealth_e);
            this.Controls.Add(this.btn_FuelHealth);
            this.Name = "RepairShopForm_Template";
            this.Text = "Repair shop";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lb_Name;
        private System.Windows.Forms.Label lb_Health_e;
        private System.Windows.Forms.Label lb_EngHealth_e;
        private System.Windows.Forms.Label lb_FuelHealth_e;
        private System.Windows.Forms.Button btn_Health;
        private System.Windows.Forms.Button btn_EngHealth;
        private System.Windows.Forms.Button btn_FuelHealth;
    }
}
