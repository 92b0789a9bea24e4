// Stand-in for the ChartDirector chart library, which no package registry serves. It draws a plain
// pie chart with System.Drawing: data, a title, one pulled-out sector and a legend. A click on a
// sector raises ClickHotSpot with AttrValues "sector" and "title", a click on a legend entry with
// "title" alone. Chart.setLicenseCode accepts no key and unlocks nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ChartDirector
{
    public class Chart
    {
        public static bool setLicenseCode(string licenseCode)
        {
            return false;
        }
    }

    public class PieChart
    {
        static readonly Color[] palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Sienna, Color.HotPink, Color.Gray, Color.Olive, Color.DarkCyan, Color.Goldenrod };
        const int legendLineHeight = 20;
        int width, height;
        string title = "";
        double[] data = new double[0];
        string[] labels = new string[0];
        int explodedSector = -1;

        public PieChart(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public void addTitle(string text) { title = text; }

        public void setData(double[] data, string[] labels)
        {
            this.data = data;
            this.labels = labels;
        }

        public void setExplode(int sector) { explodedSector = sector; }

        /* Draws the chart and collects a hot spot (its area and attributes) for every sector and legend entry */
        internal Bitmap render(List<KeyValuePair<GraphicsPath, Hashtable>> hotSpots)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8.5f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.White);
                g.DrawString(title, font, Brushes.Black, 5, 5);
                int diameter = Math.Min(width - 40, height - 65 - legendLineHeight * labels.Length);
                float cx = width / 2f, cy = 35 + diameter / 2f;
                double total = 0;
                foreach (double value in data)
                    total += value;
                float start = -90;
                for (int i = 0; i < data.Length; i++)
                {
                    if (total <= 0 || data[i] <= 0)
                        continue;
                    float sweep = (float)(360 * data[i] / total);
                    RectangleF rect = new RectangleF(cx - diameter / 2f, cy - diameter / 2f, diameter, diameter);
                    if (i == explodedSector)
                    {
                        double middle = (start + sweep / 2) * Math.PI / 180;
                        rect.Offset((float)(Math.Cos(middle) * diameter / 12), (float)(Math.Sin(middle) * diameter / 12));
                    }
                    GraphicsPath sectorArea = new GraphicsPath();
                    sectorArea.AddPie(rect.X, rect.Y, rect.Width, rect.Height, start, Math.Min(sweep, 359.99f));
                    using (Brush brush = new SolidBrush(palette[i % palette.Length]))
                        g.FillPath(brush, sectorArea);
                    hotSpots.Add(new KeyValuePair<GraphicsPath, Hashtable>(sectorArea, attributes(i, true)));
                    start += sweep;
                }
                for (int i = 0; i < labels.Length; i++)
                {
                    RectangleF line = new RectangleF(10, 55 + diameter + i * legendLineHeight, width - 20, legendLineHeight);
                    using (Brush brush = new SolidBrush(palette[i % palette.Length]))
                        g.FillRectangle(brush, line.X, line.Y + 4, 10, 10);
                    g.DrawString(labels[i], font, Brushes.Black, line.X + 15, line.Y + 2);
                    GraphicsPath legendArea = new GraphicsPath();
                    legendArea.AddRectangle(line);
                    hotSpots.Add(new KeyValuePair<GraphicsPath, Hashtable>(legendArea, attributes(i, false)));
                }
            }
            return image;
        }

        Hashtable attributes(int index, bool withSector)
        {
            Hashtable attrValues = new Hashtable();
            if (withSector)
                attrValues["sector"] = index.ToString();
            attrValues["title"] = labels[index];
            return attrValues;
        }
    }

    public class WinHotSpotEventArgs : EventArgs
    {
        public WinHotSpotEventArgs(Hashtable attrValues) { AttrValues = attrValues; }

        public Hashtable AttrValues { get; private set; }
    }

    public delegate void WinHotSpotEventHandler(object sender, WinHotSpotEventArgs e);

    /* Shows a chart's image and raises ClickHotSpot for a click on one of its hot spots */
    public class WinChartViewer : PictureBox
    {
        List<KeyValuePair<GraphicsPath, Hashtable>> hotSpots = new List<KeyValuePair<GraphicsPath, Hashtable>>();

        public event WinHotSpotEventHandler ClickHotSpot;

        /// <summary>
        /// Assigning the chart renders it and collects its sector and legend areas at once. In
        /// ChartDirector itself, ClickHotSpot is only raised once an ImageMap has been given to the
        /// viewer.
        /// </summary>
        public PieChart Chart
        {
            set
            {
                hotSpots = new List<KeyValuePair<GraphicsPath, Hashtable>>();
                Image oldImage = Image;
                Image = value.render(hotSpots);
                Size = Image.Size;
                if (oldImage != null)
                    oldImage.Dispose();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (KeyValuePair<GraphicsPath, Hashtable> hotSpot in hotSpots)
                if (hotSpot.Key.IsVisible(e.Location))
                {
                    if (ClickHotSpot != null)
                        ClickHotSpot(this, new WinHotSpotEventArgs(hotSpot.Value));
                    return;
                }
        }
    }
}
