/*
 * Tests the rules the jobs depend on by calling Sistema and TipoPag on the form directly and by
 * feeding receipt files through Timer1 to compare the command text that Till.Sent captures. Print
 * writes a receipt as SCONTR1_0001.txt, the file printer 1 picks up, and ticks Timer1 once. Till's
 * constructor sets the printer brand, the storno type and an S or N flag that turns on the receipt
 * copy request, followed by optional file name and content pairs. Other cases cover the payment
 * table, setup failures, the closing time and the RCHZ file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuareTo.Tests
{
    // The rules the jobs rest on: field cleaning, payment types, the receipt translation, the closure.
    public class RuleTests
    {
        /// <summary>
        /// The type selects the cleaning. Type 0 upper-cases the text and turns an apostrophe into
        /// an acute accent, with empty text becoming one space. Type 1 keeps only digits and . , -,
        /// with empty text becoming 0. Type 2 formats an amount with dot thousands and two
        /// decimals, so -1250 gives -1.250,00. Types 3 and 4 give two decimals with a comma and a
        /// point respectively.
        /// </summary>
        [Theory]
        [InlineData(0, "l'hotel", "L´HOTEL")]
        [InlineData(0, "", " ")]
        [InlineData(1, "tel. 12-34,5x", ".12-34,5")]
        [InlineData(1, "", "0")]
        [InlineData(2, "eur -1250", "-1.250,00")]
        [InlineData(3, "12.5 euro", "12,50")]
        [InlineData(4, "-12,50 eur", "-12.50")]
        public void Sistema_keeps_what_each_field_type_allows(short type, string text, string expected)
        {
            using (var till = new Till())
            {
                // Sistema takes both arguments by reference, so the text is first held in an
                // object local.
                object field = text;
                Assert.Equal(expected, till.Form.Sistema(ref field, ref type));
            }
        }

        [Fact]
        public void TipoPag_maps_payment_types_through_the_table_when_there_is_one()
        {
            using (var till = new Till())
            {
                // With no QUATELIXTabPag.txt the type passes through unchanged. Once the table
                // exists, 3 maps to 5, while 2, which the table lacks, still passes through.
                Assert.Equal("3", till.Form.TipoPag(3));
                File.WriteAllText("QUATELIXTabPag.txt", "1;4\r\n3;5\r\n");
                Assert.Equal("5", till.Form.TipoPag(3));
                Assert.Equal("2", till.Form.TipoPag(2));
            }
        }

        private static string Print(Till till, string receipt)
        {
            File.WriteAllText("SCONTR1_0001.txt", receipt);
            return Till.Sent(() => till.Tick("Timer1"));
        }

        [Fact]
        public void RCH_prints_sales_then_texts_notes_lines_and_payments()
        {
            // Lines are reordered whatever their order in the file. The sale comes first, then the
            // C line as P.IVA/C.F., then the T and N texts closed by 40F. The NoteScontrino.txt
            // text and the L line follow, closed by 37F, and the payment comes last.
            using (var till = new Till("RCH", "S", "N", "NoteScontrino.txt", "Grazie\r\n"))
                Assert.Equal("\"13/12 Pernottamento\"1*8000H1R\"P.IVA/C.F. IT0123\"@\"Camera 5\"@\"riga\"@40F\"Grazie\"@\"-----\"@37F=1T",
                    Print(till, "P;8000;CON;;;;;;;\r\nL;-----;\r\nC;IT0123;\r\nT;Camera 5;\r\nN;riga;\r\nS;1;8000;Pernottamento;1;20261213;\r\n"));
        }

        [Theory]
        [InlineData("S", "=1500H4M")]
        [InlineData("R", "2R1500H3M")]
        [InlineData("E", "9M1500H2R")]
        [InlineData("X", "0M1500H2R")]
        public void Negative_amount_is_voided_by_the_storno_type(string storno, string expected)
        {
            // The same -1500 sale in department 2 is written differently per storno type: S gives
            // =1500H4M, R gives 2R1500H3M, E gives 9M1500H2R and X gives 0M1500H2R.
            using (var till = new Till("RCH", storno))
                Assert.Equal(expected, Print(till, "S;1;-1500;Sconto;2;;\r\n"));
        }

        [Fact]
        public void Sale_is_sent_as_quantity_times_unit_price_only_when_the_quantity_divides_the_total()
        {
            // 1250 over 4 is not whole, so the first sale goes as 1*1250. 1000 over 4 is 250, so
            // the second goes as 4*250.
            using (var till = new Till())
                Assert.Equal("\"Colazione\"1*1250H1R\"Colazione\"4*250H1R",
                    Print(till, "S;4;1250;Colazione;1;;\r\nS;4;1000;Colazione;1;;\r\n"));
        }

        [Fact]
        public void EPSON_prints_zero_amounts_on_the_PLU_and_its_own_line_and_credit_codes()
        {
            // On EPSON a zero amount still prints as 2*0 ending in H7P, and each block starts with
            // the vertical tab. The L line closes with 39F where RCH uses 37F, and a CRE payment
            // becomes 4T.
            using (var till = new Till("EPSON"))
                Assert.Equal("\v\"13/12 Colazione\"2*0H7P\v\"-----\"@39F=4T",
                    Print(till, "S;2;0;Colazione;3;20261213;\r\nL;-----;\r\nP;0;CRE;;;;;;;\r\n"));
        }

        [Fact]
        public void Split_payment_sends_each_amount_with_its_type_and_fields_missing_from_a_line_stay_empty()
        {
            using (var till = new Till())
            {
                // Payment fields come in amount and type pairs, so 5000 CON and 3000 CCR give
                // 5000H1T and 3000H3T. A single payment of the full total is sent as =1T alone.
                Assert.Equal("\"Cena\"1*8000H1R=5000H1T3000H3T",
                    Print(till, "S;1;8000;Cena;1;;\r\nP;5000;CON;3000;CCR;;;;;\r\n"));
                // Here the S line lacks its date and the P line its later pairs, yet the output
                // matches a full receipt.
                Assert.Equal("\"Cena\"1*8000H1R=1T", Print(till, "S;1;8000;Cena;1;\r\nP;8000;CON;\r\n"));
            }
        }

        [Fact]
        public void Receipt_copy_asks_Custom_for_todays_last_receipt_and_others_for_the_last()
        {
            // With the copy flag on, Custom puts today's date as ddMMyy before 99999999, while RCH
            // sends 99999999 alone.
            using (var till = new Till("Custom", "S", "S"))
                Assert.Equal("\v\"Grazie\"@\"" + DateTime.Today.ToString("ddMMyy") + "99999999\"6w", Print(till, "T;Grazie;\r\n"));
            using (var till = new Till("RCH", "S", "S"))
                Assert.Equal("\"Grazie\"@\"99999999\"6w", Print(till, "T;Grazie;\r\n"));
        }

        [Fact]
        public void Receipt_file_of_a_printer_missing_from_SHFPID_stays_unprinted()
        {
            using (var till = new Till())
            {
                // Printer 3 has a setup and a receipt but is absent from SHFPID, so the tick sends
                // nothing and the file stays.
                till.Setup(3, "RCH");
                File.WriteAllText("SCONTR3_0001.txt", "T;Grazie;\r\n");
                Assert.Equal("", Till.Sent(() => till.Tick("Timer1")));
                Assert.True(File.Exists("SCONTR3_0001.txt"));
            }
        }

        [Fact]
        public void Timer1_stays_stopped_while_the_missing_setup_box_is_open_and_runs_again_after()
        {
            using (var till = new Till())
            {
                // Without its setup file printer 1 opens a message box that blocks the tick. A
                // WinForms timer still fires inside that box's message loop, records whether
                // Timer1 is running, and closes every other form so the tick can return.
                File.Delete("QUATELIXSetup1.txt");
                File.WriteAllText("SCONTR1_0001.txt", "T;Grazie;\r\n");
                bool runningUnderTheBox = true;
                var closer = new Timer { Interval = 500, Enabled = true };
                closer.Tick += (sender, e) =>
                {
                    closer.Stop();
                    runningUnderTheBox = till.Timer("Timer1").Enabled;
                    foreach (var box in Application.OpenForms.OfType<Form>().ToArray())
                        if (box != till.Form)
                            box.Close();
                };
                till.Timer("Timer1").Enabled = true;
                till.Tick("Timer1");
                // Timer1 was stopped while the box was open and enabled again once the tick ended.
                // It is then disabled so it cannot fire during disposal.
                Assert.False(runningUnderTheBox);
                Assert.True(till.Timer("Timer1").Enabled);
                till.Timer("Timer1").Enabled = false;
            }
        }

        [Fact]
        public void A_bad_setup_value_leaves_the_printer_port_closed_in_every_job_that_opens_it()
        {
            using (var till = new Till())
            {
                // Changing the setup value 8 into 8x makes every job that opens the port throw,
                // and each job must still leave no printer port open.
                File.WriteAllText("QUATELIXSetup1.txt", File.ReadAllText("QUATELIXSetup1.txt").Replace("\r\n8\r\n", "\r\n8x\r\n"));
                File.WriteAllText("SCONTR1_0001.txt", "T;Grazie;\r\n");
                foreach (Action job in new Action[] { () => till.Click("Button1"), () => till.Click("Button2"), () => till.Click("Button3"),
                    () => till.Click("Button5"), () => till.Click("Button6"), () => till.Click("Button7"), () => till.RightClick("Button7"), () => till.Tick("Timer1") })
                {
                    Assert.ThrowsAny<Exception>(job);
                    Assert.Equal(0, Till.OpenPrinterPorts());
                }
            }
        }

        [Fact]
        public void No_daily_closure_before_the_closing_time()
        {
            string yesterday = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");
            // A closing time of 23:59 is later than the test moment on almost any run, so the tick
            // sends nothing and the date file keeps yesterday.
            using (var till = new Till("RCH", "S", "N", "QUATELIXDataChiusura.txt", yesterday + "\r\n", "QUATELIXOraChiusura.txt", "23:59\r\n"))
            {
                Assert.Equal("", Till.Sent(() => till.Tick("Timer2")));
                Assert.Equal(yesterday, File.ReadAllLines("QUATELIXDataChiusura.txt")[0]);
            }
        }

        [Fact]
        public void RCHZ_gives_RCH_its_Z_command_and_the_storno_its_till_number()
        {
            // RCHZ.txt holds a Z command on its first line and a till number on its second. RCH
            // sends 3F for the closure and appends -7 to the storno document, while EPSON keeps
            // 1F.
            using (var till = new Till("RCH", "S", "N", "RCHZ.txt", "3F\r\n7\r\n"))
            {
                till.Get<System.Windows.Forms.DateTimePicker>("DateTimePicker1").Value = new DateTime(2025, 2, 3);
                Assert.Equal("3F", Till.Sent(() => till.Click("Button3")));
                Assert.Equal("\v\"0000-0000-03-02-25-7\"105M", Till.Sent(() => till.Click("Button5")));
            }
            using (var till = new Till("EPSON", "S", "N", "RCHZ.txt", "3F\r\n7\r\n"))
                Assert.Equal("1F", Till.Sent(() => till.Click("Button3")));
        }
    }
}
