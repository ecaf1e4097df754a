// Stand-in for the DevExpress.Utils appearance members that DBImport's uc_filterDataset designer code sets
// (Font, BackColor, Options.UseFont/UseBackColor/UseTextOptions, TextOptions.HAlignment). Written from
// those callers; GridControl applies the row and header fonts to its DataGridView.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();

        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }
    }
}
