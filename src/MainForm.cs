/*
 * Shows one city's weather in two places: a read-only text box on this window and the labels of a
 * separate WeatherForm overlay. ShowWeather looks up the city's page number in cities, fetches a
 * real-time array and a detailed array from one WeatherInfo, and fills both views. It runs on
 * load, on each timer tick and after the settings dialog returns OK. CityName, UpdateTime and
 * ColorName are the state the dialog changes and ShowWeather reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Trapper
{
    /// <summary>
    /// The main window: shows the chosen city's weather, keeps the desktop overlay up to date and
    /// opens the weather settings dialog.
    /// </summary>
    public class MainForm : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns timerWeather, which was constructed with it, so disposing it also
            // disposes the timer; the overlay made in MainForm_Load is not added to it.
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
            this.components = new System.ComponentModel.Container();
            this.txtWeather = new System.Windows.Forms.TextBox();
            this.btnWeatherOption = new System.Windows.Forms.Button();
            this.timerWeather = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // txtWeather
            // 
            this.txtWeather.Location = new System.Drawing.Point(12, 12);
            this.txtWeather.Multiline = true;
            this.txtWeather.Name = "txtWeather";
            this.txtWeather.ReadOnly = true;
            this.txtWeather.Size = new System.Drawing.Size(300, 260);
            this.txtWeather.TabIndex = 1;
            // 
            // btnWeatherOption
            // 
            this.btnWeatherOption.Location = new System.Drawing.Point(223, 282);
            this.btnWeatherOption.Name = "btnWeatherOption";
            this.btnWeatherOption.Size = new System.Drawing.Size(89, 23);
            this.btnWeatherOption.TabIndex = 0;
            this.btnWeatherOption.Text = "天气设置";
            this.btnWeatherOption.UseVisualStyleBackColor = true;
            this.btnWeatherOption.Click += new System.EventHandler(this.btnWeatherOption_Click);
            // 
            // timerWeather
            // 
            this.timerWeather.Tick += new System.EventHandler(this.timerWeather_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 317);
            this.Controls.Add(this.btnWeatherOption);
            this.Controls.Add(this.txtWeather);
            this.Name = "MainForm";
            this.Text = "Trapper";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private TextBox txtWeather;
        private Button btnWeatherOption;
        private Timer timerWeather;

        /// <summary>
        /// Must be a key of cities, because ShowWeather indexes the dictionary directly and throws
        /// KeyNotFoundException for any other name.
        /// </summary>
        private string CityName = "广州";
        /// <summary>
        /// Minutes, turned into milliseconds by times 60000, so 10 gives 600000. Above 35791 the
        /// product passes int.MaxValue and wraps negative, which Timer.Interval rejects with
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int UpdateTime = 10;
        private string ColorName = "White";

        // 城市名称与天气页面编号（ssN.htm、dcN.htm 中的 N）
        private Dictionary<string, string> cities = new Dictionary<string, string>
        {
            { "广州", "101" },
            { "北京", "102" },
            { "上海", "103" },
            { "深圳", "104" },
            { "武汉", "105" }
        };

        private WeatherInfo weatherInfo = new WeatherInfo();
        private WeatherForm weatherForm;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The overlay has to exist before the first ShowWeather, which writes straight into
            // its labels.
            weatherForm = new WeatherForm();
            weatherForm.Show();
            ShowWeather();
            timerWeather.Interval = UpdateTime * 60000;
            timerWeather.Start();
        }

        private void timerWeather_Tick(object sender, EventArgs e)
        {
            ShowWeather();
        }

        private void ShowWeather()
        {
            string number = cities[CityName];
            string[] weather = weatherInfo.GetWeather(number);
            string[] weathers = weatherInfo.GetWeathers(number);
            // On failure the overlay labels keep whatever they last showed; only the text box
            // changes, to the failure message.
            if (weather == null || weathers == null)
            {
                txtWeather.Text = "无法获取" + CityName + "的天气信息";
                return;
            }

            weatherForm.lbCity.Text = CityName + " [" + DateTime.Now.ToString("yyyy-MM-dd") + "]";
            weatherForm.lbState.Text = "天气：" + weathers[5];
            weatherForm.lbTemplature.Text = "气温：" + weathers[6];
            weatherForm.lbWindy.Text = "风力：" + weathers[7];
            weatherForm.lbWeatherInfo.Text = "紫外线强度：" + weathers[8];
            weatherForm.lbAirQuantity.Text = "空气：" + weathers[4];
            foreach (Control label in weatherForm.Controls)
            {
                label.ForeColor = Color.FromName(ColorName);
            }

            string[] captions = { "气温", "风向", "湿度", "气压", "空气质量" };
            string[] dayCaptions = { "天气", "气温", "风力", "紫外线强度" };
            string[] days = { "今天", "明天" };
            List<string> lines = new List<string>();
            lines.Add(CityName + "实时天气");
            for (int i = 0; i < captions.Length; i++)
            {
                lines.Add(captions[i] + "：" + weather[i]);
            }
            for (int day = 0; day < days.Length; day++)
            {
                lines.Add("");
                lines.Add(days[day]);
                for (int i = 0; i < dayCaptions.Length; i++)
                {
                    // Detailed values follow the five real-time ones, four per day, at index 5 +
                    // day * 4 + i. Tomorrow's UV index (day 1, i 3) is 5 + 4 + 3 = 12, the highest
                    // index read, so weathers needs at least 13 entries.
                    lines.Add(dayCaptions[i] + "：" + weathers[captions.Length + day * dayCaptions.Length + i]);
                }
            }
            txtWeather.Lines = lines.ToArray();
        }

        private void btnWeatherOption_Click(object sender, EventArgs e)
        {
            // The dialog is given the current three settings so it opens showing them; using
            // disposes it whether or not it was confirmed.
            using (WeatherOptionForm optionForm = new WeatherOptionForm(this, CityName, UpdateTime, ColorName))
            {
                optionForm.combCity.Items.AddRange(new List<string>(cities.Keys).ToArray());
                if (optionForm.ShowDialog() == DialogResult.OK)
                {
                    // Cancel skips this block and keeps all three settings. A city text that is
                    // not in cities throws in ShowWeather, and non-numeric minutes throw
                    // FormatException.
                    CityName = optionForm.combCity.Text;
                    UpdateTime = int.Parse(optionForm.combUpdateTime.Text);
                    ColorName = optionForm.combColor.Text;
                    timerWeather.Interval = UpdateTime * 60000;
                    ShowWeather();
                }
            }
        }
    }
}
