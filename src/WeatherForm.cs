/*
 * Shows weather text on a borderless form that stays out of the taskbar and sits near the
 * top-right corner of the primary screen. The form and all six labels use LightPink, the same
 * colour as TransparencyKey, so their backgrounds become see-through and only the white text
 * shows. The labels are public, so other code can replace their sample text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Trapper
{
    public class WeatherForm : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbAirQuantity = new System.Windows.Forms.Label();
            this.lbWindy = new System.Windows.Forms.Label();
            this.lbTemplature = new System.Windows.Forms.Label();
            this.lbState = new System.Windows.Forms.Label();
            this.lbWeatherInfo = new System.Windows.Forms.Label();
            this.lbCity = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbAirQuantity
            // 
            this.lbAirQuantity.BackColor = System.Drawing.Color.LightPink;
            this.lbAirQuantity.ForeColor = System.Drawing.Color.White;
            this.lbAirQuantity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAirQuantity.Location = new System.Drawing.Point(135, 41);
            this.lbAirQuantity.Name = "lbAirQuantity";
            this.lbAirQuantity.Size = new System.Drawing.Size(130, 27);
            this.lbAirQuantity.TabIndex = 11;
            this.lbAirQuantity.Text = "空气：极差";
            this.lbAirQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbWindy
            // 
            this.lbWindy.BackColor = System.Drawing.Color.LightPink;
            this.lbWindy.ForeColor = System.Drawing.Color.White;
            this.lbWindy.Location = new System.Drawing.Point(137, 68);
            this.lbWindy.Name = "lbWindy";
            this.lbWindy.Size = new System.Drawing.Size(130, 27);
            this.lbWindy.TabIndex = 9;
            this.lbWindy.Text = "风力：3-6级";
            this.lbWindy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTemplature
            // 
            this.lbTemplature.BackColor = System.Drawing.Color.LightPink;
            this.lbTemplature.ForeColor = System.Drawing.Color.White;
            this.lbTemplature.Location = new System.Drawing.Point(11, 40);
            this.lbTemplature.Name = "lbTemplature";
            this.lbTemplature.Size = new System.Drawing.Size(129, 27);
            this.lbTemplature.TabIndex = 8;
            this.lbTemplature.Text = "气温：29C～30C";
            this.lbTemplature.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbState
            // 
            this.lbState.BackColor = System.Drawing.Color.LightPink;
            this.lbState.ForeColor = System.Drawing.Color.White;
            this.lbState.Location = new System.Drawing.Point(135, 9);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(132, 30);
            this.lbState.TabIndex = 6;
            this.lbState.Text = "天气：晴转多云";
            this.lbState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbWeatherInfo
            // 
            this.lbWeatherInfo.BackColor = System.Drawing.Color.LightPink;
            this.lbWeatherInfo.ForeColor = System.Drawing.Color.White;
            this.lbWeatherInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbWeatherInfo.Location = new System.Drawing.Point(11, 68);
            this.lbWeatherInfo.Name = "lbWeatherInfo";
            this.lbWeatherInfo.Size = new System.Drawing.Size(129, 27);
            this.lbWeatherInfo.TabIndex = 10;
            this.lbWeatherInfo.Text = "紫外线强度：强烈";
            this.lbWeatherInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCity
            // 
            this.lbCity.BackColor = System.Drawing.Color.LightPink;
            this.lbCity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCity.ForeColor = System.Drawing.Color.White;
            this.lbCity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCity.Location = new System.Drawing.Point(13, 8);
            this.lbCity.Name = "lbCity";
            this.lbCity.Size = new System.Drawing.Size(127, 30);
            this.lbCity.TabIndex = 7;
            this.lbCity.Text = "广州 [2008-05-28]";
            this.lbCity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCity.Click += new System.EventHandler(this.lbCity_Click);
            // 
            // WeatherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightPink;
            this.ClientSize = new System.Drawing.Size(275, 109);
            this.Controls.Add(this.lbAirQuantity);
            this.Controls.Add(this.lbWeatherInfo);
            this.Controls.Add(this.lbWindy);
            this.Controls.Add(this.lbTemplature);
            this.Controls.Add(this.lbCity);
            this.Controls.Add(this.lbState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WeatherForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WeatherForm";
            this.TransparencyKey = System.Drawing.Color.LightPink;
            this.Load += new System.EventHandler(this.WeatherForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        public Label lbAirQuantity;
        public Label lbWeatherInfo;
        public Label lbWindy;
        public Label lbTemplature;
        public Label lbCity;
        public Label lbState;

        public WeatherForm()
        {
            InitializeComponent();
        }

        #region 不许透

        private void WeatherForm_Load(object sender, EventArgs e)
        {
            // Example: on a screen 1920 wide with this 275-wide form, x = 1920 - 275 - 20 = 1625.
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            //设置窗口位置到右上角  
            int x = screenWidth - this.Width - 20;
            int y = 40;
            // StartPosition is Manual, so this position is kept rather than replaced by a default
            // placement.
            this.SetBounds(x, y, this.Width, this.Height);
        }




        #endregion


        private void lbCity_Click(object sender, EventArgs e)
        {
           
        }
    }
}
