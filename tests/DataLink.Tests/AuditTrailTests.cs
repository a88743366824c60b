/*
 * The meter at start and its audit trail: the device search of the main window, the Audit Trail
 * button, the grid that AuditTrailForm fills from the meter's event log, its PDF export, and the
 * error paths of clsDevice.
 */
using System.Diagnostics;
using DataLink_.Utils;

namespace DataLink_.Tests
{
    public class AuditTrailTests
    {
        /// <summary>
        /// The port name is handed to the meter and comes back in the main window's device info
        /// label, so both must match the text asserted there.
        /// </summary>
        private const string Port = "/dev/ttyUSB7";
        /// <summary>
        /// Fields three and four of this identity line become the model label and the serial number
        /// that the main window shows.
        /// </summary>
        private const string Identity = "IDN;LAB-5000;LabMeter 5000;SN123456;2.14.0";
        /// <summary>
        /// Each line gives id, type code, name and nick. The tests read code 1 as Power User, 2 as
        /// User and 3 as Guest. Profile 3 has no name, and profile 4 has neither name nor nick,
        /// which exercises the fallbacks of the user column.
        /// </summary>
        private static readonly string[] Profiles =
        {
            "PROFILE;1;0;Administrator;Admin",
            "PROFILE;2;1;Laura Bianchi;",
            "PROFILE;3;3;;Guest",
            "PROFILE;4;2;;"
        };

        /// <summary>
        /// The identity line comes first, then the profile lines, then the events. The last test
        /// leaves out the identity line to make Connect fail.
        /// </summary>
        private static string[] Data(IEnumerable<string> events) => new[] { Identity }.Concat(Profiles).Concat(events).ToArray();

        /// <summary>
        /// Each event is type 1, subtype 0, by user 1. For i = 0 it shows as Modified Menu
        /// (Cond/TDS) with detail "Parameter 0 (0 -&gt; 1)". Minutes wrap at 60, so larger counts
        /// still give valid times.
        /// </summary>
        private static IEnumerable<string> MenuEvents(int count) =>
            Enumerable.Range(0, count).Select(i => $"EVENT;2026-11-02 08:{i % 60:00}:00;1;0;1;Admin;Parameter {i};{i};{i + 1}");

        /// <summary>
        /// Shows the audit trail of a connected device without a dialog and waits for its rows.
        /// </summary>
        private static AuditTrailForm OpenAuditTrail(Form1 owner, int rows)
        {
            // The form is shown modeless so the test keeps control, and the grid must reach
            // exactly the expected row count before the form is returned.
            var audit = new AuditTrailForm(owner);
            audit.Show();
            Assert.True(Ui.Pump(() => Grid(audit).Rows.Count == rows));
            return audit;
        }

        private static DataGridView Grid(Form form) => Ui.Field<DataGridView>(form, "dataGridView");

        private static string[] Cells(DataGridViewRow row) => row.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray();

        private static clsDevice Connect(Meter meter)
        {
            // Connect must succeed before any form is built. The device is then stored in
            // clsShared.Device, the shared slot that the later steps of each test depend on.
            var device = new clsDevice();
            Assert.True(device.Connect(meter.Port));
            clsShared.Device = device;
            return device;
        }

        [Fact]
        public void MainWindowFindsTheMeterAndItsAuditTrailListsTheEvents()
        {
            using var meter = new Meter(Port, Data(MenuEvents(3)));
            Ui.Run(() =>
            {
                CultureManager.ApplyCulture("en");
                using var form = new Form1();
                form.Show();
                // This test never calls Connect, so the button can only appear once Form1 has
                // found the meter by itself.
                Assert.True(Ui.Pump(() => Ui.Field<Button>(form, "btnAuditTrail").Visible));
                Assert.Equal("LabMeter 5000", Ui.Field<Label>(form, "lblDeviceModel").Text);
                Assert.Equal($"S/N: SN123456     Port: {Port}     Connection: ✓ Connected", Ui.Field<Label>(form, "lblDeviceInfo").Text);

                var seen = new List<string[]>();
                var shown = new List<AuditTrailForm>();
                // The timer is the only way to act while the audit trail is open. Once the form is
                // visible with at least three rows, it records them and closes the form.
                using var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var audit = Ui.Field<AuditTrailForm?>(form, "_auditTrailForm");
                    if (audit == null || !audit.Visible || Grid(audit).Rows.Count < 3) return;
                    shown.Add(audit);
                    seen.AddRange(Grid(audit).Rows.Cast<DataGridViewRow>().Select(Cells));
                    audit.Close();
                };
                timer.Start();
                var button = Ui.Field<Button>(form, "btnAuditTrail");
                // A shown count of two holds only if each click returns after its window is
                // closed, so the closing has to come from the timer during the click.
                button.PerformClick();
                button.PerformClick();

                Assert.Equal(2, shown.Count);
                // The second click reopens the same AuditTrailForm instance rather than building a
                // new one.
                Assert.Same(shown[0], shown[1]);
                // The raw timestamp is shown day first with slashes, and type 1 reads as Modified
                // Menu (Cond/TDS). User 1 appears as profile name with nick, and the detail as
                // parameter (old -> new).
                Assert.Equal(new[] { "02/11/2026 08:00:00", "Modified Menu (Cond/TDS)", "Administrator (Admin)", "Parameter 0 (0 -> 1)" }, seen[0]);
                Assert.Equal("Parameter 2 (2 -> 3)", seen[2][3]);
            });
        }

        [Fact]
        public void EveryEventTypeSubtypeAndProfileGetsItsTexts()
        {
            string[] menus = { "pH", "Cond/TDS", "ISE", "ORP", "O2", "Analysis", "MultiView", "DataLogger", "Configuration" };
            // Types 0 to 8 each give a menu row. Type 9 with subtypes 0 to 3 gives calibrations,
            // and type 10 with subtypes 0 to 4 gives profile events. In profile events, the fields
            // after the nick hold two tuples of type code, name and nick, plus a final flag.
            var events = Enumerable.Range(0, 9).Select(t => $"EVENT;2026-11-02 09:00:00;{t};0;1;Admin;Setting;old;new").Concat(new[]
            {
                "EVENT;2026-11-02 10:00:00;9;0;2;Night;Slope 98.5 %|Offset -2.1 mV",
                "EVENT;2026-11-02 10:00:00;9;1;2;;Cell constant 1.002",
                "EVENT;2026-11-02 10:00:00;9;2;3;Visitor;ISE 2 points",
                "EVENT;2026-11-02 10:00:00;9;3;4;Visitor;ORP offset",
                "EVENT;2026-11-02 10:00:00;10;0;9;Service;0;Administrator;Admin;0;Administrator;Admin;0",
                "EVENT;2026-11-02 10:00:00;10;1;1;Admin;0;Administrator;Admin;0;Administrator;Admin;0",
                "EVENT;2026-11-02 10:00:00;10;2;1;Admin;2;Marco Rossi;Marco;2;Marco Rossi;Marco;0",
                "EVENT;2026-11-02 10:00:00;10;3;1;Admin;3;;Guest;3;;Guest;0",
                "EVENT;2026-11-02 10:00:00;10;4;1;Admin;1;Marco Rossi;Mk;2;Marco Rossi;Marco;0",
                "EVENT;2026-11-02 10:00:00;10;4;1;Admin;1;Marco Rossi;Mk;1;Marco Rossi;Mk;1",
                "EVENT;2026-11-02 10:00:00;0;0;1;Admin;Sample ID;;AUTO",
                "EVENT;2026-11-02 10:00:00;0;0;1;Admin;Backlight;;"
            });
            using var meter = new Meter(Port, Data(events));
            Ui.Run(() =>
            {
                CultureManager.ApplyCulture("en");
                Connect(meter);
                using var form = new Form1();
                // 9 menu events, 4 calibrations, 6 profile events and 2 more menu events make the
                // 21 rows.
                using var audit = OpenAuditTrail(form, 21);
                var rows = Grid(audit).Rows.Cast<DataGridViewRow>().Select(Cells).ToArray();

                for (int t = 0; t < 9; t++)
                    Assert.Equal(new[] { "02/11/2026 09:00:00", $"Modified Menu ({menus[t]})", "Administrator (Admin)", "Setting (old -> new)" }, rows[t]);
                // User 2 has a name, so the event's nick is added in parentheses, and each "|" in
                // the detail becomes two spaces.
                Assert.Equal(new[] { "Calibration (pH)", "Laura Bianchi (Night)", "Slope 98.5 %  Offset -2.1 mV" }, rows[9].Skip(1));
                // With an empty event nick, only the profile name is shown.
                Assert.Equal(new[] { "Calibration (COND)", "Laura Bianchi", "Cell constant 1.002" }, rows[10].Skip(1));
                // Profile 3 has no name, so its own nick stands in. Profile 4 has neither, so the
                // next row falls back to the event's nick.
                Assert.Equal(new[] { "Calibration (ISE)", "Guest" }, rows[11].Skip(1).Take(2));
                Assert.Equal(new[] { "Calibration (ORP)", "Visitor" }, rows[12].Skip(1).Take(2));
                // User 9 matches no profile, so the event's nick is shown bare. Login and logout
                // rows carry no detail.
                Assert.Equal(new[] { "Profile (Login)", "Service", "" }, rows[13].Skip(1));
                Assert.Equal(new[] { "Profile (Logout)", "" }, new[] { rows[14][1], rows[14][3] });
                Assert.Equal("New Profile: Type: User, Name: Marco Rossi, Nick: Marco", rows[15][3]);
                Assert.Equal("Deleted Profile: Type: Guest, Name: , Nick: Guest", rows[16][3]);
                // In an update, the first tuple is the new data and the second the old. Type code
                // 1 prints as Power User and 2 as User.
                Assert.Equal("Old Profile Data: User/Marco Rossi/Marco -> New Profile Data: Power User/Marco Rossi/Mk", rows[17][3]);
                // The same update with a trailing 1 is shown as a password change instead of the
                // profile data.
                Assert.Equal(new[] { "Profile (Updated)", "Password Change" }, new[] { rows[18][1], rows[18][3] });
                // An empty old value still gives the parentheses. With both values empty, as in
                // the next row, only the setting name is left.
                Assert.Equal("Sample ID ( -> AUTO)", rows[19][3]);
                Assert.Equal("Backlight", rows[20][3]);
            });
        }

        [Fact]
        public void RefreshClickedWhileTheLogLoadsWaitsForTheLoad()
        {
            using var meter = new Meter(Port, Data(MenuEvents(3)));
            Ui.Run(() =>
            {
                CultureManager.ApplyCulture("en");
                Connect(meter);
                using var form = new Form1();
                using var audit = OpenAuditTrail(form, 3);
                // The queued click can only run while messages are processed, which the test
                // expects to happen inside UpdateData's load. The three rows must come out once
                // and in order, and Refresh must end up enabled.
                audit.BeginInvoke(new Action(() => Ui.Field<Button>(audit, "btnRefresh").PerformClick()));

                audit.UpdateData();

                Assert.Equal(new[] { "Parameter 0 (0 -> 1)", "Parameter 1 (1 -> 2)", "Parameter 2 (2 -> 3)" },
                    Grid(audit).Rows.Cast<DataGridViewRow>().Select(r => Cells(r)[3]));
                Assert.True(Ui.Field<Button>(audit, "btnRefresh").Enabled);
            });
        }

        [Fact]
        public void ExportOfRowsThatFillMoreThanOnePageGivesAPdfWithThatManyPages()
        {
            using var meter = new Meter(Port, Data(MenuEvents(40)));
            // A unique temporary path keeps runs apart. The file is deleted only after pdftotext
            // has read it.
            string pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            Ui.Run(() =>
            {
                CultureManager.ApplyCulture("en");
                Connect(meter);
                using var form = new Form1();
                using var audit = OpenAuditTrail(form, 40);
                // Forty rows fill more than one page, which the page count check below relies on.
                Assert.Equal(true, Ui.Call(audit, "ExportToPDF", pdf));
            });

            // With "-", pdftotext writes to standard output and separates pages with form feeds.
            // Empty pieces, such as the one after the last feed, are dropped.
            string[] pages = Run("pdftotext", $"-layout {pdf} -").Split('\f').Where(p => p.Trim().Length > 0).ToArray();
            File.Delete(pdf);
            Assert.True(pages.Length > 1);
            for (int i = 0; i < pages.Length; i++)
            {
                Assert.Contains("DataLink+ Audit Trail Report", pages[i]);
                Assert.Contains("Total Records: 40", pages[i]);
                // Every footer must carry the final total, for example "Page 2 of 2", so the page
                // count has to be known before any page is written out.
                Assert.Contains($"Page {i + 1} of {pages.Length}", pages[i]);
            }
            Assert.Contains("Date", pages[0]);
            string all = string.Join("\n", pages);
            for (int i = 0; i < 40; i++)
                Assert.Contains($"Parameter {i} ({i} -> {i + 1})", all);
        }

        [Fact]
        public void MeterWithNoEventsGivesAnEmptyLog()
        {
            using var meter = new Meter(Port, Data(Enumerable.Empty<string>()));
            var device = Connect(meter);
            Assert.Equal(new[] { 1, 2, 3, 4 }, device.Profiles.Select(p => p.Id));
            Assert.True(device.Command_GetEventLogsCount());
            Assert.Equal(0, device.EventsLogCount);
            Assert.True(device.Command_GetEventLogs());
            Assert.Empty(device.EventsLog);
            // Profile 2 has type code 1 and reads back as PowerUser. Id 5 matches no profile line
            // and gives UNKNOWN.
            Assert.Equal(clsDevice.enm_ProfileType.PowerUser, clsShared.GetProfileFromId(2).ProfileType);
            Assert.Equal(clsDevice.enm_ProfileType.UNKNOWN, clsShared.GetProfileFromId(5).ProfileType);
        }

        [Fact]
        public void RepliesThatCannotBeReadAndMissingMetersFailWithAWarning()
        {
            // The slash-separated date of this event cannot be read, so the count request succeeds
            // but reading the events fails and logs a warning.
            using (var meter = new Meter(Port, Data(new[] { "EVENT;02/11/2026;1;0;1;Admin;Parameter;1;2" })))
            {
                var device = Connect(meter);
                Assert.True(device.Command_GetEventLogsCount());
                Assert.False(device.Command_GetEventLogs());
                Assert.Contains("[WRN] [Device] Reading the event log failed", LogService.GetLogHistory().Last());
            }
            // Without the identity line, Connect fails with a warning naming the port. The last
            // case is a port that does not exist.
            using (var meter = new Meter(Port, Profiles))
            {
                Assert.False(new clsDevice().Connect(meter.Port));
                Assert.Contains($"[WRN] [Device] No device on {Port}", LogService.GetLogHistory().Last());
            }
            Assert.False(new clsDevice().Connect("/dev/ttyUSB_none"));
        }

        private static string Run(string program, string arguments)
        {
            using var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true })!;
            // Standard output is read to the end before WaitForExit, because waiting first could
            // block once the pipe buffer fills with a long report.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
