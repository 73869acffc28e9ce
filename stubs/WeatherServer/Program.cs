// Stand-in for the weather web server that WeatherInfo reads (http://weather.news.qq.com/inc/),
// which can't be reached from here. It serves ssN.htm and dcN.htm, GB2312 encoded, for the
// cities in its data file, laid out so that WeatherInfo's markers and offsets read the values
// back. The program reaches it as an HTTP proxy (http_proxy=http://127.0.0.1:PORT).
// Usage: WeatherServer.exe PORT [DATAFILE]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace WeatherServer
{
    public static class Program
    {
        const string Separator = "<td height=\"1\" align=\"center\" colspan=\"2\" background=\"/images/line2.gif\">";

        public static void Main(string[] args)
        {
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cities.txt");
            Dictionary<string, string[]> cities = new Dictionary<string, string[]>();
            foreach (string line in File.ReadAllLines(dataFile, Encoding.UTF8))
            {
                string[] fields = line.Split('\t');
                if (fields.Length == 14)
                {
                    cities[fields[0]] = fields;
                }
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string requestLine = reader.ReadLine();
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    if (requestLine == null)
                    {
                        continue;
                    }

                    // "GET http://host/inc/ss101.htm HTTP/1.1" from a proxy client, or "GET /inc/ss101.htm HTTP/1.1"
                    string path = new Uri(new Uri("http://localhost/"), requestLine.Split(' ')[1]).AbsolutePath;
                    Match match = Regex.Match(path, @"^/inc/(ss|dc)(\d+)\.htm$");
                    string[] city;
                    byte[] body = new byte[0];
                    string status = "404 Not Found";
                    if (match.Success && cities.TryGetValue(match.Groups[2].Value, out city))
                    {
                        string page = match.Groups[1].Value == "ss" ? RealTimePage(city) : DetailPage(city);
                        body = Encoding.GetEncoding("GB2312").GetBytes(page);
                        status = "200 OK";
                    }
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/html; charset=gb2312\r\nContent-Length: "
                        + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
            }
        }

        // ssN.htm: temperature, wind direction, humidity, pressure, air quality. WeatherInfo looks
        // for the separator after humidity from index 1055 and after pressure from 1400.
        static string RealTimePage(string[] city)
        {
            StringBuilder page = new StringBuilder("<html><body><table>\n<tr>\n");
            page.Append("<td height=\"23\" width=\"117\" background=\"/images/r_tembg5.gif\" align=\"center\">" + city[1] + "</td>\n</tr>\n<tr>\n");
            Row(page, "tem1", city[2], Separator, 0);
            Row(page, "tem2", city[3], Separator, 1055);
            Row(page, "tem3", city[4], Separator, 1400);
            Row(page, "tem5", city[5], "\n<td colspan=\"2\"><img src=\"/images/r_tembg3.gif\" width=\"189\" height=\"3\">", 0);
            page.Append("</tr>\n</table></body></html>\n");
            return page.ToString();
        }

        // One row: icon, value, then the end marker, which starts at index 'at' or later.
        static void Row(StringBuilder page, string icon, string value, string end, int at)
        {
            string row = "<td height=\"23\" align=\"center\"><img src=\"/images/" + icon + ".gif\" width=\"57\" height=\"13\">"
                + "</td>\n<td height=\"23\" align=\"center\">" + value + "</td>\n</tr>\n<tr>";
            page.Append(' ', Math.Max(0, at - page.Length - row.Length)).Append(row).Append(end).Append("</td>\n</tr>\n<tr>\n");
        }

        // dcN.htm: the five real-time values, then today's and tomorrow's forecast blocks.
        static string DetailPage(string[] city)
        {
            StringBuilder page = new StringBuilder("<html><body><table>\n<tr>");
            page.Append("\n<td bgcolor=\"#FFFFFF\" width=\"77\" align=\"center\" valign=\"middle\" background=\"/images/preend/t_6.gif\">" + city[1]);
            page.Append("</td>\n<td width=\"5\"></td>\n</tr>\n<tr>\n<td height=\"33\"><img src=\"/images/preend/tem1.gif\" width=\"65\" height=\"13\"></td>\n");
            page.Append("<td height=\"33\" style=\"padding-left:10px;\" background=\"/images/preend/line_bg1.gif\" width=\"110\">" + city[2]);
            page.Append("\n\t </td>\n<td height=\"33\" background=\"/images/preend/line_bg1.gif\"><img src=\"/images/preend/tem2.gif\" width=\"65\" height=\"13\"></td>\n");
            page.Append("<td height=\"33\" style=\"padding-left:10px;\" background=\"/images/preend/line_bg1.gif\" width=\"80\">" + city[3]);
            page.Append("</td>\n</tr>\n\n\t<tr>\n<td height=\"33\"><img src=\"/images/preend/tem3.gif\" width=\"65\" height=\"13\"></td>\n");
            page.Append("<td height=\"33\" style=\"padding-left:10px;\" width=\"110\">" + city[4]);
            page.Append("</td>\n<td height=\"33\" width=\"2\" background=\"/images/preend/line_bg2.gif\"><img src=\"/images/tem4.gif\" width=\"65\" height=\"13\"></td>\n");
            page.Append("<td height=\"33\" style=\"padding-left:10px;\" width=\"80\">" + city[5]);
            page.Append("</td>\n</tr>\n\n\n</table>\n<table><tr><td><table><tr><td>");
            for (int day = 6; day <= 10; day += 4)
            {
                page.Append("</td></tr>\n</table></td>\n<td width=\"172\"><table width=\"170\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" align=\"center\" style=\"padding-top:2px;\">\n");
                page.Append("<tr><td background=\"/images/preend/text_nbg1.gif\" height=\"24\" align=\"center\">" + city[day]);
                page.Append("</td></tr>\n<tr><td background=\"images/preend/line.gif\" height=\"9\"></td></tr>\n<tr><td background=\"/images/preend/text_nbg2.gif\" height=\"75\" align=\"center\">");
                page.Append("<table width=\"90\" border=\"0\" cellspacing=\"1\" cellpadding=\"0\">\n<tr><td height=\"44\" align=\"center\">");
                page.Append("</td></tr>\n<tr><td height=\"20\" align=\"center\">" + city[day + 1]);
                page.Append("</td></tr>\n</table></td></tr>\n<tr><td height=\"3\"></td></tr>\n");
                page.Append("<tr><td background=\"/images/preend/text_nbg3.gif\" height=\"21\" align=\"center\">" + city[day + 2]);
                page.Append("\n          </td></tr>\n<tr><td height=\"3\"></td></tr>\n");
                page.Append("<tr><td background=\"/images/preend/text_nbg4.gif\" height=\"21\" align=\"center\">" + city[day + 3]);
            }
            page.Append("</td></tr>\n</table></td>\n</tr></table></body></html>\n");
            return page.ToString();
        }
    }
}
