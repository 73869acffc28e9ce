/*
 * Drives MainForm through its own window, with weather pages served by StandIn through
 * WebRequest.DefaultWebProxy, and compares the overlay labels and the text box with that city's
 * data line. Each test gets a new MainForm. Dispose closes every open form, the overlay included,
 * so Overlay's Single finds exactly one. ChooseSettings answers the modal settings dialog from a
 * timer, because ShowDialog blocks until the dialog closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace Trapper.Tests
{
    public class MainFormTests : IDisposable
    {
        MainForm mainForm = new MainForm();

        public void Dispose()
        {
            // Copied with ToList first, because disposing a form removes it from OpenForms while
            // the loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            mainForm.Dispose();
        }

        WeatherForm Overlay()
        {
            return Application.OpenForms.OfType<WeatherForm>().Single();
        }

        TextBox WeatherBox()
        {
            return mainForm.Controls.OfType<TextBox>().Single();
        }

        /// <summary>
        /// Clicks 天气设置, makes the choices in the open dialog and closes it with the result.
        /// Returns the city, minutes and colour that the dialog showed when it opened.
        /// </summary>
        string[] ChooseSettings(string city, string minutes, string colour, DialogResult result)
        {
            string[] shown = null;
            // A Windows Forms timer ticks on the dialog's modal message loop, so this handler runs
            // while PerformClick below is still inside ShowDialog. It polls every 100 ms until the
            // dialog is visible.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    WeatherOptionForm dialog = Application.OpenForms.OfType<WeatherOptionForm>().SingleOrDefault();
                    if (dialog == null || !dialog.Visible)
                    {
                        return;
                    }
                    timer.Stop();
                    shown = new[] { dialog.combCity.Text, dialog.combUpdateTime.Text, dialog.combColor.Text };
                    dialog.combCity.SelectedItem = city;
                    dialog.combUpdateTime.SelectedItem = minutes;
                    dialog.combColor.SelectedItem = colour;
                    // Setting DialogResult closes the modal dialog and becomes ShowDialog's return
                    // value.
                    dialog.DialogResult = result;
                };
                timer.Start();
                mainForm.Controls.OfType<Button>().Single(button => button.Text == "天气设置").PerformClick();
            }
            return shown;
        }

        void AssertShowsCity(string name, string number, Color colour)
        {
            // The data line starts with the city number, so each value sits one index higher than
            // in the detailed array. weathers[5] is city[6], and tomorrow's UV index,
            // weathers[12], is city[13].
            string[] city = StandIn.City(number);
            WeatherForm overlay = Overlay();
            Assert.Equal(name + " [" + DateTime.Now.ToString("yyyy-MM-dd") + "]", overlay.lbCity.Text);
            Assert.Equal(new[] { "天气：" + city[6], "气温：" + city[7], "风力：" + city[8], "紫外线强度：" + city[9], "空气：" + city[5] },
                new[] { overlay.lbState.Text, overlay.lbTemplature.Text, overlay.lbWindy.Text, overlay.lbWeatherInfo.Text, overlay.lbAirQuantity.Text });
            Assert.All(overlay.Controls.Cast<Control>(), label => Assert.Equal(colour, label.ForeColor));
            Assert.Equal(new[] { name + "实时天气", "气温：" + city[1], "风向：" + city[2], "湿度：" + city[3], "气压：" + city[4], "空气质量：" + city[5],
                "", "今天", "天气：" + city[6], "气温：" + city[7], "风力：" + city[8], "紫外线强度：" + city[9],
                "", "明天", "天气：" + city[10], "气温：" + city[11], "风力：" + city[12], "紫外线强度：" + city[13] },
                WeatherBox().Lines);
        }

        [Fact]
        public void LoadShowsTheOverlayWithTheDefaultCitysWeather()
        {
            StandIn.UseProxy();
            mainForm.Show();
            AssertShowsCity("广州", "101", Color.White);
        }

        [Fact]
        public void SettingsOkSwitchesCityMinutesAndColourAndCancelKeepsThem()
        {
            StandIn.UseProxy();
            mainForm.Show();
            Assert.Equal(new[] { "广州", "10", "White" }, ChooseSettings("北京", "30", "Yellow", DialogResult.OK));
            AssertShowsCity("北京", "102", Color.Yellow);

            // The second opening shows the values just confirmed. Cancel must then leave the city,
            // colour and text as they were after the OK above.
            Assert.Equal(new[] { "北京", "30", "Yellow" }, ChooseSettings("上海", "60", "Red", DialogResult.Cancel));
            AssertShowsCity("北京", "102", Color.Yellow);
        }

        [Fact]
        public void UnreachableServerShowsTheFailureTextAndKeepsTheOverlay()
        {
            // FreePort releases the port it finds, so nothing listens there and the fetch cannot
            // connect.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", StandIn.FreePort());
            mainForm.Show();
            Assert.Equal("无法获取广州的天气信息", WeatherBox().Text);
            Assert.Equal("广州 [2008-05-28]", Overlay().lbCity.Text);
        }
    }
}
