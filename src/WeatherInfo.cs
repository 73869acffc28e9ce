/*
 * Downloads weather pages from a fixed host and cuts values out of their HTML by finding literal
 * markup snippets. Each method fills an array of strings in a fixed slot order: GetWeather reads a
 * current-conditions page into five slots, and GetWeathers reads a fuller page into fifteen. Every
 * value is a Substring taken between a start marker plus a fixed offset and an end marker, so the
 * result depends on the page markup matching character for character. Any failure, whether from
 * the network, the decoding or a marker that is not found, ends the whole call with null rather
 * than a partly filled array.
 */
using System;
using System.Text;
using System.IO;
using System.Net;


namespace Trapper
{
    class WeatherInfo
    {
        //气温，风向，湿度，气压，空气质量 
        public string[] GetWeather(string number)
        {
            // Declared outside the try so the finally block can close it whatever happens inside.
            Stream stream = null;
            try
            {
                String[] weatherArray = new String[5];

                string uri = "http://weather.news.qq.com/inc/ssX.htm";

                // Every "X" in the template is replaced with the caller's code, so number picks
                // the page; for example, "123" gives .../inc/ss123.htm.
                uri = uri.Replace("X", number);
                stream = (new WebClient()).OpenRead(uri);


                // The page is decoded as GB2312 before any searching, because the markers and
                // offsets are positions in the decoded text.
                string str_gb = new StreamReader(stream, Encoding.GetEncoding("GB2312")).ReadToEnd();


                // If a marker is missing, IndexOf returns -1, the Substring below gets a bad start
                // or length and throws, and the catch turns that into null.
                int indexTemp = str_gb.IndexOf("<td height=\"23\" width=\"117\" background=\"/images/r_tembg5.gif\" align=\"center\">");
                int indexEnd = str_gb.IndexOf("<td height=\"23\" align=\"center\"><img src=\"/images/tem1.gif\" width=\"57\" height=\"13\">");
                // The start is the marker index plus 77 and the length is the gap minus 94, so the
                // value ends 17 characters before the end marker: with indexTemp 100 and indexEnd
                // 250, the slice starts at 177 and runs for 56 characters, up to 233.
                string temp = str_gb.Substring(indexTemp + 77, indexEnd - indexTemp - 94);
                weatherArray[0] = temp;

                indexTemp = str_gb.IndexOf("<img src=\"/images/tem1.gif\" width=\"57\" height=\"13\">");
                indexEnd = str_gb.IndexOf("<td height=\"1\" align=\"center\" colspan=\"2\" background=\"/images/line2.gif\">");
                string windD = str_gb.Substring(indexTemp + 88, indexEnd - indexTemp - 104);
                weatherArray[1] = windD;

                indexTemp = str_gb.IndexOf("<img src=\"/images/tem2.gif\" width=\"57\" height=\"13\">");
                // The end marker is the same divider row used above; starting the search at
                // position 1055 skips earlier copies so the end falls after this value.
                indexEnd = str_gb.IndexOf("<td height=\"1\" align=\"center\" colspan=\"2\" background=\"/images/line2.gif\">", 1055);
                string humidity = str_gb.Substring(indexTemp + 88, indexEnd - indexTemp - 104);
                weatherArray[2] = humidity;

                indexTemp = str_gb.IndexOf("<img src=\"/images/tem3.gif\" width=\"57\" height=\"13\">");
                // The same divider again, searched from 1400 to land after the pressure value;
                // these fixed positions only hold while the page keeps its layout.
                indexEnd = str_gb.IndexOf("<td height=\"1\" align=\"center\" colspan=\"2\" background=\"/images/line2.gif\">", 1400);
                string airP = str_gb.Substring(indexTemp + 88, indexEnd - indexTemp - 104);
                weatherArray[3] = airP;

                indexTemp = str_gb.IndexOf("<img src=\"/images/tem5.gif\" width=\"57\" height=\"13\">");
                indexEnd = str_gb.IndexOf("<img src=\"/images/r_tembg3.gif\" width=\"189\" height=\"3\">");
                // The trim is larger here because the end marker differs from the ones used for
                // the other fields.
                string airQuality = str_gb.Substring(indexTemp + 88, indexEnd - indexTemp - 121);
                weatherArray[4] = airQuality;

                return weatherArray;


            }
            catch (Exception)
            { return null; }           
            finally
            {
                // Closed on failure as well, so the connection is given back.
                if (stream != null) stream.Close();
            }
        
        }
        /// <summary>
        /// Uses the same download and decode steps as GetWeather, against the dc page, but reads
        /// more fields; the later fields chain their searches so each starts from the previous
        /// find.
        /// </summary>
        public string[] GetWeathers(string number)
        {

            Stream stream = null;
            try
            {
                // Fifteen slots are allocated but only indexes 0 to 12 are assigned below, so
                // slots 13 and 14 stay null in a successful result.
                String[] weatherArray = new String[15];
                string uri = "http://weather.news.qq.com/inc/dcX.htm";

                uri = uri.Replace("X", number);
                stream = (new WebClient()).OpenRead(uri);


                string str_gb = new StreamReader(stream, Encoding.GetEncoding("GB2312")).ReadToEnd();


                int indexTemp = str_gb.IndexOf("\n<td bgcolor=\"#FFFFFF\" width=\"77\" align=\"center\" valign=\"middle\" background=\"/images/preend/t_6.gif\">");
                int indextEnd = str_gb.IndexOf("</td>\n<td width=\"5\">");
                // Unlike the other fields, the temperature text has every newline, tab and space
                // removed, so it comes back as one unbroken string.
                string temp = str_gb.Substring(indexTemp + 101, indextEnd - indexTemp - 101).Replace("\n", "").Replace("\t", "").Replace(" ", "");
                weatherArray[0] = temp;


                indexTemp = str_gb.IndexOf("<td height=\"33\" style=\"padding-left:10px;\" background=\"/images/preend/line_bg1.gif\" width=\"110\">");
                indextEnd = str_gb.IndexOf("\n\t </td>\n<td height=\"33\" background=\"/images/pre");
                // For fields 1 to 4, the length is the gap minus the same offset added to the
                // start, so each slice ends exactly at its end marker.
                string windD = str_gb.Substring(indexTemp + 96, indextEnd - indexTemp - 96);
                weatherArray[1] = windD;


                indexTemp = str_gb.IndexOf("<td height=\"33\" style=\"padding-left:10px;\" background=\"/images/preend/line_bg1.gif\" width=\"80\">");
                indextEnd = str_gb.IndexOf("</td>\n</tr>\n\n\t<tr>\n");
                string humidity = str_gb.Substring(indexTemp + 95, indextEnd - indexTemp - 95);
                weatherArray[2] = humidity;


                indexTemp = str_gb.IndexOf("<img src=\"/images/preend/tem3.gif\" width=\"65\" height=\"13\"></td>\n<td height=\"33\" style=\"padding-left:10px;\" width=\"110\">");
                indextEnd = str_gb.IndexOf("</td>\n<td height=\"33\" width=\"2\" background=\"/images/preend/line_bg2.gif\">");
                string airPress = str_gb.Substring(indexTemp + 119, indextEnd - indexTemp - 119);
                weatherArray[3] = airPress;


                indexTemp = str_gb.IndexOf("<img src=\"/images/tem4.gif\" width=\"65\" height=\"13\"></td>\n<td height=\"33\" style=\"padding-left:10px;\" width=\"80\">");
                indextEnd = str_gb.IndexOf("</td>\n</tr>\n\n\n</table>");
                string airQuality = str_gb.Substring(indexTemp + 111, indextEnd - indexTemp - 111);
                weatherArray[4] = airQuality;


                // This long marker opens a block; its index indexT anchors the searches that
                // follow so they stay inside the first of two similar blocks.
                int indexT = str_gb.IndexOf("</td></tr>\n</table></td>\n<td width=\"172\"><table width=\"170\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" align=\"center\" style=\"padding-top:2px;\">\n<tr><td background=\"/images/preend/text_nbg1.gif\" height=\"24\" align=\"center\">");
                indextEnd = str_gb.IndexOf("</td></tr>\n<tr><td background=\"images/preend/line.gif\" height=\"9\"></td></tr>\n<tr><td background=\"/images/preend/text_nbg2.gif\" height=\"75\" align=\"center\"><table width=\"90\" border=\"0\" cellspacing=\"1\" cellpadding=\"0\">\n<tr><td height=\"44\" align=\"center\">", indexT);
                string todayFX = str_gb.Substring(indexT + 221, indextEnd - indexT - 221);

                weatherArray[5] = todayFX;

                // Searching from indexT, and then from indexTemp, keeps each marker pair in order
                // within the block, even though the same snippets appear again later in the page.
                indexTemp = str_gb.IndexOf("</td></tr>\n<tr><td height=\"20\" align=\"center\">", indexT);
                indextEnd = str_gb.IndexOf("</td></tr>\n</table></td></tr>\n<tr>", indexTemp);

                string todayFl = str_gb.Substring(indexTemp + 46, indextEnd - indexTemp - 46);
                weatherArray[6] = todayFl;

                int indT = str_gb.IndexOf("<td background=\"/images/preend/text_nbg3.gif\" height=\"21\" align=\"center\">", indexTemp);
                // The value for slot 7 runs from the marker to the next newline after it.
                int indE = str_gb.IndexOf("\n", indT);



                string todayHumidity = str_gb.Substring(indT + 73, indE - indT - 73);
                weatherArray[7] = todayHumidity;




                // Starting at indE puts this search after the slot 7 value, so the cell found
                // belongs to the same block.
                int indexSh = str_gb.IndexOf("</td></tr>\n<tr><td background=\"/images/preend/text_nbg4.gif\" height=\"21\" align=\"center\">", indE);

                int indexNum = str_gb.IndexOf("</td></tr>\n</table></td>\n<td width=\"172\">", indexSh);

                string todayAir = str_gb.Substring(indexSh + 88, indexNum - indexSh - 88);
                weatherArray[8] = todayAir;


                // Slots 9 to 12 use LastIndexOf, which takes the final copy of each snippet in the
                // page, so they come from the last of the repeated blocks rather than the first.
                int indL = str_gb.LastIndexOf("<td background=\"/images/preend/text_nbg1.gif\" height=\"24\" align=\"center\">");
                int indE2 = str_gb.LastIndexOf("</td></tr>\n<tr><td background=\"images/preend/line.gif\"");


                string tomorrowFX = str_gb.Substring(indL + 73, indE2 - indL - 73);
                weatherArray[9] = tomorrowFX;


                int indexTemp2 = str_gb.LastIndexOf("</td></tr>\n<tr><td height=\"20\" align=\"center\">");
                int indextEnd2 = str_gb.LastIndexOf("</td></tr>\n</table></td></tr>\n<tr><td height=\"3\"></td></tr>");

                string tomorrowFl = str_gb.Substring(indexTemp2 + 46, indextEnd2 - indexTemp2 - 46);
                weatherArray[10] = tomorrowFl;


                // This marker lacks the leading "<" of the similar one used for slot 7, so the
                // offset is 72 rather than 73.
                int indexH = str_gb.LastIndexOf("td background=\"/images/preend/text_nbg3.gif\" height=\"21\" align=\"center\">");
                int indexH2 = str_gb.LastIndexOf("\n          </td></tr>\n<tr><td height=\"3\"></td></tr>\n<tr>");


                string tomorrowHumidity = str_gb.Substring(indexH + 72, indexH2 - indexH - 72);
                weatherArray[11] = tomorrowHumidity;


                int indSh = str_gb.LastIndexOf("<td background=\"/images/preend/text_nbg4.gif\" height=\"21\" align=\"center\">");
                int indexto = str_gb.LastIndexOf("</td></tr>\n</table></td>\n</tr></table>");

                string tomorrowAir = str_gb.Substring(indSh + 73, indexto - indSh - 73);
                weatherArray[12] = tomorrowAir;








                // Slots 0 to 4 hold the current readings, slots 5 to 8 come from the first block
                // and slots 9 to 12 come from the last block.
                return weatherArray;

            }
            catch (Exception)
            { return null; }
            finally
            {
                if (stream != null) stream.Close();
            }

        }
    }
}
