/*
 * Supplies the program's bundled texture shadings and its drag-and-drop cursors through one lazily
 * created instance. UpdateShadingCollectionWithTextures walks two index-matched arrays of names
 * and tile sizes. For each index it loads the embedded PNG, makes a 16 by 16 preview, and appends
 * a non-hatch ShadingType to the caller's collection. The cursors are the standard system ones.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NorroDor.DataStructures;

namespace NorroDor.Resources.Images
{
    /// <summary>
    /// The program's bundled images: the texture shadings and the drag and drop cursors.
    /// </summary>
    public class ImageManager
    {
        private static ImageManager l_Instance;

        // Bundled textures (embedded as NorroDor.Resources.Images.Textures.<name>.png) and the size in metres of one tile
        private static readonly string[] l_TextureNames = { "Brick", "Cobbles", "Grass", "Paving Slabs", "Tarmac" };
        private static readonly SizeF[] l_TextureSizes = { new SizeF(0.9f, 0.6f), new SizeF(0.5f, 0.5f), new SizeF(2f, 2f), new SizeF(1.2f, 1.2f), new SizeF(2f, 2f) };

        public static ImageManager Instance
        {
            get
            {
                // Created on the first read of Instance and reused afterwards.
                if (l_Instance == null) l_Instance = new ImageManager();
                return l_Instance;
            }
        }

        public Cursor DragDropOK { get { return Cursors.Default; } }

        public Cursor DragDropForbidden { get { return Cursors.No; } }

        public void UpdateShadingCollectionWithTextures(ShadingTypeCollection aShadingTypes)
        {
            for (int I = 0; I < l_TextureNames.Length; I++)
            {
                ShadingType aShadingType = new ShadingType();
                aShadingType.isHatch = false;
                aShadingType.Name = l_TextureNames[I];
                // The resource name uses the display name as it stands, spaces included, for
                // example NorroDor.Resources.Images.Textures.Paving Slabs.png.
                aShadingType.TextureBitmap = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("NorroDor.Resources.Images.Textures." + l_TextureNames[I] + ".png"));
                aShadingType.PreviewBitmap = ShadingType.ResizeBitmap(aShadingType.TextureBitmap, 16, 16);
                // Taken from l_TextureSizes at the same index, so Grass gets 2 by 2.
                aShadingType.PhysicalWidth = l_TextureSizes[I].Width;
                aShadingType.PhysicalHeight = l_TextureSizes[I].Height;
                aShadingTypes.Add(aShadingType);
            }
        }
    }
}
