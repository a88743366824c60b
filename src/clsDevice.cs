/*
 * Talks to the meter over a serial port (115200 baud, 8N1, lines ending in CR LF, 1 s timeouts).
 * Each command is one ASCII line and the meter answers with lines of fields separated by ';':
 * IDN? gives model ID, model name, serial number and firmware; PROFILES? gives a count and then one
 * line per profile; EVLOG_COUNT? gives the number of events and EVLOG? that many event lines. A
 * command the meter does not know is answered with ERR. Connect reads the identity and the
 * profiles; the event commands fill EventsLogCount and EventsLog. A timeout, an I/O error or a
 * reply that cannot be read makes a command return false, with a Device warning in the log.
 */
using System.Globalization;
using System.IO.Ports;
using DataLink_.Utils;

namespace DataLink_
{
    public class clsDevice
    {
        #region Types

        /// <summary>
        /// The numbers are the ones the meter sends.
        /// </summary>
        public enum enm_EventLogType
        {
            Menu_pH = 0,
            Menu_Cond = 1,
            Menu_ION = 2,
            Menu_ORP = 3,
            Menu_O2 = 4,
            Menu_Analysis = 5,
            Menu_Multiview = 6,
            Menu_DataLog = 7,
            Menu_Config = 8,
            Calibration = 9,
            Profile = 10
        }

        public enum enm_EventLogSubType_Calibration
        {
            pH = 0,
            COND = 1,
            ION = 2,
            ORP = 3
        }

        public enum enm_EventLogSubType_Profile
        {
            Login = 0,
            Logout = 1,
            Ins_Profile = 2,
            Del_Profile = 3,
            Upd_Profile = 4
        }

        public enum enm_ProfileType : byte
        {
            Admin = 0,
            PowerUser = 1,
            User = 2,
            Guest = 3,
            UNKNOWN = 255
        }

        public struct t_Profile
        {
            public int Id;
            public enm_ProfileType ProfileType;
            public string Name;
            public string NickName;
        }

        public struct t_EventLogCalibrationData
        {
            public string TextDescription;
        }

        public struct t_EventLogProfileData
        {
            public t_Profile Profile;
            public t_Profile OldProfileData;
            public bool IsPasswordChange;
        }

        public struct t_EventLogMenuData
        {
            public string ParameterDescription;
            public string ValueBeforeChange;
            public string ValueAfterChange;
        }

        public struct t_EventLog
        {
            public DateTime DateAndTime;
            public byte LogType;
            public byte LogSubType;
            public int ProfileId;
            public string ProfileNickName;
            public t_EventLogCalibrationData CalibrationData;
            public t_EventLogProfileData ProfileData;
            public t_EventLogMenuData MenuData;
        }

        #endregion

        #region Properties

        public string ModelID { get; private set; } = string.Empty;
        public string ModelName { get; private set; } = string.Empty;
        public string SerialNumber { get; private set; } = string.Empty;
        public string FirmwareVersion { get; private set; } = string.Empty;
        public List<t_Profile> Profiles { get; private set; } = new List<t_Profile>();
        public int EventsLogCount { get; private set; }
        public List<t_EventLog> EventsLog { get; private set; } = new List<t_EventLog>();

        private SerialPort? _serialPort;

        #endregion

        #region Commands

        /// <summary>
        /// Opens the port and reads the identity and the profiles. When nothing answers, or the
        /// answer cannot be read, the port is closed again and the result is false.
        /// </summary>
        public bool Connect(string portName)
        {
            _serialPort = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One)
            {
                NewLine = "\r\n",
                ReadTimeout = 1000,
                WriteTimeout = 1000
            };
            try
            {
                _serialPort.Open();
                string[] idn = Query("IDN?").Split(';');
                ModelID = idn[0];
                ModelName = idn[1];
                SerialNumber = idn[2];
                FirmwareVersion = idn[3];

                int count = int.Parse(Query("PROFILES?"), CultureInfo.InvariantCulture);
                List<t_Profile> profiles = new List<t_Profile>();
                for (int i = 0; i < count; i++)
                {
                    string[] fields = _serialPort.ReadLine().Split(';');
                    t_Profile profile = ParseProfile(fields, 1);
                    profile.Id = int.Parse(fields[0], CultureInfo.InvariantCulture);
                    profiles.Add(profile);
                }
                Profiles = profiles;

                LogService.Info(LogCategory.Device, $"Connected to {ModelName} (S/N {SerialNumber}) on {portName}");
                return true;
            }
            catch (Exception ex)
            {
                LogService.Warning(LogCategory.Device, $"No device on {portName}: {ex.Message}");
                _serialPort.Close();
                return false;
            }
        }

        public bool Command_GetEventLogsCount()
        {
            try
            {
                EventsLogCount = int.Parse(Query("EVLOG_COUNT?"), CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception ex)
            {
                LogService.Warning(LogCategory.Device, $"Reading the event count failed: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Reads as many event lines as the last Command_GetEventLogsCount reported.
        /// </summary>
        public bool Command_GetEventLogs()
        {
            try
            {
                List<t_EventLog> events = new List<t_EventLog>();
                Send("EVLOG?");
                for (int i = 0; i < EventsLogCount; i++)
                    events.Add(ParseEvent(_serialPort!.ReadLine().Split(';')));
                EventsLog = events;
                return true;
            }
            catch (Exception ex)
            {
                LogService.Warning(LogCategory.Device, $"Reading the event log failed: {ex.Message}");
                return false;
            }
        }

        #endregion

        #region Parsing

        /// <summary>
        /// Drops what an earlier command left unread, then sends the command.
        /// </summary>
        private void Send(string command)
        {
            _serialPort!.DiscardInBuffer();
            _serialPort.WriteLine(command);
        }

        /// <summary>
        /// Sends one command and returns the first line of the answer; ERR counts as unreadable.
        /// </summary>
        private string Query(string command)
        {
            Send(command);
            string reply = _serialPort!.ReadLine();
            if (reply == "ERR")
                throw new FormatException($"{command} answered ERR");
            return reply;
        }

        private static t_Profile ParseProfile(string[] fields, int start)
        {
            return new t_Profile
            {
                ProfileType = (enm_ProfileType)byte.Parse(fields[start], CultureInfo.InvariantCulture),
                Name = fields[start + 1],
                NickName = fields[start + 2]
            };
        }

        /// <summary>
        /// Date, type, subtype, profile ID and nickname, then the payload of the type: calibration
        /// text with '|' for each line break, old and new profile data, or a menu change.
        /// </summary>
        private static t_EventLog ParseEvent(string[] fields)
        {
            t_EventLog log = new t_EventLog
            {
                DateAndTime = DateTime.ParseExact(fields[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                LogType = byte.Parse(fields[1], CultureInfo.InvariantCulture),
                LogSubType = byte.Parse(fields[2], CultureInfo.InvariantCulture),
                ProfileId = int.Parse(fields[3], CultureInfo.InvariantCulture),
                ProfileNickName = fields[4]
            };

            switch ((enm_EventLogType)log.LogType)
            {
                case enm_EventLogType.Calibration:
                    log.CalibrationData.TextDescription = string.Join(";", fields, 5, fields.Length - 5).Replace('|', '\n');
                    break;

                case enm_EventLogType.Profile:
                    log.ProfileData.Profile = ParseProfile(fields, 5);
                    log.ProfileData.OldProfileData = ParseProfile(fields, 8);
                    log.ProfileData.IsPasswordChange = fields[11] == "1";
                    break;

                default:
                    log.MenuData.ParameterDescription = fields[5];
                    log.MenuData.ValueBeforeChange = fields[6];
                    log.MenuData.ValueAfterChange = fields[7];
                    break;
            }
            return log;
        }

        #endregion
    }
}
