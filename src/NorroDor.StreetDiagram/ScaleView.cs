/*
 * Draws a scale bar of fixed length in the display unit, sized in pixels through the route scale.
 * It has an outlined box, three filled blocks and labels for zero, the midpoint and the full
 * length with the unit symbol. Nothing is drawn when the band is under 10 pixels high or the bar
 * plus 20 pixels would not fit its width.
 */
using System.Drawing;

namespace NorroDor.StreetDiagram
{
    class ScaleView
    {
        Font FontMedium, FontSmall;

        Pen aPen1;
        Brush aBrush;

        public ScaleView()
        {
            FontMedium = new Font("Microsoft Sans Serif", 8.25F);
            FontSmall = new Font("Microsoft Sans Serif", 7F);

            aPen1 = new Pen(Color.Black, 1F);
            aBrush = new SolidBrush(Color.Black);
        }

        public void Draw(Graphics g, Rectangle DrawingRectangle, double Scale, double ConversionFactor, string UnitSymbol)
        {
            if (DrawingRectangle.Height < 10)
                return;

            // The unit symbol picks the bar length in display units, and dividing by
            // ConversionFactor turns it into route units. With "m", factor 1 and Scale 10, the bar
            // is 100 pixels long and needs a band at least 120 pixels wide.
            double BarWidth = 10; //unit

            if (UnitSymbol == "mm")
                BarWidth = 10000; //unit

            if (UnitSymbol == "ft")
                BarWidth = 20; //unit

            if (UnitSymbol == "in")
                BarWidth = 120; //unit

            BarWidth /= ConversionFactor;

            if (BarWidth * Scale + 20 > DrawingRectangle.Width)
                return;

            int ysc = DrawingRectangle.Y + DrawingRectangle.Height / 2; //pixel
            int xsc = DrawingRectangle.X; //pixel
            int scaleh = DrawingRectangle.Height / 3; //pixel

            int sumw = (int)(BarWidth * Scale); //pixel
            g.DrawLine(aPen1, xsc, ysc, xsc + sumw, ysc);
            g.DrawLine(aPen1, xsc, ysc + scaleh, xsc + sumw, ysc + scaleh);
            g.DrawLine(aPen1, xsc, ysc, xsc, ysc + scaleh);
            g.DrawLine(aPen1, xsc + sumw, ysc, xsc + sumw, ysc + scaleh);

            // Each filled block is a tenth of the bar, placed at 0%, 20% and 40%, so only the left
            // half of the bar shows the alternating pattern.
            sumw = (int)(BarWidth * Scale * 0.1);//pixel
            g.FillRectangle(aBrush, DrawingRectangle.X, ysc, sumw, scaleh);
            g.FillRectangle(aBrush, DrawingRectangle.X + (int)(BarWidth * Scale * 0.2), ysc, sumw, scaleh);
            g.FillRectangle(aBrush, DrawingRectangle.X + (int)(BarWidth * Scale * 0.4), ysc, sumw, scaleh);
            xsc = DrawingRectangle.X;
            // Labels are written from just above the band's top, over the bar, which starts at
            // mid-height.
            ysc = DrawingRectangle.Y - 1; //pixel

            g.DrawString("0", FontSmall, aBrush, xsc - 3, ysc);
            double LabelValue = BarWidth * ConversionFactor * 0.5; //unit
            SizeF sz = g.MeasureString(LabelValue.ToString("0"), FontSmall);
            sumw = (int)(BarWidth * Scale * 0.5);//pixel
            // The midpoint label is left out when its text is wider than 30% of the bar length.
            if (sz.Width < 0.3 * BarWidth * Scale)
                g.DrawString(LabelValue.ToString("0"), FontSmall, aBrush, (int)(xsc + sumw - sz.Width * 0.5), ysc);//pixel

            LabelValue = BarWidth * ConversionFactor; //unit
            sz = g.MeasureString(LabelValue.ToString("0") + " " + UnitSymbol, FontSmall);
            sumw = (int)(BarWidth * Scale);//pixel
            g.DrawString(LabelValue.ToString("0") + " " + UnitSymbol, FontSmall, aBrush, (int)(xsc + sumw - sz.Width * 0.5), ysc);//pixel
        }
    }
}
