-- What the devices report, read by the stand-in server library (stubs/native/business.c).
-- Times are text 'yyyy-MM-dd HH:mm:ss'. at_ms counts from the subscription (GPS, alarms) or from
-- the login (other events). Paths are relative to this data folder.

-- GPS feed: replayed for a device after the client subscribes to it; also the source of GPS
-- track files and of the positions shown during remote time replay. A NULL time means "now".
CREATE TABLE stub_gps(device TEXT, at_ms INTEGER, time TEXT, lng REAL, lat REAL, speed REAL, direct INTEGER,
  acc INTEGER, brake INTEGER, sat INTEGER, elev INTEGER);
INSERT INTO stub_gps VALUES
  ('10001', 1000, '2024-05-06 08:00:00', 113.9512, 22.5431, 32, 90, 1, 0, 8, 12),
  ('10001', 3000, '2024-05-06 08:00:10', 113.9530, 22.5432, 36, 90, 1, 0, 8, 12),
  ('10001', 5000, '2024-05-06 08:00:20', 113.9549, 22.5434, 40, 88, 1, 0, 9, 13),
  ('10001', 7000, '2024-05-06 08:00:30', 113.9568, 22.5437, 38, 85, 1, 1, 9, 13),
  ('10002', 1500, '2024-05-06 08:00:00', 113.9601, 22.5502, 25, 180, 1, 0, 7, 10),
  ('10002', 4500, '2024-05-06 08:00:15', 113.9601, 22.5489, 28, 180, 1, 0, 7, 10),
  ('10002', 20000, '2024-05-06 08:00:30', 113.9601, 22.5481, 30, 180, 1, 0, 7, 10),
  ('10002', 30000, '2024-05-06 08:00:40', 113.9601, 22.5473, 32, 180, 1, 0, 7, 10),
  ('10002', 40000, '2024-05-06 08:00:50', 113.9601, 22.5465, 32, 180, 1, 0, 7, 10),
  ('10002', 50000, '2024-05-06 08:01:00', 113.9605, 22.5459, 30, 135, 1, 0, 7, 10),
  ('10002', 60000, '2024-05-06 08:01:10', 113.9613, 22.5457, 32, 90, 1, 0, 7, 10),
  ('10002', 70000, '2024-05-06 08:01:20', 113.9622, 22.5457, 33, 90, 1, 0, 7, 10),
  ('10002', 80000, '2024-05-06 08:01:30', 113.9631, 22.5457, 33, 90, 1, 0, 7, 10),
  ('10002', 90000, '2024-05-06 08:01:40', 113.9640, 22.5457, 31, 90, 1, 0, 7, 10),
  ('10002', 100000, '2024-05-06 08:01:50', 113.9649, 22.5457, 30, 90, 1, 0, 7, 10),
  ('10002', 110000, '2024-05-06 08:02:00', 113.9658, 22.5457, 28, 90, 1, 0, 7, 10),
  ('10002', 120000, '2024-05-06 08:02:10', 113.9667, 22.5458, 25, 90, 1, 0, 7, 10);

-- Events. kind: alarm (a = alarm type), alarm_remove (after the alarm subscription of the
-- device); online (a = connect type 1 3G, 2 WiFi, 3 cable), offline, talk_request (a = session
-- id), talk_stop, connect_lost (timed from the login).
CREATE TABLE stub_events(at_ms INTEGER, kind TEXT, device TEXT, channel INTEGER, a INTEGER);
INSERT INTO stub_events VALUES
  (6000, 'alarm', '10001', 1, 1),
  (9000, 'alarm_remove', '10001', 1, 0),
  (10000, 'online', '10003', 0, 2);

-- Files on the devices or the server. kind: record | wifi | gpstrack | image; source: device |
-- server (NULL: both); size NULL = size of the file. A gpstrack row without path is built from
-- stub_gps between its times. Sidecars <path>.meta, .gps.tsv and .jpg go along with a download.
CREATE TABLE stub_files(kind TEXT, device TEXT, channel INTEGER, source TEXT, name TEXT, start_time TEXT,
  stop_time TEXT, rec_type INTEGER, size INTEGER, path TEXT);
INSERT INTO stub_files VALUES
  ('record', '10001', 1, NULL, '10001_CH1_20240506_080000.asf', '2024-05-06 08:00:00', '2024-05-06 08:00:40', 1, NULL,
   'files/10001_CH1_20240506_080000.asf'),
  ('image', '', 0, 'server', 'capture\train1.jpg', '2024-05-06 10:00:00', '2024-05-06 10:00:00', 0, NULL, 'files/train1.jpg'),
  ('image', '10001', 1, 'device', '10001_CH1_20240506_080005.jpg', '2024-05-06 08:00:05', '2024-05-06 08:00:05', 0, NULL,
   'files/10001_CH1_20240506_080005.jpg'),
  ('image', '10001', 2, 'server', '10001_CH2_20240506_080010.jpg', '2024-05-06 08:00:10', '2024-05-06 08:00:10', 0, NULL, 'files/train1.jpg'),
  ('wifi', '10001', 1, NULL, '10001_CH1_20240506_080000.asf', '2024-05-06 08:00:00', '2024-05-06 08:00:40', 1, NULL, 'files/10001_CH1_20240506_080000.asf'),
  ('gpstrack', '10001', 0, NULL, '10001_20240506_090000.gpx', '2024-05-06 09:00:00', '2024-05-06 09:01:00', 0, NULL, 'files/10001_20240506_090000.gpx'),
  ('gpstrack', '10001', 0, NULL, '10001_20240506_080000.gpx', '2024-05-06 08:00:00', '2024-05-06 08:00:40', 0, NULL, '');

-- Last position of a device that is offline.
CREATE TABLE stub_offline(device TEXT, lng REAL, lat REAL, time TEXT);
INSERT INTO stub_offline VALUES ('10003', 113.9350, 22.5320, '2024-05-05 19:30:00');

-- Device parameters as the device stores them (data: the raw struct, e.g. X'...').
CREATE TABLE stub_params(device TEXT, channel INTEGER, type INTEGER, data BLOB);

-- Lines and fences of a device. kind: line | fence; points 'lng,lat;lng,lat'.
CREATE TABLE stub_lines(device TEXT, kind TEXT, idx INTEGER, valid INTEGER, mode INTEGER, radius INTEGER, points TEXT);
INSERT INTO stub_lines VALUES ('10001', 'line', 1, 1, 0, 50, '113.9512,22.5431;113.9568,22.5437;113.9601,22.5502');

-- Electronic locks (state1/state2/operater/rec_type/vol/hw are byte codes).
CREATE TABLE stub_elock(device TEXT, lock_id TEXT, state1 INTEGER, state2 INTEGER, operater INTEGER, rec_type INTEGER,
  vol INTEGER, hw INTEGER, bill TEXT, line TEXT, password TEXT, abs_time TEXT, rel_time TEXT);
INSERT INTO stub_elock VALUES ('10001', 'EL0001', 5, 0, 1, 50, 52, 23, '2024050601', '0003', '123456', '24050608', '010');

-- Bus queries: the SQL answering a query type (5 station report, 6 schedules, 7 violations,
-- 8 SMS reports, 9 commands, others: base info), with the client's arguments :dev :line :sched
-- :driver :start :end :from :to (station indices) :type (violation, SMS or command type) :code
-- (SMS ID) :ctl (dispatcher ID); an argument the client leaves out is NULL.
CREATE TABLE stub_bus(query_type INTEGER, sql TEXT);

-- Bus base data and answers (tester data for the bus module; attribute names = column names).
CREATE TABLE bus_driver(ID TEXT, Name TEXT, Sex TEXT, Tel TEXT, DrivingAge TEXT, License TEXT);
INSERT INTO bus_driver VALUES ('D01', 'Li Ming', '0', '555-0101', '8', 'L-0001'), ('D02', 'Zhao Hua', '1', '555-0102', '5', 'L-0002');
CREATE TABLE bus_worker(ID TEXT, Name TEXT, Sex TEXT, IDCard TEXT, Addr TEXT, Tel TEXT, WorkNum TEXT);
INSERT INTO bus_worker VALUES ('W1', 'Wang Dispatch', '0', 'ID-W1', 'Depot 1', '555-0201', '7001');
CREATE TABLE bus_line(ID TEXT, Name TEXT, LastUpRunStationIndex INTEGER, Mileage TEXT, UpRunTime TEXT, DownRunTime TEXT);
INSERT INTO bus_line VALUES ('3', 'Line 3', 2, '12.5', '35', '38');
CREATE TABLE bus_station(ID TEXT, Name TEXT, LineID TEXT);
INSERT INTO bus_station VALUES ('0', 'North Gate', '3'), ('1', 'Market', '3'), ('2', 'Harbour', '3'), ('3', 'Museum', '3'), ('4', 'Park', '3'), ('5', 'Depot', '3');
CREATE TABLE bus_sms(ID TEXT, Type TEXT, Text TEXT);
INSERT INTO bus_sms VALUES ('1', '1', 'Traffic jam'), ('2', '1', 'Breakdown');
-- Logs of the devices: filter columns (Device, LineID, ScheduleID, DriverID, StationIndex, Type,
-- Code, ControllerID), then the attributes of the answer.
CREATE TABLE bus_report(Device TEXT, LineID INTEGER, ScheduleID INTEGER, DriverID TEXT, StationIndex INTEGER,
  LineName TEXT, PlateNum TEXT, DriverName TEXT, StartStation TEXT, StartTime TEXT);
INSERT INTO bus_report VALUES ('10001', 3, 5, 'D01', 1, 'Line 3', 'B-10001', 'Li Ming', 'Market', '2024-05-06 08:05:00'),
  ('10001', 3, 5, 'D01', 2, 'Line 3', 'B-10001', 'Li Ming', 'Harbour', '2024-05-06 08:11:00'),
  ('10001', 3, 5, 'D01', 4, 'Line 3', 'B-10001', 'Li Ming', 'Park', '2024-05-06 08:24:00'),
  ('10001', 3, 6, 'D02', 1, 'Line 3', 'B-10001', 'Zhao Hua', 'Market', '2024-05-07 14:05:00');
CREATE TABLE bus_schedule(Device TEXT, LineID INTEGER, DriverID TEXT, ScheduleID INTEGER, DriverName TEXT, LineName TEXT,
  PlateNum TEXT, StartTime TEXT, EndTime TEXT);
INSERT INTO bus_schedule VALUES ('10001', 3, 'D01', 5, 'Li Ming', 'Line 3', 'B-10001', '2024-05-06 08:00:00', '2024-05-06 12:00:00'),
  ('10001', 3, 'D02', 6, 'Zhao Hua', 'Line 3', 'B-10001', '2024-05-07 14:00:00', '2024-05-07 18:00:00');
CREATE TABLE bus_peccancy(Device TEXT, LineID INTEGER, ScheduleID INTEGER, DriverID TEXT, Type INTEGER, DriverName TEXT,
  LineName TEXT, PlateNum TEXT, IllegalText TEXT, LogTime TEXT);
INSERT INTO bus_peccancy VALUES ('10001', 3, 5, 'D01', 1, 'Li Ming', 'Line 3', 'B-10001', 'Speeding 62 km/h', '2024-05-06 08:15:00'),
  ('10001', 3, 6, 'D02', 2, 'Zhao Hua', 'Line 3', 'B-10001', 'Skipped a station', '2024-05-07 14:30:00');
CREATE TABLE bus_smsreport(Device TEXT, LineID INTEGER, ScheduleID INTEGER, DriverID TEXT, Type INTEGER, Code INTEGER,
  DriverName TEXT, LineName TEXT, PlateNum TEXT, MsgText TEXT, ReportTime TEXT);
INSERT INTO bus_smsreport VALUES ('10001', 3, 5, 'D01', 1, 1, 'Li Ming', 'Line 3', 'B-10001', 'Traffic jam', '2024-05-06 08:40:00'),
  ('10001', 3, 6, 'D02', 1, 2, 'Zhao Hua', 'Line 3', 'B-10001', 'Breakdown', '2024-05-07 15:10:00');
CREATE TABLE bus_command(Device TEXT, LineID INTEGER, ScheduleID INTEGER, DriverID TEXT, ControllerID TEXT, Type INTEGER,
  DriverName TEXT, LineName TEXT, PlateNum TEXT, Controller TEXT, CommandText TEXT, LogTime TEXT);
INSERT INTO bus_command VALUES ('10001', 3, 5, 'D01', 'W1', 1, 'Li Ming', 'Line 3', 'B-10001', 'Wang Dispatch', 'Leave now', '2024-05-06 07:58:00'),
  ('10001', 3, 6, 'D02', 'W1', 2, 'Zhao Hua', 'Line 3', 'B-10001', 'Wang Dispatch', 'Return to depot', '2024-05-07 17:50:00');
INSERT INTO stub_bus VALUES
  (0, 'SELECT ID, Name, Sex, Tel, DrivingAge, License FROM bus_driver'),
  (1, 'SELECT ID, Name, Sex, IDCard, Addr, Tel, WorkNum FROM bus_worker'),
  (3, 'SELECT ID, Name, LastUpRunStationIndex, Mileage, UpRunTime, DownRunTime FROM bus_line'),
  (4, 'SELECT ID, Type, Text FROM bus_sms'),
  (13, 'SELECT ID, Name, LineID FROM bus_station'),
  (5, 'SELECT LineName, ScheduleID, PlateNum, DriverName, StartStation, StartTime FROM bus_report WHERE Device = :dev AND (:line IS NULL OR LineID = :line) AND (:sched IS NULL OR ScheduleID = :sched) AND (:driver IS NULL OR DriverID = :driver)
     AND (:start IS NULL OR StartTime >= :start) AND (:end IS NULL OR StartTime <= :end) AND (:from IS NULL OR StationIndex >= :from) AND (:to IS NULL OR StationIndex <= :to)
     ORDER BY StartTime'),
  (6, 'SELECT ScheduleID, DriverName, LineName, PlateNum, StartTime, EndTime FROM bus_schedule WHERE Device = :dev AND (:line IS NULL OR LineID = :line) AND (:sched IS NULL OR ScheduleID = :sched) AND (:driver IS NULL OR DriverID = :driver)
     AND (:start IS NULL OR StartTime >= :start) AND (:end IS NULL OR StartTime <= :end) ORDER BY StartTime'),
  (7, 'SELECT DriverName, LineName, PlateNum, IllegalText, LogTime FROM bus_peccancy WHERE Device = :dev AND (:line IS NULL OR LineID = :line) AND (:sched IS NULL OR ScheduleID = :sched) AND (:driver IS NULL OR DriverID = :driver)
     AND (:start IS NULL OR LogTime >= :start) AND (:end IS NULL OR LogTime <= :end) AND (:type IS NULL OR Type = :type) ORDER BY LogTime'),
  (8, 'SELECT DriverName, LineName, PlateNum, MsgText, ReportTime FROM bus_smsreport WHERE Device = :dev AND (:line IS NULL OR LineID = :line) AND (:sched IS NULL OR ScheduleID = :sched) AND (:driver IS NULL OR DriverID = :driver)
     AND (:start IS NULL OR ReportTime >= :start) AND (:end IS NULL OR ReportTime <= :end) AND (:type IS NULL OR Type = :type) AND (:code IS NULL OR Code = :code) ORDER BY ReportTime'),
  (9, 'SELECT DriverName, LineName, PlateNum, Controller, CommandText, LogTime FROM bus_command WHERE Device = :dev AND (:line IS NULL OR LineID = :line) AND (:sched IS NULL OR ScheduleID = :sched) AND (:driver IS NULL OR DriverID = :driver)
     AND (:start IS NULL OR LogTime >= :start) AND (:end IS NULL OR LogTime <= :end) AND (:ctl IS NULL OR ControllerID = :ctl) AND (:type IS NULL OR Type = :type) ORDER BY LogTime');
-- Bus events (timed from login): bus_in/bus_out = station report (channel = line, a = station
-- index), bus_sms = SMS report (channel = line, a = message code).
INSERT INTO stub_events VALUES
  (45000, 'bus_in', '10001', 3, 1),
  (55000, 'bus_out', '10001', 3, 1),
  (60000, 'bus_sms', '10001', 3, 2);
