// Stand-in for System.Web.Helpers.Chart: the real one draws through System.Web.DataVisualization,
// which Mono lacks. Only the members DashBoardController calls; draws a pie with System.Drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace System.Web.Helpers
{
    public class Chart
    {
        int width, height;
        List<string> labels = new List<string>();
        List<double> values = new List<double>();

        public Chart(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// chartType is ignored here, while the real Chart draws the chart type that it names.
        /// </summary>
        public Chart AddSeries(string chartType, IEnumerable xValue, IEnumerable yValues)
        {
            foreach (object x in xValue) labels.Add(x.ToString());
            foreach (object y in yValues) values.Add(Convert.ToDouble(y));
            return this;
        }

        /// <summary>
        /// format is ignored and PNG bytes always come back, while the real Chart encodes the image
        /// in the format asked for.
        /// </summary>
        public byte[] GetBytes(string format)
        {
            Color[] colors = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod };
            double total = 0;
            foreach (double v in values) total += v;
            using (Bitmap bmp = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                g.Clear(Color.White);
                int d = Math.Min(width / 2, height) - 10;
                float start = 0;
                for (int i = 0; i < values.Count; i++)
                {
                    float sweep = (float)(360 * values[i] / total);
                    using (Brush b = new SolidBrush(colors[i % colors.Length]))
                    {
                        g.FillPie(b, 5, 5, d, d, start, sweep);
                        g.FillRectangle(b, d + 15, 10 + i * 18, 12, 12);
                    }
                    g.DrawString(labels[i] + " (" + values[i] + ")", font, Brushes.Black, d + 30, 8 + i * 18);
                    start += sweep;
                }
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
