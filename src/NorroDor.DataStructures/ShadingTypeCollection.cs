/*
 * ShadingType describes one fill pattern, which is either a GDI+ hatch (or a plain solid fill) or
 * a bitmap texture with a physical size in metres. GetBrush turns it into a Brush for a given
 * background colour and pixels-per-metre scale. Texture brushes are built from a cached, resized
 * copy of the texture. That copy is optionally sampled from a tiled canvas, built on first use, so
 * the scaled edges wrap. ShadingTypeCollection is a typed list searched by name.
 * PopulateWithHatchStyles fills it with a "Solid" entry plus one entry per distinct HatchStyle
 * value, each with a 16x16 preview image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Linq;

namespace NorroDor.DataStructures
{
    /// <summary>
    /// When isHatch is false, GetBrush requires TextureBitmap to be set.
    /// </summary>
    public class ShadingType
    {
        public bool isHatch = true;

        public string Name = null;

        public Bitmap PreviewBitmap = null;
        
        public Bitmap TextureBitmap = null;

        public Bitmap ResizedBitmap = null; // Cached usage when we need to resize (avoids bitmaps being freed whilst in use)

        /// <summary>
        /// Built only while null, so it keeps reflecting the TextureBitmap present at the first
        /// texture call.
        /// </summary>
        public Bitmap LargeBitmap = null;  // 3x3 Tile, created as needed

        /// <summary>
        /// Multiplied by the Scale passed to GetBrush to get the tile size in pixels.
        /// </summary>
        public float PhysicalWidth = 1; // in Meters

        public float PhysicalHeight = 1; // in Meters

        public HatchStyle aHatchStyle = HatchStyle.Cross;

        public bool isUseLargeBitmap = true;

        /// <summary>
        /// Returns a new Brush on each call. Hatch entries ignore Scale, and texture entries reuse
        /// ResizedBitmap when the pixel size is unchanged.
        /// </summary>
        public Brush GetBrush(Color BackColor, double Scale)
        {
            if (isHatch)
            {
                // An entry named "Solid" fills plainly with BackColor; other hatch entries draw
                // black lines over BackColor.
                if (Name == "Solid")
                    return new SolidBrush(BackColor);
                else
                    return new HatchBrush(aHatchStyle, Color.Black, BackColor);
            }
            else
            {
                // Tile size is clamped to 1..512 pixels. Example: 1 m at Scale 40 gives 40 px, at
                // Scale 1000 it gives 512, and at Scale 0.1 it gives 1.
                int nImageWidth = Math.Min(512, Math.Max(1, (int)(this.PhysicalWidth * Scale)));
                int nImageHeight = Math.Min(512, Math.Max(1, (int)(this.PhysicalHeight * Scale)));

                // Need to create the large tile bitmap?
                if ((isUseLargeBitmap)&&(LargeBitmap == null))
                {
                    // The canvas is twice the texture in each direction. The nine copies, shifted
                    // by half a tile, cover it completely with wrapped texture.
                    LargeBitmap = new Bitmap(TextureBitmap.Width * 2, TextureBitmap.Height * 2, PixelFormat.Format24bppRgb);
                    Graphics aGraphics = Graphics.FromImage(LargeBitmap);
                    aGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    int nBitmapWidthHalf = TextureBitmap.Width / 2;
                    int nBitmapHeightHalf = TextureBitmap.Height / 2;
                    aGraphics.DrawImage(TextureBitmap, new Rectangle(-nBitmapWidthHalf, -nBitmapHeightHalf, TextureBitmap.Width, TextureBitmap.Height));
                    aGraphics.DrawImage(TextureBitmap, new Rectangle(nBitmapWidthHalf, -nBitmapHeightHalf, TextureBitmap.Width, TextureBitmap.Height));
                    aGraphics.DrawImage(TextureBitmap, new Rectangle(TextureBitmap.Width + nBitmapWidthHalf, -nBitmapHeightHalf, TextureBitmap.Width, TextureBitmap.Height));
                    aGraphics.DrawImage(TextureBitmap, new Rectangle(-nBitmapWidthHalf, nBitmapHeightHalf, TextureBitmap.Width, TextureBitmap.Height));
                    aGraphics.DrawImage(TextureBitmap, new Rectangle(nBitmapWidthHalf, nBitmapHeightHalf, TextureBitmap.Width, TextureBitmap.Height));
                    aGraphics.DrawImage(TextureBitmap, new Rectangle(TextureBitmap.Width + nBitmapWidthHalf, nBitmapHeightHalf, TextureBitmap.Width, TextureBitmap.Height));
                    aGraphics.DrawImage(TextureBitmap, new Rectangle(-nBitmapWidthHalf, TextureBitmap.Height + nBitmapHeightHalf, TextureBitmap.Width, TextureBitmap.Height));
                    aGraphics.DrawImage(TextureBitmap, new Rectangle(nBitmapWidthHalf, TextureBitmap.Height + nBitmapHeightHalf, TextureBitmap.Width, TextureBitmap.Height));
                    aGraphics.DrawImage(TextureBitmap, new Rectangle(TextureBitmap.Width + nBitmapWidthHalf, TextureBitmap.Height + nBitmapHeightHalf, TextureBitmap.Width, TextureBitmap.Height));
                    aGraphics.Dispose();
                }

                // Need to create a resized bitmap?
                bool isRecreateBitmap = false;
                // Rebuilt only when the target size changes, so repeated calls at one scale reuse
                // the same bitmap.
                if (ResizedBitmap == null)
                    isRecreateBitmap = true;
                else if ((ResizedBitmap.Width != nImageWidth) || (ResizedBitmap.Height != nImageHeight))
                    isRecreateBitmap = true;
                if (isRecreateBitmap)
                {
                    // The source rectangle (w/2, h/2, w, h) is exactly one tile. The pixels just
                    // outside it are the texture's own opposite edges, which high-quality bilinear
                    // filtering blends in instead of a blank border.
                    if (isUseLargeBitmap)
                        ResizedBitmap = ShadingType.ResizeBitmap(LargeBitmap, nImageWidth, nImageHeight, new RectangleF(TextureBitmap.Width * 0.5f, TextureBitmap.Height * 0.5f, TextureBitmap.Width, TextureBitmap.Height), true);
                    else
                        ResizedBitmap = ShadingType.ResizeBitmap(TextureBitmap, nImageWidth, nImageHeight);
                }
                // Tile wrap repeats the resized bitmap across whatever area the brush fills.
                return new TextureBrush(ResizedBitmap, WrapMode.Tile);
            }
        }

        /// <summary>
        /// The half-pixel inset makes the source span from the first pixel centre to the last,
        /// drawn with nearest-neighbour sampling.
        /// </summary>
        public static Bitmap ResizeBitmap(Bitmap b, int nWidth, int nHeight)
        {
            return ResizeBitmap(b, nWidth, nHeight, new RectangleF(0.5f, 0.5f, b.Width-1, b.Height-1), false);
        }

        /// <summary>
        /// Always produces a 24bpp bitmap, so alpha is dropped. The caller owns the returned
        /// bitmap.
        /// </summary>
        public static Bitmap ResizeBitmap(Bitmap b, int nWidth, int nHeight, RectangleF SourceRectangle, bool isHighQuality)
        {
            Bitmap result = new Bitmap(nWidth, nHeight, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                if (isHighQuality)
                    g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                else
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.DrawImage(b, new RectangleF(0, 0, nWidth, nHeight), SourceRectangle, GraphicsUnit.Pixel);
            }
            return result;
        }
    }
 
    /// <summary>
    /// Stores ShadingType objects; the indexer casts each stored item back to that type.
    /// </summary>
    public class ShadingTypeCollection : CollectionBase
    {
        public ShadingType this[int i]
        {
            get
            {
                return (ShadingType)List[i];
            }
            set
            {
                List[i] = value;
            }

        }

        /// <summary>
        /// Returns the first entry whose Name matches exactly, or null when none does.
        /// </summary>
        public ShadingType GetShadingFromName(string Name)
        {
            foreach (ShadingType aShadingType in this)
                if (aShadingType.Name == Name)
                    return aShadingType;
            return null;
        }

        /// <summary>
        /// Gives null for an unknown name, so callers must handle a missing brush.
        /// </summary>
        public Brush GetBrushFromName(string Name, Color BackColor, double Scale)
        {
            ShadingType aShadingType = GetShadingFromName(Name);
            if (aShadingType != null)
                return aShadingType.GetBrush(BackColor, Scale);
            else
                return null;
        }

        public void Add(ShadingType aShadingType)
        {
            List.Add(aShadingType);
        }

        /// <summary>
        /// Appends entries rather than replacing them, so calling it twice creates duplicates, and
        /// name lookups return the first copy.
        /// </summary>
        public void PopulateWithHatchStyles()
        {
            Brush aBrush = new SolidBrush(Color.Black);
            Pen aPen = new Pen(Color.Black, 1);
            // A new Bitmap has a blank interior, so the Solid preview shows only the drawn border.
            Bitmap aPreviewBitmap = new Bitmap(16, 16);
            Graphics aGraphics = Graphics.FromImage(aPreviewBitmap);
            aGraphics.DrawRectangle(aPen, 0, 0, 15, 15);
            ShadingType aShadingType = new ShadingType();
            aShadingType.isHatch = true;
            aShadingType.Name = "Solid";
            aShadingType.PreviewBitmap = aPreviewBitmap;
            List.Add(aShadingType);

            // Each pass disposes the previous Graphics and brush but keeps the bitmap, because
            // that bitmap is stored as an entry's preview. The one Pen is reused throughout.
            foreach (HatchStyle aHatchStyle in ((HatchStyle[])Enum.GetValues(typeof(HatchStyle))).Distinct()) // Min, Max and LargeGrid repeat other styles
            {
                aGraphics.Dispose();
                aBrush.Dispose();
                aPreviewBitmap = new Bitmap(16, 16);
                aGraphics = Graphics.FromImage(aPreviewBitmap);
                aBrush = new HatchBrush(aHatchStyle, Color.Black, Color.White);
                // The fill starts at 1,1 and the border is drawn after it, so the outline stays
                // visible on every preview.
                aGraphics.FillRectangle(aBrush, 1, 1, 15, 15);
                aGraphics.DrawRectangle(aPen, 0, 0, 15, 15);
                aShadingType = new ShadingType();
                aShadingType.isHatch = true;
                aShadingType.Name = aHatchStyle.ToString();
                aShadingType.PreviewBitmap = aPreviewBitmap;
                aShadingType.aHatchStyle = aHatchStyle;
                List.Add(aShadingType);
            }

            // Releases the last Graphics and brush and the shared Pen; the preview bitmaps stay
            // alive in the entries.
            aBrush.Dispose();
            aPen.Dispose();
            aGraphics.Dispose();
        }
    }
}
