using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.View;

namespace VideoWall
{
    /// <summary>
    /// Work control of the video wall: the decoder list with the wall's messages beside it on top,
    /// the wall below with one cell per decoder channel. The list drives the wall (loaded, added,
    /// modified and removed decoders; the selected decoder's cells highlighted), and the live
    /// video frames reach the cell whose stream they belong to.
    /// </summary>
    public class UCClientCtrl : VMS_Ctrl
    {
        private readonly UCDecoderMng _decoders = new UCDecoderMng();
        private readonly UCWall _wall = new UCWall();
        private readonly ListBox _messages = new ListBox();

        public UCClientCtrl()
        {
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = _decoders.Height;
            _decoders.Dock = DockStyle.Fill;
            _messages.Dock = DockStyle.Right;
            _messages.Width = 360;
            _messages.Name = "lbMessages";
            top.Controls.Add(_decoders);
            top.Controls.Add(_messages);
            _wall.Dock = DockStyle.Fill;
            Controls.Add(_wall);
            Controls.Add(top);

            _decoders.DecodersLoaded += delegate(List<VDecoderSub> subs)
            {
                _wall.CreatCells(subs);
                _wall.Cells.ForEach(Watch);
            };
            _decoders.SelectedDecoderChanged += _wall.SelectCellsByDecorder;
            _decoders.NewDecorder += delegate(VideoDCoder dec)
            {
                foreach (VDecoderSub sub in Channels(dec))
                {
                    _wall.AddCell(sub);
                    Watch(_wall.Cells[_wall.Cells.Count - 1]);
                }
            };
            _decoders.ModifyDecorder += delegate(VideoDCoder dec) { Channels(dec).ForEach(_wall.ModifyCell); };
            _decoders.DelDecorder += delegate(VideoDCoder dec) { Channels(dec).ForEach(_wall.DelCell); };
            _wall.NewMessage += delegate(object sender, EventArgs e) { AddMessage(sender as string); };
        }

        /// <summary>
        /// A frame of a live stream (main window's video callback, on the server library's
        /// thread; the buffer is valid during the call only) goes to the cell that opened it.
        /// </summary>
        public void OnVideoFlowData(int videoHandle, string deviceID, string channel, FrameType frameType, IntPtr buffer, int length)
        {
            UCCell cell = _wall.Cells.Find(c => c.VideoHandle == videoHandle);
            if (cell != null)
                cell.ProcessVideoFlow(frameType, buffer, length);
        }

        private static List<VDecoderSub> Channels(VideoDCoder dec)
        {
            List<VDecoderSub> subs = new List<VDecoderSub>();
            for (int i = 0; i < dec.CHCount; ++i)
            {
                VDecoderSub sub = new VDecoderSub();
                sub.Dec = dec;
                sub.CH = i;
                subs.Add(sub);
            }
            return subs;
        }

        private void Watch(UCCell cell)
        {
            cell.StartWork += Cell_WorkChanged;
            cell.StopWork += Cell_WorkChanged;
        }

        /// <summary>
        /// A cell went on or left the wall: the decoder's row shows how many of its channels are
        /// on; when none is left, its stream channel is closed, so the next stream connects anew.
        /// </summary>
        private void Cell_WorkChanged(object sender, EventArgs e)
        {
            VideoDCoder dec = ((UCCell)sender).Decoder;
            int running = _wall.Cells.FindAll(c => c.Decoder == dec && c.State == WallCellState.Running).Count;
            if (running == 0 && dec.Connected)
            {
                dec.CloseChannel();
                dec.Connected = false;
            }
            string s = DictStrForLang.ContainsKey("msgOnWall") ? DictStrForLang["msgOnWall"] : "上墙";
            OnUI(delegate { _decoders.ShowDecoderState(dec, string.Format("{0} {1}/{2}", s, running, dec.CHCount)); });
        }

        private void AddMessage(string text)
        {
            OnUI(delegate
            {
                _messages.Items.Insert(0, DateTime.Now.ToString("HH:mm:ss ") + text);
                if (_messages.Items.Count > 200)
                    _messages.Items.RemoveAt(200);
            });
        }

        private void OnUI(MethodInvoker action)
        {
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }
    }
}
