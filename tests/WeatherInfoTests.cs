/*
 * Checks WeatherInfo's two fetches against pages from StandIn, and against an HttpListener whose
 * one short page lacks the expected layout. The constructor resets the proxy for each test,
 * because the last test points it elsewhere.
 */
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Trapper.Tests
{
    public class WeatherInfoTests
    {
        public WeatherInfoTests()
        {
            StandIn.UseProxy();
        }

        [Fact]
        public void GetWeatherReadsTheFiveRealTimeValues()
        {
            // Skip(1) drops the city number, and the next five fields are the real-time values.
            Assert.Equal(StandIn.City("105").Skip(1).Take(5), new WeatherInfo().GetWeather("105"));
        }

        [Fact]
        public void GetWeathersReadsThirteenValuesAndLeavesTheLastTwoNull()
        {
            Assert.Equal(StandIn.City("105").Skip(1).Concat(new string[] { null, null }), new WeatherInfo().GetWeathers("105"));
        }

        [Fact]
        public void CityMissingFromTheServerGivesNull()
        {
            // No line of the data file starts with 999, so the server answers 404 Not Found.
            Assert.Null(new WeatherInfo().GetWeather("999"));
            Assert.Null(new WeatherInfo().GetWeathers("999"));
        }

        [Fact]
        public void ChangedPageLayoutGivesNullAndGivesTheConnectionBack()
        {
            int port = StandIn.FreePort();
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://*:" + port + "/");
            server.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerResponse response = server.GetContext().Response;
                    byte[] page = Encoding.ASCII.GetBytes("<html><body>changed</body></html>");
                    // Every request gets this same page, whatever its path.
                    response.ContentLength64 = page.Length;
                    response.OutputStream.Write(page, 0, page.Length);
                    response.Close();
                }
            }) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            // More calls than the two connections a client keeps to one server: each failed parse must give its connection back.
            Task<bool> calls = Task.Run(() => Enumerable.Range(0, 3).All(call => new WeatherInfo().GetWeather("101") == null && new WeatherInfo().GetWeathers("101") == null));
            // The ten-second wait turns a call blocked on a held connection into a failed
            // assertion instead of a hung test.
            Assert.True(calls.Wait(10000) && calls.Result);
        }
    }
}
