using System;
using System.Collections.Generic;
using System.Xml;
using Common;
using Common.Data;
using Communicate;

namespace Bus
{
    /// <summary>
    /// The bus base data: drivers, workers, lines, SMS templates and stations, as the server
    /// answers BusQueryBaseInfo. The answer names a result file whose root children are the rows;
    /// their attributes carry the members of the types below under the same names. A station's
    /// ID is its index on its line, and a line's Stations are its stations in that order.
    /// </summary>
    public class VehicleMng
    {
        private static readonly VehicleMng _core = new VehicleMng();

        public static VehicleMng Core { get { return _core; } }

        public Dictionary<string, VehicleLine> DictLine = new Dictionary<string, VehicleLine>();
        public Dictionary<string, VehicleDriver> DictDriver = new Dictionary<string, VehicleDriver>();
        public Dictionary<string, VehicleSMS> DictSMS = new Dictionary<string, VehicleSMS>();
        public List<VehicleWorker> ListWorker = new List<VehicleWorker>();
        public List<VehicleBanci> ListBanci = new List<VehicleBanci>();
        public List<VehicleStation> ListStation = new List<VehicleStation>();

        /// <summary>
        /// Replaces the table a base-info answer carries; other answers and failed ones
        /// (nRet not 0, or a file that cannot be read) leave the data as it was. A new line table
        /// raises CommonEvent.VehicleLineGot.
        /// </summary>
        internal void OnDBData(Bus_TranDbQueryAnswer data)
        {
            if (data.nRet != 0)
            {
                return;
            }
            List<XmlElement> rows = new List<XmlElement>();
            try
            {
                switch ((Bus_DBQueryType)data.nQueryType)
                {
                    case Bus_DBQueryType.Driver:
                    case Bus_DBQueryType.Worker:
                    case Bus_DBQueryType.Line:
                    case Bus_DBQueryType.SMS:
                    case Bus_DBQueryType.Station:
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.Load(data.xmlFileName);
                        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                        {
                            if (node is XmlElement)
                            {
                                rows.Add((XmlElement)node);
                            }
                        }
                        break;
                    default:
                        return;
                }
            }
            catch (Exception ex)
            {
                global::Core.LoggingService.Info(ex.ToString());
                return;
            }
            switch ((Bus_DBQueryType)data.nQueryType)
            {
                case Bus_DBQueryType.Driver:
                    DictDriver.Clear();
                    foreach (XmlElement r in rows)
                    {
                        DictDriver[r.GetAttribute("ID")] = new VehicleDriver { ID = r.GetAttribute("ID"), Name = r.GetAttribute("Name"), Sex = r.GetAttribute("Sex"),
                            Tel = r.GetAttribute("Tel"), DrivingAge = r.GetAttribute("DrivingAge"), License = r.GetAttribute("License") };
                    }
                    break;
                case Bus_DBQueryType.Worker:
                    ListWorker.Clear();
                    foreach (XmlElement r in rows)
                    {
                        ListWorker.Add(new VehicleWorker { ID = r.GetAttribute("ID"), Name = r.GetAttribute("Name"), Sex = r.GetAttribute("Sex"), IDCard = r.GetAttribute("IDCard"),
                            Addr = r.GetAttribute("Addr"), Tel = r.GetAttribute("Tel"), WorkNum = r.GetAttribute("WorkNum") });
                    }
                    break;
                case Bus_DBQueryType.SMS:
                    DictSMS.Clear();
                    foreach (XmlElement r in rows)
                    {
                        DictSMS[r.GetAttribute("ID")] = new VehicleSMS { ID = r.GetAttribute("ID"), Type = r.GetAttribute("Type"), Text = r.GetAttribute("Text") };
                    }
                    break;
                case Bus_DBQueryType.Station:
                    ListStation.Clear();
                    foreach (XmlElement r in rows)
                    {
                        ListStation.Add(new VehicleStation { ID = r.GetAttribute("ID"), Name = r.GetAttribute("Name"), LineID = r.GetAttribute("LineID") });
                    }
                    ListStation.Sort((a, b) => Number(a.ID).CompareTo(Number(b.ID)));
                    LinkStations();
                    break;
                case Bus_DBQueryType.Line:
                    DictLine.Clear();
                    foreach (XmlElement r in rows)
                    {
                        DictLine[r.GetAttribute("ID")] = new VehicleLine { ID = r.GetAttribute("ID"), Name = r.GetAttribute("Name"),
                            LastUpRunStationIndex = Number(r.GetAttribute("LastUpRunStationIndex")), Mileage = r.GetAttribute("Mileage"),
                            UpRunTime = r.GetAttribute("UpRunTime"), DownRunTime = r.GetAttribute("DownRunTime") };
                    }
                    LinkStations();
                    CommonEvent.VehicleLineGotTrigger();
                    break;
            }
        }

        private void LinkStations()
        {
            foreach (VehicleLine line in DictLine.Values)
            {
                line.Stations = ListStation.FindAll(s => s.LineID == line.ID);
            }
        }

        private static int Number(string s)
        {
            int n;
            return int.TryParse(s, out n) ? n : 0;
        }
    }

    public class VehicleLine
    {
        public string ID;
        public string Name;
        public List<VehicleStation> Stations = new List<VehicleStation>();
        /// <summary>Index of the last station of the up run; the stations after it are the down run.</summary>
        public int LastUpRunStationIndex;
        public string Mileage;
        public string UpRunTime;
        public string DownRunTime;
    }

    public class VehicleDriver
    {
        public string ID;
        public string Name;
        /// <summary>"0" is male.</summary>
        public string Sex;
        public string Tel;
        public string DrivingAge;
        public string License;
    }

    public class VehicleWorker
    {
        public string ID;
        public string Name;
        public string Sex;
        public string IDCard;
        public string Addr;
        public string Tel;
        public string WorkNum;
    }

    public class VehicleSMS
    {
        public string ID;
        public string Type;
        public string Text;
    }

    public class VehicleStation
    {
        public string ID;
        public string Name;
        public string LineID;
    }

    /// <summary>A schedule (shift); the base data has none, so ListBanci stays empty.</summary>
    public class VehicleBanci
    {
        public string ID;
    }

    /// <summary>A vehicle with the devices it carries (UCBusCmd's vehicle list).</summary>
    public class Vehicle
    {
        public List<string> DeviceID = new List<string>();
    }
}
