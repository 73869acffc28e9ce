namespace Trapper
{
    partial class WeatherOptionForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnDefault = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.combUpdateTime = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.combCity = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.combColor = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnDefault
            // 
            this.btnDefault.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDefault.Location = new System.Drawing.Point(209, 110);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(89, 23);
            this.btnDefault.TabIndex = 0;
            this.btnDefault.Text = "取消";
            this.btnDefault.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(37, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "所在城市设置：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // combUpdateTime
            // 
            this.combUpdateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combUpdateTime.FormattingEnabled = true;
            this.combUpdateTime.Items.AddRange(new object[] {
            "10",
            "30",
            "60",
            "120"});
            this.combUpdateTime.Location = new System.Drawing.Point(143, 43);
            this.combUpdateTime.Name = "combUpdateTime";
            this.combUpdateTime.Size = new System.Drawing.Size(100, 20);
            this.combUpdateTime.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(37, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "天气刷新频率：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(42, 109);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(89, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // combCity
            // 
            this.combCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combCity.FormattingEnabled = true;
            this.combCity.Location = new System.Drawing.Point(143, 17);
            this.combCity.MaxDropDownItems = 50;
            this.combCity.Name = "combCity";
            this.combCity.Size = new System.Drawing.Size(154, 20);
            this.combCity.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(37, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 9;
            this.label2.Text = "桌面字体颜色：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(249, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 23);
            this.label4.TabIndex = 13;
            this.label4.Text = "分钟";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // combColor
            // 
            this.combColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combColor.FormattingEnabled = true;
            this.combColor.Items.AddRange(new object[] {
            "White",
            "Lime",
            "Yellow",
            "Blue",
            "Green",
            "Red",
            "Black",
            "Aqua",
            "Silver",
            "Gold",
            "GreenYellow",
            "SkyBlue",
            "Pink"});
            this.combColor.Location = new System.Drawing.Point(142, 69);
            this.combColor.Name = "combColor";
            this.combColor.Size = new System.Drawing.Size(154, 20);
            this.combColor.TabIndex = 14;
            this.combColor.SelectedIndexChanged += new System.EventHandler(this.combColor_SelectedIndexChanged);
            // 
            // WeatherOptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 151);
            this.Controls.Add(this.combColor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.combUpdateTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.combCity);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeatherOptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "天气信息显示设置";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
    }
}
