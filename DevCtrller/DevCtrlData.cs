using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Common.Data;
using Common.SysConfig;
using Communicate;

namespace DevCtrller
{
    /// <summary>
    /// One LED command for the devices: the serial settings of the screen's port and the packets
    /// (built by LEDCtrl) the worker turns into frames, sent last to first.
    /// </summary>
    public class LEDData
    {
        public int Address;
        public int BaudRate;
        public int COMPort;
        public int DataBit;
        /// <summary>Stop bits and parity as the list index of LEDCtrl's combos.</summary>
        public int StopBit;
        public int ValidateBit;
        /// <summary>Brightness, 1 to 64.</summary>
        public int Lum;
        public List<s_MVS_LEDProtocol_Data> DataPackage;
    }

    /// <summary>
    /// A program of the LED playbill. ID is its row in the playbill list.
    /// </summary>
    public class PlaybillItem
    {
        public int ID;
        public bool Enable;
        public string Message = string.Empty;
        public s_MVS_LEDProtocol_LEDSGE SGE;
        public LEDPlaybillType Type;
        public int Speed;
        public int StayTime;
    }

    public class Playbill
    {
        public List<PlaybillItem> Items = new List<PlaybillItem>();
    }

    /// <summary>
    /// The playbill kept between sessions in PlaybillFile, read on first use.
    /// </summary>
    public static class PlaybillManager
    {
        public static string PlaybillFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Playbill.xml");

        private static Playbill _playbill;

        public static Playbill Playbill
        {
            get
            {
                if (_playbill == null)
                {
                    try
                    {
                        _playbill = File.Exists(PlaybillFile) ? ObjectXMLSerializer<Playbill>.Load(PlaybillFile) : new Playbill();
                    }
                    catch (Exception ex)
                    {
                        Core.LoggingService.Error(PlaybillFile + ": " + ex.Message);
                        _playbill = new Playbill();
                    }
                }
                return _playbill;
            }
        }

        public static void SavePlaybill()
        {
            ObjectXMLSerializer<Playbill>.Save(Playbill, PlaybillFile);
        }
    }

    /// <summary>
    /// Return codes of DataTransceiver.LEDCreateDataPackage: 0 is the library's success; the
    /// library has no code 1, which means the action needs no frame.
    /// </summary>
    enum Errcode
    {
        ERROR_SUCCESS = 0,
        ERROR_NEED_NO_RESPONSE = 1
    }

    /// <summary>
    /// When a line or fence alarms (Line.TriggerMode, the device's nWorkMode): inside or outside.
    /// </summary>
    enum TriggerMode
    {
        TriggerModeInside = 0,
        TriggerModeOutside = 1
    }

    /// <summary>
    /// A text dispatch as TxtDownloadCtrl collects it. CHIndexs has bit n-1 set for channel n.
    /// </summary>
    class DownloadConfig
    {
        public string Message;
        public bool bScreen;
        public bool bCHWindow;
        public bool bTTS;
        public int CHIndexs;
        public Point PosCHWin;
        public Point PosScreen;
        public int StayTime;
    }
}
