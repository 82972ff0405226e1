//------------------------------------------------------------------------------
// The program's images (NorroDor.Properties.Resources): the SVG icons of the ribbon and the buttons,
// embedded from Properties/Images (blank placeholders until the art is added).
//------------------------------------------------------------------------------

namespace NorroDor.Properties
{
    using DevExpress.Utils.Svg;

    /// <summary>
    /// Static accessors for the SVG images embedded in the assembly under
    /// NorroDor.Properties.Images; each property passes its own name unchanged, so it must match
    /// the embedded file's base name exactly, underscores included.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Builds the manifest name from the image name, for example "cloud" gives
        /// NorroDor.Properties.Images.cloud.svg, and parses the SVG from that resource stream.
        /// </summary>
        private static SvgImage GetSvgImage(string name)
        {
            return SvgImage.FromStream(typeof(Resources).Assembly.GetManifestResourceStream("NorroDor.Properties.Images." + name + ".svg"));
        }

        /// <summary>
        /// Each property calls GetSvgImage anew, so every read reopens the resource and parses the
        /// SVG again; keep the value in a local where an image is used repeatedly.
        /// </summary>
        internal static SvgImage box_open { get { return GetSvgImage("box_open"); } }
        internal static SvgImage cloud { get { return GetSvgImage("cloud"); } }
        internal static SvgImage copy { get { return GetSvgImage("copy"); } }
        internal static SvgImage delete3 { get { return GetSvgImage("delete3"); } }
        internal static SvgImage document_empty { get { return GetSvgImage("document_empty"); } }
        internal static SvgImage floppy_disk { get { return GetSvgImage("floppy_disk"); } }
        internal static SvgImage folder_open { get { return GetSvgImage("folder_open"); } }
        internal static SvgImage gearwheel { get { return GetSvgImage("gearwheel"); } }
        internal static SvgImage inbox_into { get { return GetSvgImage("inbox_into"); } }
        internal static SvgImage inbox_out { get { return GetSvgImage("inbox_out"); } }
        internal static SvgImage media_play { get { return GetSvgImage("media_play"); } }
        internal static SvgImage media_stop { get { return GetSvgImage("media_stop"); } }
        internal static SvgImage navigate_down { get { return GetSvgImage("navigate_down"); } }
        internal static SvgImage navigate_up { get { return GetSvgImage("navigate_up"); } }
        internal static SvgImage pieces { get { return GetSvgImage("pieces"); } }
        internal static SvgImage plus { get { return GetSvgImage("plus"); } }
        internal static SvgImage printer { get { return GetSvgImage("printer"); } }
        internal static SvgImage question { get { return GetSvgImage("question"); } }
        internal static SvgImage redo { get { return GetSvgImage("redo"); } }
        internal static SvgImage refresh { get { return GetSvgImage("refresh"); } }
        internal static SvgImage save_as { get { return GetSvgImage("save_as"); } }
        /// <summary>
        /// Adding an image takes two steps: an SVG under Properties/Images embedded as a resource,
        /// and a property here passing the same base name.
        /// </summary>
        internal static SvgImage undo { get { return GetSvgImage("undo"); } }
    }
}
