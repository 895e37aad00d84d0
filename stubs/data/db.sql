-- The server database of the stand-in server library (stubs/native/business.c): loaded into an
-- in-memory SQLite db at start. Login checks UserInfo (UserType 0 = administrator, 1 or 2 = user);
-- the client's own SQL runs on these tables. Times are text 'yyyy-MM-dd HH:mm:ss'.
CREATE TABLE UserInfo(UserID INTEGER PRIMARY KEY, UserName TEXT, UserPassword TEXT, GroupID INTEGER, UserType INTEGER DEFAULT 0);
INSERT INTO UserInfo VALUES (1, 'admin', 'admin', 1, 0), (2, 'operator', 'op123', 1, 1);

CREATE TABLE DeviceInfo(DeviceID INTEGER PRIMARY KEY, GUID TEXT, DeviceName TEXT);
INSERT INTO DeviceInfo VALUES (1, '10001', 'Bus 1'), (2, '10002', 'Bus 2'), (3, '10003', 'Truck 3');

CREATE TABLE VehicleInfo(DeviceID INTEGER, VehicleID TEXT, PlateNum TEXT, Model TEXT, Network TEXT, Company TEXT, Team TEXT,
  Line TEXT, Driver TEXT, Sex TEXT, StaffNum TEXT, Telphone TEXT);
INSERT INTO VehicleInfo VALUES
  (1, 'V1', 'B-10001', 'bus', '3G', 'City Transit', 'Team 1', '3', 'D01', '0', 'S001', '555-0101'),
  (2, 'V2', 'B-10002', 'bus', '3G', 'City Transit', 'Team 1', '3', 'D02', '1', 'S002', '555-0102'),
  (3, 'V3', 'T-10003', 'car', 'WiFi', 'City Transit', 'Team 2', '', 'D03', '0', 'S003', '555-0103');

CREATE TABLE DeviceGroupUnderUserGroup(DeviceID INTEGER, UserGroupID INTEGER, parentID INTEGER);
INSERT INTO DeviceGroupUnderUserGroup VALUES (1, 1, 1), (2, 1, 1), (3, 1, 1);

-- MainType 1 client log (SubType 2 = flow, Reserved1 in KB), 2 device log; SubType 4096 on, 8192 off
-- (Reserved1 = connect type 1 3G, 2 WiFi, 3 cable), 1 speeding (Reserved1 speed, Reserved2 limit).
CREATE TABLE LogInfo(ID INTEGER PRIMARY KEY, DeviceID INTEGER, UserID INTEGER, MainType INTEGER, SubType INTEGER,
  StartTime TEXT, StopTime TEXT, Description TEXT, Reserved1 TEXT, Reserved2 TEXT);
INSERT INTO LogInfo VALUES
  (1, 1, NULL, 2, 4096, '2024-05-06 07:55:00', '2024-05-06 07:55:00', 'power on', '1', NULL),
  (2, 1, NULL, 2, 8192, '2024-05-06 18:10:00', '2024-05-06 18:10:00', 'power off', '1', NULL),
  (3, 2, NULL, 2, 4096, '2024-05-06 08:02:00', '2024-05-06 08:02:00', 'power on', '2', NULL),
  (4, 1, NULL, 2, 1, '2024-05-06 09:15:00', '2024-05-06 09:16:30', 'alarm', '72', '60'),
  (5, NULL, 1, 1, 1, '2024-05-06 08:00:00', '2024-05-06 08:00:00', 'login', NULL, NULL),
  (6, NULL, 1, 1, 2, '2024-05-06 08:00:00', '2024-05-06 12:00:00', 'video flow', '20480', NULL),
  (7, 1, NULL, 2, 4096, '2024-05-07 08:01:00', '2024-05-07 08:01:00', 'power on', '2', NULL),
  (8, 1, NULL, 2, 8192, '2024-05-07 17:55:00', '2024-05-07 17:55:00', 'power off', '2', NULL);

CREATE TABLE GpsMileage(DeviceID INTEGER, Distance REAL, Time TEXT);
INSERT INTO GpsMileage VALUES (1, 120.5, '2024-05-06 23:59:59'), (2, 98.25, '2024-05-06 23:59:59');

CREATE TABLE StudentInfo(StudentID INTEGER PRIMARY KEY, SerialNo TEXT, Name TEXT, Sex INTEGER, ClassName TEXT, DateOfBirth TEXT, IdentityID TEXT);
INSERT INTO StudentInfo VALUES (1, 'ST001', 'Student One', 0, 'Class 1', '2012-03-01', 'ID-S1');
CREATE TABLE TeacherInfo(TeacherID INTEGER PRIMARY KEY, SerialNo TEXT, Name TEXT, Sex INTEGER, IdentityID TEXT);
INSERT INTO TeacherInfo VALUES (1, 'TE001', 'Teacher One', 1, 'ID-T1');
CREATE TABLE DriverInfo(DriverID INTEGER PRIMARY KEY, Name TEXT, Sex INTEGER, IdentityID TEXT);
INSERT INTO DriverInfo VALUES (1, 'Driver One', 0, 'ID-D1');

CREATE TABLE TrainLog(StudentID INTEGER, TeacherID INTEGER, TrainingSubject INTEGER, PlateNum TEXT, EventType INTEGER,
  CurrentTime TEXT, TimeLength INTEGER, Mileage REAL, CaptureFile TEXT);
INSERT INTO TrainLog VALUES (1, 1, 1, 'B-10001', 1, '2024-05-06 09:00:00', 45, 12.5, NULL),
  (1, 1, 1, 'B-10001', 2, '2024-05-06 10:00:00', 30, 8.5, 'capture\train1.jpg');

CREATE TABLE StudentLog(PersonID INTEGER, EventType INTEGER, CurrentPresonNum INTEGER, CurrentTime TEXT, PlateNum TEXT,
  CaptureFile TEXT, Class TEXT);
INSERT INTO StudentLog VALUES (1, 1, 12, '2024-05-06 07:40:00', 'B-10002', NULL, 'Class 1');
