/*
 * A 40 ms timer, started once the notice is shown, drives it through its phases: it fades the
 * window in over EffectTime when the entry style has the Blend flag, then, once AutoCloseDelay has
 * passed since showing, either starts a fade-out over EffectTimeExit or closes at once. _shownAt
 * is reset when the fade-out begins, so each phase measures its time from its own start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.MessageBoxes
{
    /// <summary>
    /// A small borderless notice in a corner of the screen that closes itself after
    /// AutoCloseDelay milliseconds when AutoClose is set, or on a click. The effect fields hold
    /// the FormEffectStyle flags and times of the window's appearing and leaving; they fade the
    /// window in and out.
    /// </summary>
    public class FrmTipBox : Form
    {
        private readonly Label _label = new Label();
        private readonly Timer _timer = new Timer();
        private DateTime _shownAt;
        private bool _leaving;

        public int EffectTime;
        public int EffectTimeExit;
        public int EffectStyle;
        public int EffectStyleExit;
        public bool AutoClose;
        public int AutoCloseDelay;

        public FrmTipBox()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Size = new Size(260, 120);
            _label.Dock = DockStyle.Fill;
            _label.TextAlign = ContentAlignment.MiddleCenter;
            _label.Click += (s, e) => Close();
            Controls.Add(_label);
            _timer.Interval = 40;
            _timer.Tick += Timer_Tick;
        }

        public string Msg
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _shownAt = DateTime.Now;
            // Opacity starts at 0 only for a blended entry with a positive time; otherwise it is
            // 1, the fade-in step never runs and EffectTime is not divided.
            Opacity = (EffectStyle & FormEffectStyle.Blend) != 0 && EffectTime > 0 ? 0 : 1;
            _timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            double ms = (DateTime.Now - _shownAt).TotalMilliseconds;
            if (_leaving)
            {
                // With EffectTimeExit 400, 100 ms into leaving gives opacity 0.75; at 400 ms it
                // reaches 0 and the form closes.
                Opacity = Math.Max(0, 1 - ms / EffectTimeExit);
                if (Opacity <= 0)
                {
                    Close();
                }
                return;
            }
            if (Opacity < 1)
            {
                Opacity = Math.Min(1, ms / EffectTime);
            }
            if (AutoClose && ms >= AutoCloseDelay)
            {
                if ((EffectStyleExit & FormEffectStyle.Blend) != 0 && EffectTimeExit > 0)
                {
                    _leaving = true;
                    _shownAt = DateTime.Now;
                }
                else
                {
                    Close();
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Disposing the timer here stops any further ticks on the closed form.
            _timer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
