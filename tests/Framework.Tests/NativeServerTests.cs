using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Common;
using Communicate;
using Xunit;

namespace Framework.Tests
{
    // The server stand-in (stubs/native) through 007's DataTransceiver: one per process, so one
    // test walks the session.
    public class NativeServerTests
    {
        [Fact]
        public void LoginDeviceListAndQueryThroughTheServerStandIn()
        {
            string dir = Path.GetDirectoryName(typeof(NativeServerTests).Assembly.Location);
            List<string> files = new List<string>();
            AutoResetEvent arrived = new AutoResetEvent(false);
            DataTransceiver.SetProtocal(0);
            DataTransceiver dt = new DataTransceiver(5000, false, 0, false, 0, 0, 0);
            dt.OnRequestDataReceive += (h, dev, ch, op, buf, len, r1, r2, u1, u2) =>
            {
                if (op == (int)EConstant.OT_DEVICELIST || op == (int)EConstant.OT_DB_QUERY_RESULT)
                {
                    byte[] b = new byte[len];
                    Marshal.Copy(buf, b, 0, len);
                    lock (files)
                    {
                        files.Add(Encoding.UTF8.GetString(b).TrimEnd('\0'));
                    }
                    arrived.Set();
                }
            };
            int level = -1, handle = 0;
            Assert.Equal(2, dt.Login("127.0.0.1", 6000, "admin", "wrong", ref level, ref handle));
            Assert.Equal(0, dt.Login("127.0.0.1", 6000, "admin", "admin", ref level, ref handle));
            Assert.Equal(0, level);

            Assert.Equal(0, dt.GetDeviceList());
            Assert.True(arrived.WaitOne(10000));
            string list = File.ReadAllText(files[0].Replace('\\', '/'));
            Assert.Contains("10001", list);
            Assert.Contains("10003", list);

            Assert.True(dt.OperationDB("select * from UserInfo where UserName='operator'", (int)DBTableDefine.USER_INFO));
            Assert.True(arrived.WaitOne(10000));
            List<DBResult> rows = CommonHelper.ParseDBResult(Path.Combine(dir, files[1].Replace('\\', '/')), DBQueryType.GetUserInfo);
            DBUserList user = (DBUserList)Assert.Single(rows);
            Assert.Equal("operator", user.UserName);
            dt.Disconnect();
            DataTransceiver.Release();
        }
    }
}
