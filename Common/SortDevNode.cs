using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Orders tree nodes by display text. Groups always sort before devices, whatever the
    /// direction. Two groups or two devices compare by Text. order true means ascending.
    /// </summary>
    public class SortDevNodeByStr : System.Collections.IComparer
    {
        private bool _order;

        public SortDevNodeByStr(bool order)
        {
            _order = order;
        }

        // implement compare method of IComparer interface.
        int System.Collections.IComparer.Compare(object x, object y)
        {
            // sort with string.
            try
            {
                Aga.Controls.Tree.Node node1 = (Aga.Controls.Tree.Node)x;
                Aga.Controls.Tree.Node node2 = (Aga.Controls.Tree.Node)y;

                // Type checks are exact, so a subclass of Device or DeviceGroup is not recognized
                // here. A null Tag throws NullReferenceException, which reaches the sorting
                // caller.
                if (node1.Tag.GetType() == typeof(Common.Device) && node2.Tag.GetType() == typeof(Common.DeviceGroup))
                {
                    return 1;
                }
                else if (node1.Tag.GetType() == typeof(Common.DeviceGroup) && node2.Tag.GetType() == typeof(Common.Device))
                {
                    return -1;
                }

                string s1 = node1.Text;
                string s2 = node2.Text;
                if (_order)
                {
                    // string.CompareTo is culture-sensitive. A null Text on node1 throws. A null
                    // Text on node2 makes it sort first.
                    return s1.CompareTo(s2);
                }
                else
                {
                    return s2.CompareTo(s1);
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
    }




    /// <summary>
    /// Groups sort before devices and tie among themselves. Devices compare by Online, where false
    /// is less than true, so ascending lists offline devices first.
    /// </summary>
    public class SortDevNodeByState : System.Collections.IComparer
    {
        private bool _order;

        public SortDevNodeByState(bool order)
        {
            _order = order;
        }

        // implement compare method of IComparer interface.
        int System.Collections.IComparer.Compare(object x, object y)
        {
            // sort with state.
            try
            {
                Aga.Controls.Tree.Node node1 = (Aga.Controls.Tree.Node)x;
                Aga.Controls.Tree.Node node2 = (Aga.Controls.Tree.Node)y;

                if (node1.Tag.GetType() == typeof(Common.Device) && node2.Tag.GetType() == typeof(Common.DeviceGroup))
                {
                    return 1;
                }
                else if (node1.Tag.GetType() == typeof(Common.DeviceGroup) && node2.Tag.GetType() == typeof(Common.Device))
                {
                    return -1;
                }
                else if (node1.Tag.GetType() == typeof(Common.DeviceGroup) && node2.Tag.GetType() == typeof(Common.DeviceGroup))
                {
                    return 0;
                }

                // The state comes from DeviceManage.DictAllDev, not from the Tag. An ID missing
                // from the dictionary throws KeyNotFoundException. A Tag that is neither Device
                // nor DeviceGroup fails the cast.
                Common.Device dev1 = Common.DeviceManage.DictAllDev[((Common.Device)node1.Tag).ID];
                Common.Device dev2 = Common.DeviceManage.DictAllDev[((Common.Device)node2.Tag).ID];

                if (_order)
                {
                    return dev1.Online.CompareTo(dev2.Online);
                }
                else
                {
                    return dev2.Online.CompareTo(dev1.Online);
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Groups sort before devices. Among devices, online state decides first, and speed only orders
    /// two online devices. Ascending example: offline, online at 10, online at 60. Descending
    /// reverses this.
    /// </summary>
    public class SortDevNodeBySpeed : System.Collections.IComparer
    {
        private bool _order;

        public SortDevNodeBySpeed(bool order)
        {
            _order = order;
        }

        // implement compare method of IComparer interface.
        int System.Collections.IComparer.Compare(object x, object y)
        {
            // sort with speed.
            try
            {
                Aga.Controls.Tree.Node node1 = (Aga.Controls.Tree.Node)x;
                Aga.Controls.Tree.Node node2 = (Aga.Controls.Tree.Node)y;

                if (node1.Tag.GetType() == typeof(Common.Device) && node2.Tag.GetType() == typeof(Common.DeviceGroup))
                {
                    return 1;
                }
                else if (node1.Tag.GetType() == typeof(Common.DeviceGroup) && node2.Tag.GetType() == typeof(Common.Device))
                {
                    return -1;
                }
                else if (node1.Tag.GetType() == typeof(Common.DeviceGroup) && node2.Tag.GetType() == typeof(Common.DeviceGroup))
                {
                    return 0;
                }

                Common.Device dev1 = (Common.Device)node1.Tag;
                Common.Device dev2 = (Common.Device)node2.Tag;
                if (_order)
                {
                    if (DeviceManage.DictAllDev[dev1.ID].Online && !DeviceManage.DictAllDev[dev2.ID].Online)
                    {
                        return 1;
                    }
                    else if (!DeviceManage.DictAllDev[dev1.ID].Online && !DeviceManage.DictAllDev[dev2.ID].Online)
                    {
                        // Two offline devices tie, so their speeds are never compared.
                        return 0;
                    }
                    else if (!DeviceManage.DictAllDev[dev1.ID].Online && DeviceManage.DictAllDev[dev2.ID].Online)
                    {
                        return -1;
                    }
                    else
                    {
                        // Speed is read from the entry in DictAllDev, so both devices must be
                        // present there.
                        return DeviceManage.DictAllDev[dev1.ID].GPSInfo.Speed.CompareTo(DeviceManage.DictAllDev[dev2.ID].GPSInfo.Speed);
                    }
                }
                else
                {
                    if (DeviceManage.DictAllDev[dev2.ID].Online && !DeviceManage.DictAllDev[dev1.ID].Online)
                    {
                        return 1;
                    }
                    else if (!DeviceManage.DictAllDev[dev2.ID].Online && !DeviceManage.DictAllDev[dev1.ID].Online)
                    {
                        return 0;
                    }
                    else if (!DeviceManage.DictAllDev[dev2.ID].Online && DeviceManage.DictAllDev[dev1.ID].Online)
                    {
                        return -1;
                    }
                    else
                    {
                        return DeviceManage.DictAllDev[dev2.ID].GPSInfo.Speed.CompareTo(DeviceManage.DictAllDev[dev1.ID].GPSInfo.Speed);
                    }
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
    }
}
