/*
 * Each test builds a Till around the program's main window and drives one control the way a user
 * would, by a click, a right click, a timer tick or a key press. It then checks the command text
 * returned by Till.Sent, the values left in the fields, or the files in the working directory.
 * File names are written exactly as the program reads them. Printer brand and other setup values
 * come through Till's constructor arguments when a test needs something other than the plain
 * constructor.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace QuareTo.Tests
{
    // One test a job of ../shared/JOBS.md, through the window as the program opens it.
    public class JobTests
    {
        [Fact]
        public void Start_loads_printer_1_titles_the_window_and_opens_the_log()
        {
            // PCLocal must be set before the Till is built because it is read when the window
            // opens, and its value is appended to the log name, giving QUATELIXLogRECEPTION.txt.
            Environment.SetEnvironmentVariable("PCLocal", "RECEPTION");
            try
            {
                using (var till = new Till())
                {
                    Assert.Equal("Fiscal printer controller - Hotel Test", till.Form.Text);
                    Assert.Equal("1", till.Get<ComboBox>("ComboBox1").Text);
                    Assert.True(File.Exists("QUATELIXLogRECEPTION.txt"));
                }
            }
            finally
            {
                // Cleared in finally so a failed assert cannot leave the suffix on for later tests
                // that expect QUATELIXLog.txt.
                Environment.SetEnvironmentVariable("PCLocal", null);
            }
        }

        [Fact]
        public void Com_test_sends_the_test_text()
        {
            // The expected text starts with a vertical tab control character, which is part of the
            // command as sent.
            using (var till = new Till())
                Assert.Equal("\v\"TESTO DI PROVA PER COMUNICAZIONE\"1%", Till.Sent(() => till.Click("Button1")));
        }

        [Fact]
        public void Journal_reading_sends_1f()
        {
            using (var till = new Till())
                Assert.Equal("1f", Till.Sent(() => till.Click("Button2")));
        }

        [Fact]
        public void Z_closure_sends_1F()
        {
            using (var till = new Till())
                Assert.Equal("1F", Till.Sent(() => till.Click("Button3")));
        }

        [Fact]
        public void Storno_sends_the_document_and_date_then_clears_the_fields()
        {
            using (var till = new Till())
            {
                // Each field is padded to four digits and the date is written as
                // day-month-two-digit year, so 12, 345 and 3 February 2025 give
                // 0012-0345-03-02-25.
                till.Get<TextBox>("TextBox2").Text = "12";
                till.Get<TextBox>("TextBox3").Text = "345";
                till.Get<DateTimePicker>("DateTimePicker1").Value = new DateTime(2025, 2, 3);
                Assert.Equal("\v\"0012-0345-03-02-25\"105M", Till.Sent(() => till.Click("Button5")));
                // After sending, both fields are reset to 0000, so the next storno starts from
                // empty numbers.
                Assert.Equal("0000", till.Get<TextBox>("TextBox2").Text);
                Assert.Equal("0000", till.Get<TextBox>("TextBox3").Text);
            }
        }

        [Fact]
        public void Return_on_left_click_sends_the_document_and_date()
        {
            using (var till = new Till())
            {
                till.Get<TextBox>("TextBox2").Text = "7";
                till.Get<TextBox>("TextBox3").Text = "8";
                // The layout matches the storno, 0007-0008-30-11-25 here; only the closing code
                // differs, 104M against 105M.
                till.Get<DateTimePicker>("DateTimePicker1").Value = new DateTime(2025, 11, 30);
                Assert.Equal("\v\"0007-0008-30-11-25\"104M", Till.Sent(() => till.Click("Button7")));
            }
        }

        [Fact]
        public void Right_click_on_return_opens_the_drawer()
        {
            // Button7 has two jobs: a left click sends the return, and a right click sends only
            // "a".
            using (var till = new Till())
                Assert.Equal("a", Till.Sent(() => till.RightClick("Button7")));
        }

        [Fact]
        public void Day_list_sends_the_reference_date_twice()
        {
            using (var till = new Till())
            {
                // The single chosen date, 3 February 2025, appears twice in ddMMyy form, giving
                // 030225030225.
                till.Get<DateTimePicker>("DateTimePicker2").Value = new DateTime(2025, 2, 3);
                Assert.Equal("\v\"030225030225\"2w", Till.Sent(() => till.Click("Button6")));
            }
        }

        [Fact]
        public void Receipt_file_is_printed_and_deleted()
        {
            using (var till = new Till())
            {
                // The sale line holds quantity 2, total 1250 and date 20261213. It prints as
                // "13/12 Pernottamento" with 2*625, because the total is split over the quantity
                // and the date becomes a day/month prefix.
                File.WriteAllText("SCONTR1_0001.txt", "T;Camera 101;\r\nS;2;1250;Pernottamento;1;20261213;\r\nP;1250;CON;;;;;;;\r\n");
                Assert.Equal("\"13/12 Pernottamento\"2*625H1R\"Camera 101\"@=1T", Till.Sent(() => till.Tick("Timer1")));
                Assert.False(File.Exists("SCONTR1_0001.txt"));
            }
        }

        [Fact]
        public void Daily_closure_after_the_closing_time_runs_once_a_day()
        {
            string yesterday = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");
            // The extra constructor arguments pair a file name with its content. The last closure
            // date is set to yesterday and the closing time to 00:00, so any moment today is past
            // it.
            using (var till = new Till("RCH", "S", "N", "QUATELIXDataChiusura.txt", yesterday + "\r\n", "QUATELIXOraChiusura.txt", "00:00\r\n"))
            {
                // Two ticks inside one capture give a single 1F, because the first closure writes
                // today's date to QUATELIXDataChiusura.txt and the second tick finds it.
                Assert.Equal("1F", Till.Sent(() => { till.Tick("Timer2"); till.Tick("Timer2"); }));
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), File.ReadAllLines("QUATELIXDataChiusura.txt")[0]);
            }
        }

        [Fact]
        public void Hide_minimises_the_window()
        {
            using (var till = new Till())
            {
                till.Click("Button4");
                // Minimising happens through the message loop, so messages are pumped for up to 40
                // rounds of 50 ms, about two seconds, stopping as soon as the state changes.
                for (int i = 0; i < 40 && till.Form.WindowState != FormWindowState.Minimized; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Equal(FormWindowState.Minimized, till.Form.WindowState);
            }
        }

        [Fact]
        public void Right_click_on_com_test_closes_the_log_and_the_window()
        {
            using (var till = new Till())
            {
                // A journal read first puts a line in the log, so finding that line after the
                // window closes shows the log was written out.
                till.Click("Button2");
                till.RightClick("Button1");
                Assert.True(till.Form.IsDisposed);
                Assert.Contains("Richiesta lettura giornale", File.ReadAllText("QUATELIXLog.txt"));
            }
        }

        [Fact]
        public void Enter_formats_the_document_numbers_and_activation_resets_them()
        {
            using (var till = new Till())
            {
                var first = till.Get<TextBox>("TextBox2");
                var second = till.Get<TextBox>("TextBox3");
                first.Text = "12";
                // Till.Raise calls the protected handler directly, and an Enter key pads the typed
                // number to four digits, so 12 becomes 0012.
                Till.Raise(first, "OnKeyPress", new KeyPressEventArgs('\r'));
                second.Text = "3";
                Till.Raise(second, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal("0012", first.Text);
                Assert.Equal("0003", second.Text);
                // Activating the window resets both fields to 0000 even after they were filled.
                Till.Raise(till.Form, "OnActivated", EventArgs.Empty);
                Assert.Equal("0000", first.Text);
                Assert.Equal("0000", second.Text);
            }
        }

        [Fact]
        public void Printer_choice_picks_its_setup_file()
        {
            using (var till = new Till())
            {
                // Printer 2 gets an EPSON setup, and index 1 selects it. The day list then ends in
                // 5w instead of 2w, which shows the setup file follows the combo choice.
                till.Setup(2, "EPSON");
                till.Get<ComboBox>("ComboBox1").SelectedIndex = 1;
                till.Get<DateTimePicker>("DateTimePicker2").Value = new DateTime(2025, 2, 3);
                Assert.Equal("\v\"030225030225\"5w", Till.Sent(() => till.Click("Button6")));
            }
        }
    }
}
