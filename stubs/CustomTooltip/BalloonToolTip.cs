// Stand-in for the CustomTooltip.BalloonToolTip component the DBImport screens use for their help
// balloons (uc_Base.balloonToolTip1). Written from its callers: SetBalloonText, Title, Enabled, Icon,
// AutoPop, Initial, MaximumWidth, BackColor and ForeColor, mapped onto a WinForms balloon ToolTip.
using System.Drawing;
using System.Windows.Forms;

namespace CustomTooltip
{
    public class BalloonToolTip : ToolTip
    {
        public enum BalloonIcons { None, Info, Warning, Error }

        private BalloonIcons icon = BalloonIcons.None;

        public BalloonToolTip()
        {
            IsBalloon = true;
        }

        /// <summary>Shows text in a balloon over control; null or empty text removes it.</summary>
        public void SetBalloonText(Control control, string text)
        {
            SetToolTip(control, string.IsNullOrEmpty(text) ? null : text);
        }

        public string Title
        {
            get { return ToolTipTitle; }
            set { ToolTipTitle = value ?? ""; }
        }

        public bool Enabled
        {
            get { return Active; }
            set { Active = value; }
        }

        public BalloonIcons Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                ToolTipIcon = value == BalloonIcons.Info ? ToolTipIcon.Info
                    : value == BalloonIcons.Warning ? ToolTipIcon.Warning
                    : value == BalloonIcons.Error ? ToolTipIcon.Error
                    : ToolTipIcon.None;
            }
        }

        /// <summary>Seconds the balloon stays up.</summary>
        public int AutoPop
        {
            get { return AutoPopDelay / 1000; }
            set { AutoPopDelay = value * 1000; }
        }

        /// <summary>Milliseconds before the balloon appears.</summary>
        public int Initial
        {
            get { return InitialDelay; }
            set { InitialDelay = value; }
        }

        /// <summary>Kept for the callers; the ToolTip wraps long text itself.</summary>
        public int MaximumWidth { get; set; }
    }
}
