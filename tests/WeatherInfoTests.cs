using System.Linq;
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
            Assert.Null(new WeatherInfo().GetWeather("999"));
            Assert.Null(new WeatherInfo().GetWeathers("999"));
        }
    }
}
