/*
 * Lays out a text panel: a bold scale caption, a table of label/value pairs in fixed-width
 * columns, and a small identifying line under the table. GetWidth and GetHeight report the space
 * that Draw will use for the same data array.
 */
using System;
using System.Drawing;

namespace NorroDor.StreetDiagram
{
    public class DataView
    {
        public const int COLUMN_WIDTH = 185;
        public const int COLUMN_GAP = 10;
        public const int ROW_HEIGHT = 15;

        private System.Drawing.Font FontSmall;
        private System.Drawing.Font FontMedium;
        private System.Drawing.Font FontLarge;


        public DataView()
        {
            FontSmall = new Font("Microsoft Sans Serif", 6F);
            FontMedium = new Font("Microsoft Sans Serif", 8.25F);
            FontLarge = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
        }

        /// <summary>
        /// DataString is indexed [row, column, 0 or 1], holding the left label and the right value
        /// of each cell. Text that is wider than the rectangle is skipped rather than clipped.
        /// </summary>
        internal void Draw(Graphics g, Rectangle DrawingRectangle, string[,,] DataString, string ScaleString, string IdentString)
        {
            int RowCount = 0;
            int ColumnCount = 0;
            if (g.MeasureString(ScaleString, FontLarge).Width < DrawingRectangle.Width) //check if there is enough space to draw
            {
                g.DrawString(ScaleString, FontLarge, Brushes.Black, DrawingRectangle.Left, DrawingRectangle.Top);
            }

            int X;
            int Y;
            if (DataString != null)
            {
                RowCount = DataString.GetLength(0);
                ColumnCount = DataString.GetLength(1);

                for (int iRows = 0; iRows <= RowCount - 1; iRows++)
                {
                    for (int iColumns = 0; iColumns <= ColumnCount - 1; iColumns++)
                    {
                        X = DrawingRectangle.Left + iColumns * (COLUMN_WIDTH + COLUMN_GAP);
                        // Cell bottoms start two rows down to leave room for the caption. Each
                        // column is 195 pixels apart, so column 2 starts 390 pixels in.
                        Y = DrawingRectangle.Top + (iRows + 2) * ROW_HEIGHT;
                        DrawTableEntry(g, FontMedium, X, Y, DataString[iRows, iColumns, 0], DataString[iRows, iColumns, 1]);
                    }
                }
            }
            if (g.MeasureString(IdentString, FontSmall).Width < DrawingRectangle.Width)
            {
                int textHeight = (int)g.MeasureString(IdentString, FontSmall).Height;
                // The ident line's bottom sits one row below the last table row; with no data it
                // sits two rows down.
                g.DrawString(IdentString, FontSmall, Brushes.Black, DrawingRectangle.Left, DrawingRectangle.Top + (RowCount + 2) * ROW_HEIGHT - textHeight);
            }
        }

        /// <summary>
        /// Labels are left-aligned and values right-aligned within the column width, and both share
        /// a bottom edge taken from the taller of the two texts.
        /// </summary>
        private void DrawTableEntry(Graphics g, Font aFont, int X, int YBottom, string LeftString, string RightString)
        {
            int RightStringWidth = (int)g.MeasureString(RightString, aFont).Width;
            int TextHeight = (int)Math.Max(g.MeasureString(RightString, aFont).Height, g.MeasureString(LeftString, aFont).Height);
            g.DrawString(LeftString, aFont, Brushes.Black, X, YBottom - TextHeight);
            g.DrawString(RightString, aFont, Brushes.Black, X + COLUMN_WIDTH - RightStringWidth, YBottom - TextHeight);
        }
        internal int GetWidth(string[,,] DataString)
        {
            if (DataString == null)
            {
                return 0;
            }
            int ColumnCount = DataString.GetLength(1);
            // For example, 3 columns give 3*185 + 2*10 = 575, and 0 columns give 0.
            return ColumnCount * COLUMN_WIDTH + Math.Max((ColumnCount - 1) * COLUMN_GAP, 0);
        }
        internal int GetHeight(string[,,] DataString)
        {
            if (DataString == null)
            {
                return ROW_HEIGHT * 4;
            }
            int RowCount = DataString.GetLength(0);
            // Four extra rows are reserved around the table; for example, 5 rows give 15*9 = 135,
            // and no data gives 60.
            return ROW_HEIGHT * (RowCount + 4);
        }
    }
}
