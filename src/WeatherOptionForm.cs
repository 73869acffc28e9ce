/*
 * Dialog that lets the user choose a city, a refresh interval in minutes and a desktop font
 * colour. The caller passes in the current values, and the Load handler copies them into the three
 * combo boxes.
 */
using System;
using System.Windows.Forms;

namespace Trapper
{
    public partial class WeatherOptionForm : Form
    {
        public string ColorName = "";
        public int UpdateTime = 10;
        public string CityName = "";
        public ComboBox combUpdateTime;
        public ComboBox combColor;
        public ComboBox combCity;

        private MainForm mainform;
        /// <summary>
        /// The values are stored before InitializeComponent creates the combo boxes and are applied
        /// only once Load runs.
        /// </summary>
        public WeatherOptionForm(MainForm mainform, string CityName, int UpdateTime, string ColorName)
        {
            this.mainform = mainform;
            this.CityName = CityName;
            this.UpdateTime = UpdateTime;
            this.ColorName = ColorName;
            InitializeComponent();

        }
        private void OptionForm_Load(object sender, EventArgs e)
        {

            combColor.SelectedItem = ColorName;
            combUpdateTime.Text = "" + UpdateTime;
            combCity.Text = CityName;



        }

        private void combColor_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
