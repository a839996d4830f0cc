using System;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace QuareTo
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class QUATELIXDesktop : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _Button1;
        private System.Windows.Forms.Button _Button2;
        private System.Windows.Forms.TextBox _TextBox1;
        private System.Windows.Forms.Button _Button3;
        private System.Windows.Forms.Button _Button4;
        private System.Windows.Forms.Timer _Timer1;
        private System.Windows.Forms.Button _Button5;
        private System.Windows.Forms.Label _Label2;
        private System.Windows.Forms.Label _Label3;
        private System.Windows.Forms.TextBox _TextBox2;
        private System.Windows.Forms.TextBox _TextBox3;
        private System.Windows.Forms.DateTimePicker _DateTimePicker1;
        private System.Windows.Forms.ComboBox _ComboBox1;
        private System.Windows.Forms.Label _Label4;
        private System.Windows.Forms.Button _Button6;
        private System.Windows.Forms.DateTimePicker _DateTimePicker2;
        private System.Windows.Forms.Label _Label5;
        private System.Windows.Forms.Button _Button7;
        private System.Windows.Forms.Button _Button8;
        private System.Windows.Forms.Timer _Timer2;

        private int nf = 0;
        private int nflog = 0;
        private string Porta = "";
        private string SetBaudRate = "";
        private string SetParity = "";
        private string SetDataBits = "";
        private string SetStopBits = "";
        private string HShake = "";
        private string TipoStp = "Custom";
        private string PLU0 = "0";
        private string TipoStorno = "S";
        private string CopiaScontrino = "N";
        private string NomeHotel = "";
        private string DataUltimaChiusura = "";
        private string OraChiusura = "";

        public QUATELIXDesktop()
        {
            Load += QUATELIXDesktop_Load;
            Activated += QUATELIXDesktop_Activated;
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(QUATELIXDesktop));
            Button1 = new System.Windows.Forms.Button();
            Button2 = new System.Windows.Forms.Button();
            TextBox1 = new System.Windows.Forms.TextBox();
            Button3 = new System.Windows.Forms.Button();
            Button4 = new System.Windows.Forms.Button();
            Timer1 = new System.Windows.Forms.Timer(components);
            Button5 = new System.Windows.Forms.Button();
            Label2 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            TextBox2 = new System.Windows.Forms.TextBox();
            TextBox3 = new System.Windows.Forms.TextBox();
            DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            ComboBox1 = new System.Windows.Forms.ComboBox();
            Label4 = new System.Windows.Forms.Label();
            Button6 = new System.Windows.Forms.Button();
            DateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            Label5 = new System.Windows.Forms.Label();
            Button7 = new System.Windows.Forms.Button();
            Button8 = new System.Windows.Forms.Button();
            Timer2 = new System.Windows.Forms.Timer(components);
            this.SuspendLayout();
            // 
            // Button1
            // 
            Button1.Font = new System.Drawing.Font("AR JULIAN", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button1.Location = new System.Drawing.Point(605, 319);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(120, 65);
            Button1.TabIndex = 0;
            Button1.Text = "Com test";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            Button2.Font = new System.Drawing.Font("AR JULIAN", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button2.Location = new System.Drawing.Point(12, 12);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(272, 65);
            Button2.TabIndex = 1;
            Button2.Text = "Giornale (solo lettura)";
            Button2.UseVisualStyleBackColor = true;
            // 
            // TextBox1
            // 
            TextBox1.AcceptsReturn = true;
            TextBox1.Font = new System.Drawing.Font("Palatino Linotype", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TextBox1.Location = new System.Drawing.Point(12, 83);
            TextBox1.Multiline = true;
            TextBox1.Name = "TextBox1";
            TextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            TextBox1.Size = new System.Drawing.Size(562, 301);
            TextBox1.TabIndex = 2;
            // 
            // Button3
            // 
            Button3.Font = new System.Drawing.Font("AR JULIAN", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button3.Location = new System.Drawing.Point(302, 12);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(272, 65);
            Button3.TabIndex = 3;
            Button3.Text = "Azzeramento (non annullabile)";
            Button3.UseVisualStyleBackColor = true;
            // 
            // Button4
            // 
            Button4.Font = new System.Drawing.Font("AR JULIAN", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button4.Location = new System.Drawing.Point(762, 319);
            Button4.Name = "Button4";
            Button4.Size = new System.Drawing.Size(136, 65);
            Button4.TabIndex = 4;
            Button4.Text = "Nascondi";
            Button4.UseVisualStyleBackColor = true;
            // 
            // Timer1
            // 
            Timer1.Enabled = true;
            Timer1.Interval = 1000;
            // 
            // Button5
            // 
            Button5.Font = new System.Drawing.Font("AR JULIAN", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button5.Location = new System.Drawing.Point(762, 108);
            Button5.Name = "Button5";
            Button5.Size = new System.Drawing.Size(136, 52);
            Button5.TabIndex = 5;
            Button5.Text = "Scontrino di storno";
            Button5.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label2.ForeColor = System.Drawing.Color.White;
            Label2.Location = new System.Drawing.Point(601, 108);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(119, 23);
            Label2.TabIndex = 7;
            Label2.Text = "Nr. documento";
            // 
            // Label3
            // 
            Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label3.ForeColor = System.Drawing.Color.White;
            Label3.Location = new System.Drawing.Point(601, 163);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(140, 23);
            Label3.TabIndex = 8;
            Label3.Text = "Data documento";
            // 
            // TextBox2
            // 
            TextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TextBox2.Location = new System.Drawing.Point(580, 134);
            TextBox2.MaxLength = 4;
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new System.Drawing.Size(85, 26);
            TextBox2.TabIndex = 9;
            TextBox2.Text = "0000";
            TextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBox3
            // 
            TextBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TextBox3.Location = new System.Drawing.Point(671, 134);
            TextBox3.MaxLength = 4;
            TextBox3.Name = "TextBox3";
            TextBox3.Size = new System.Drawing.Size(85, 26);
            TextBox3.TabIndex = 10;
            TextBox3.Text = "0000";
            TextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DateTimePicker1
            // 
            DateTimePicker1.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            DateTimePicker1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            DateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            DateTimePicker1.Location = new System.Drawing.Point(605, 189);
            DateTimePicker1.Name = "DateTimePicker1";
            DateTimePicker1.Size = new System.Drawing.Size(120, 26);
            DateTimePicker1.TabIndex = 11;
            DateTimePicker1.Value = new System.DateTime(2019, 5, 1, 0, 0, 0, 0);
            // 
            // ComboBox1
            // 
            ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ComboBox1.FormattingEnabled = true;
            ComboBox1.Location = new System.Drawing.Point(849, 279);
            ComboBox1.Name = "ComboBox1";
            ComboBox1.Size = new System.Drawing.Size(49, 28);
            ComboBox1.TabIndex = 13;
            // 
            // Label4
            // 
            Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label4.ForeColor = System.Drawing.Color.White;
            Label4.Location = new System.Drawing.Point(758, 284);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(85, 23);
            Label4.TabIndex = 14;
            Label4.Text = "Nr. stamp.";
            // 
            // Button6
            // 
            Button6.Font = new System.Drawing.Font("AR JULIAN", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button6.Location = new System.Drawing.Point(762, 12);
            Button6.Name = "Button6";
            Button6.Size = new System.Drawing.Size(136, 90);
            Button6.TabIndex = 15;
            Button6.Text = "Stampa lista scontrini del giorno";
            Button6.UseVisualStyleBackColor = true;
            // 
            // DateTimePicker2
            // 
            DateTimePicker2.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            DateTimePicker2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            DateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            DateTimePicker2.Location = new System.Drawing.Point(605, 38);
            DateTimePicker2.Name = "DateTimePicker2";
            DateTimePicker2.Size = new System.Drawing.Size(120, 26);
            DateTimePicker2.TabIndex = 17;
            DateTimePicker2.Value = new System.DateTime(2019, 5, 1, 0, 0, 0, 0);
            // 
            // Label5
            // 
            Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label5.ForeColor = System.Drawing.Color.White;
            Label5.Location = new System.Drawing.Point(601, 12);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(140, 23);
            Label5.TabIndex = 16;
            Label5.Text = "Data riferimento";
            // 
            // Button7
            // 
            Button7.Font = new System.Drawing.Font("AR JULIAN", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button7.Location = new System.Drawing.Point(762, 163);
            Button7.Name = "Button7";
            Button7.Size = new System.Drawing.Size(136, 52);
            Button7.TabIndex = 18;
            Button7.Text = "Scontrino di reso";
            Button7.UseVisualStyleBackColor = true;
            // 
            // Button8
            // 
            Button8.Font = new System.Drawing.Font("AR JULIAN", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button8.Location = new System.Drawing.Point(762, 221);
            Button8.Name = "Button8";
            Button8.Size = new System.Drawing.Size(136, 52);
            Button8.TabIndex = 19;
            Button8.Text = "Copia scontrino";
            Button8.UseVisualStyleBackColor = true;
            // 
            // Timer2
            // 
            Timer2.Enabled = true;
            Timer2.Interval = 1000;
            // 
            // QUATELIXDesktop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ClientSize = new System.Drawing.Size(929, 396);
            ControlBox = false;
            Controls.Add(Button8);
            Controls.Add(Button7);
            Controls.Add(DateTimePicker2);
            Controls.Add(Label5);
            Controls.Add(Button6);
            Controls.Add(Label4);
            Controls.Add(ComboBox1);
            Controls.Add(DateTimePicker1);
            Controls.Add(TextBox3);
            Controls.Add(TextBox2);
            Controls.Add(Label3);
            Controls.Add(Label2);
            Controls.Add(Button5);
            Controls.Add(Button4);
            Controls.Add(Button3);
            Controls.Add(TextBox1);
            Controls.Add(Button2);
            Controls.Add(Button1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "QUATELIXDesktop";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Fiscal printer controller";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.Button Button1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __Button1_Click_EventHandler = new System.EventHandler(Button1_Click);
                var __Button1_MouseDown_EventHandler = new System.Windows.Forms.MouseEventHandler(Button1_MouseDown);
                if (_Button1 != null)
                {
                    _Button1.Click -= __Button1_Click_EventHandler;
                    _Button1.MouseDown -= __Button1_MouseDown_EventHandler;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += __Button1_Click_EventHandler;
                    _Button1.MouseDown += __Button1_MouseDown_EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __Button2_Click_EventHandler = new System.EventHandler(Button2_Click);
                if (_Button2 != null)
                {
                    _Button2.Click -= __Button2_Click_EventHandler;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += __Button2_Click_EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _TextBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button3;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __Button3_Click_EventHandler = new System.EventHandler(Button3_Click);
                if (_Button3 != null)
                {
                    _Button3.Click -= __Button3_Click_EventHandler;
                }

                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += __Button3_Click_EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button4;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __Button4_Click_EventHandler = new System.EventHandler(Button4_Click);
                if (_Button4 != null)
                {
                    _Button4.Click -= __Button4_Click_EventHandler;
                }

                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += __Button4_Click_EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Timer Timer1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Timer1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __Timer1_Tick_EventHandler = new System.EventHandler(Timer1_Tick);
                if (_Timer1 != null)
                {
                    _Timer1.Tick -= __Timer1_Tick_EventHandler;
                }

                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Tick += __Timer1_Tick_EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button5;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __Button5_Click_EventHandler = new System.EventHandler(Button5_Click);
                if (_Button5 != null)
                {
                    _Button5.Click -= __Button5_Click_EventHandler;
                }

                _Button5 = value;
                if (_Button5 != null)
                {
                    _Button5.Click += __Button5_Click_EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __TextBox2_KeyPress_EventHandler = new System.Windows.Forms.KeyPressEventHandler(TextBox2_KeyPress);
                var __TextBox2_GotFocus_EventHandler = new System.EventHandler(TextBox2_GotFocus);
                if (_TextBox2 != null)
                {
                    _TextBox2.KeyPress -= __TextBox2_KeyPress_EventHandler;
                    _TextBox2.GotFocus -= __TextBox2_GotFocus_EventHandler;
                }

                _TextBox2 = value;
                if (_TextBox2 != null)
                {
                    _TextBox2.KeyPress += __TextBox2_KeyPress_EventHandler;
                    _TextBox2.GotFocus += __TextBox2_GotFocus_EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox3;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __TextBox3_GotFocus_EventHandler = new System.EventHandler(TextBox3_GotFocus);
                var __TextBox3_KeyPress_EventHandler = new System.Windows.Forms.KeyPressEventHandler(TextBox3_KeyPress);
                if (_TextBox3 != null)
                {
                    _TextBox3.GotFocus -= __TextBox3_GotFocus_EventHandler;
                    _TextBox3.KeyPress -= __TextBox3_KeyPress_EventHandler;
                }

                _TextBox3 = value;
                if (_TextBox3 != null)
                {
                    _TextBox3.GotFocus += __TextBox3_GotFocus_EventHandler;
                    _TextBox3.KeyPress += __TextBox3_KeyPress_EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.DateTimePicker DateTimePicker1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DateTimePicker1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DateTimePicker1 = value;
            }
        }

        internal virtual System.Windows.Forms.ComboBox ComboBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ComboBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _ComboBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button6
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button6;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __Button6_Click_EventHandler = new System.EventHandler(Button6_Click);
                if (_Button6 != null)
                {
                    _Button6.Click -= __Button6_Click_EventHandler;
                }

                _Button6 = value;
                if (_Button6 != null)
                {
                    _Button6.Click += __Button6_Click_EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.DateTimePicker DateTimePicker2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DateTimePicker2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DateTimePicker2 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label5 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button7
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button7;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __Button7_MouseDown_EventHandler = new System.Windows.Forms.MouseEventHandler(Button7_MouseDown);
                var __Button7_Click_EventHandler = new System.EventHandler(Button7_Click);
                if (_Button7 != null)
                {
                    _Button7.MouseDown -= __Button7_MouseDown_EventHandler;
                    _Button7.Click -= __Button7_Click_EventHandler;
                }

                _Button7 = value;
                if (_Button7 != null)
                {
                    _Button7.MouseDown += __Button7_MouseDown_EventHandler;
                    _Button7.Click += __Button7_Click_EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button8
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button8;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Button8 = value;
            }
        }

        internal virtual System.Windows.Forms.Timer Timer2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Timer2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var __Timer2_Tick_EventHandler = new System.EventHandler(Timer2_Tick);
                if (_Timer2 != null)
                {
                    _Timer2.Tick -= __Timer2_Tick_EventHandler;
                }

                _Timer2 = value;
                if (_Timer2 != null)
                {
                    _Timer2.Tick += __Timer2_Tick_EventHandler;
                }
            }
        }

        public string TipoPag(int Tipo)
        {
            var nf = 0;
            string R = "";
            string Line = Conversions.ToString(Tipo);
            if (Operators.CompareString(FileSystem.Dir("QUATELIXTabPag.txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXTabPag.txt", OpenMode.Input, OpenAccess.Read);
                while (!FileSystem.EOF(nf))
                {
                    R = FileSystem.LineInput(nf);
                    if ((int)Math.Round(Conversion.Val(Strings.Mid(R, 1, 1))) == Tipo)
                        Line = Strings.Mid(R, 3, 1);
                }

                FileSystem.FileClose(nf);
            }

            return Line;
        }

        public string Sistema(ref object Testo, ref short Tipo)
        {
            string ch;
            short i;
            object Buffer = "";
            short lung;
            if (Information.IsDBNull(Testo))
                Testo = " ";
            else
            {
                Testo = Strings.Trim(Conversions.ToString(Testo));
            }

            lung = (short)Strings.Len(Testo);
            for (i = 1; i <= lung; i++)
            {
                ch = Strings.Mid(Conversions.ToString(Testo), i, 1);
                ch = Strings.UCase(ch);
                switch (Tipo)
                {
                    case 0: // Alfabetico asterische ammesso
                        {
                            switch (ch)
                            {
                                case "'":
                                    {
                                        Buffer = Operators.AddObject(Buffer, "´");
                                        break;
                                    }

                                default:
                                    {
                                        Buffer = Operators.AddObject(Buffer, ch);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 1: // Numerico
                        {
                            switch (ch)
                            {
                                case var cifra when string.CompareOrdinal(cifra, "0") >= 0 && string.CompareOrdinal(cifra, "9") <= 0:
                                case ",":
                                case "-":
                                case ".":
                                    {
                                        Buffer = Operators.AddObject(Buffer, ch);
                                        break;
                                    }

                                default:
                                    {
                                        Buffer = Operators.AddObject(Buffer, "");
                                        break;
                                    }
                            }

                            break;
                        }

                    case 2: // Importo
                        {
                            switch (ch)
                            {
                                case var cifra when string.CompareOrdinal(cifra, "0") >= 0 && string.CompareOrdinal(cifra, "9") <= 0:
                                case "-":
                                    {
                                        Buffer = Operators.AddObject(Buffer, ch);
                                        break;
                                    }

                                default:
                                    {
                                        switch (ch)
                                        {
                                            case ",":
                                                {
                                                    Buffer = Operators.AddObject(Buffer, ",");
                                                    break;
                                                }

                                            case ".":
                                                {
                                                    if (i == Strings.Len(Testo) - 2)
                                                        Buffer = Operators.AddObject(Buffer, ",");
                                                    else
                                                    {
                                                        Buffer = Operators.AddObject(Buffer, ".");
                                                    }

                                                    break;
                                                }

                                            default:
                                                {
                                                    Buffer = Operators.AddObject(Buffer, "");
                                                    break;
                                                }
                                        }

                                        break;
                                    }
                            }

                            break;
                        }

                    case 3:
                        {
                            // Importo positivo
                            switch (ch)
                            {
                                case var cifra when string.CompareOrdinal(cifra, "0") >= 0 && string.CompareOrdinal(cifra, "9") <= 0:
                                case "-":
                                case ",":
                                case ".":
                                    {
                                        Buffer = Operators.AddObject(Buffer, ch);
                                        break;
                                    }

                                default:
                                    {
                                        Buffer = Operators.AddObject(Buffer, "");
                                        break;
                                    }
                            }

                            break;
                        }

                    case 4: // Numero intero
                        {
                            switch (ch)
                            {
                                case var cifra when string.CompareOrdinal(cifra, "0") >= 0 && string.CompareOrdinal(cifra, "9") <= 0:
                                case "-":
                                    {
                                        Buffer = Operators.AddObject(Buffer, ch);
                                        break;
                                    }

                                default:
                                    {
                                        switch (ch)
                                        {
                                            case ",":
                                                {
                                                    Buffer = Operators.AddObject(Buffer, ".");
                                                    break;
                                                }
                                        }

                                        break;
                                    }
                            }

                            break;
                        }
                }
            }

            if (Operators.ConditionalCompareObjectEqual(Buffer, "", false))
                switch (Tipo)
                {
                    case 0:
                        {
                            Buffer = " ";
                            break;
                        }

                    default:
                        {
                            Buffer = "0";
                            break;
                        }
                }

            if (Tipo == 2 | Tipo == 3)
                Buffer = Strings.Trim(Strings.FormatNumber(Conversion.Val(Buffer), 2));
            return Conversions.ToString(Buffer);
        }

        private string TagliaTesto(string Testo, int Pos)
        {
            string pezzo = "";
            int pos, indice, i;
            pos = 0;
            indice = 1;
            for (i = 1; i <= Pos; i++)
            {
                pezzo = "";
                pos = Strings.InStr(indice, Testo, ";");
                if (pos > 0)
                {
                    pezzo = Strings.Mid(Testo, indice, pos - indice);
                    indice = pos + 1;
                }
            }

            return pezzo;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            foreach (var porta in QuareTo.My.MyProject.Computer.Ports.SerialPortNames)
            {
                TextBox1.Text = TextBox1.Text + porta + "\r\n";
                FileSystem.Print(nflog, porta);
            }

            if (Operators.CompareString(FileSystem.Dir("QUATELIXSetup" + ComboBox1.Text + ".txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXSetup" + ComboBox1.Text + ".txt", OpenMode.Input);
                Porta = FileSystem.LineInput(nf);
                SetBaudRate = FileSystem.LineInput(nf);
                SetParity = FileSystem.LineInput(nf);
                SetDataBits = FileSystem.LineInput(nf);
                SetStopBits = FileSystem.LineInput(nf);
                FileSystem.FileClose(nf);
                SerialPort Serial1 = QuareTo.My.MyProject.Computer.Ports.OpenSerialPort(Porta);
                try
                {
                    TextBox1.Text = TextBox1.Text + "APERTURA PORTA : " + Porta + "\r\n";
                    FileSystem.Print(nflog, "APERTURA PORTA : " + Porta);
                    Serial1.BaudRate = Conversions.ToInteger(SetBaudRate);
                    string Stmp = Strings.Left(SetParity, 1);
                    if (Operators.CompareString(Stmp, "N", false) == 0)
                    {
                        Serial1.Parity = Parity.None;
                    }
                    else if (Operators.CompareString(Stmp, "O", false) == 0)
                    {
                        Serial1.Parity = Parity.Odd;
                    }
                    else if (Operators.CompareString(Stmp, "E", false) == 0)
                    {
                        Serial1.Parity = Parity.Even;
                    }

                    Serial1.DataBits = Conversions.ToInteger(SetDataBits);
                    Serial1.StopBits = (StopBits)Conversions.ToInteger(SetStopBits);
                    Serial1.Handshake = Handshake.None;
                    Serial1.DtrEnable = true;
                    TextBox1.Text = TextBox1.Text + Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake + "\r\n";
                    FileSystem.Print(nflog, Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake + "\r\n");
                    Serial1.Write("\u000B\"TESTO DI PROVA PER COMUNICAZIONE\"1%");
                    TextBox1.Text = TextBox1.Text + "Invio testo di prova\r\n";
                    FileSystem.Print(nflog, "Invio testo di prova\r\n");
                }
                finally
                {
                    Serial1.Close();
                }
            }
            else
            {
                Interaction.MsgBox("File di setup 'QUATELIXSetup" + ComboBox1.Text + ".txt' mancante!", MsgBoxStyle.Critical, "Errore configurazione");
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(FileSystem.Dir("QUATELIXSetup" + ComboBox1.Text + ".txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXSetup" + ComboBox1.Text + ".txt", OpenMode.Input);
                Porta = FileSystem.LineInput(nf);
                SetBaudRate = FileSystem.LineInput(nf);
                SetParity = FileSystem.LineInput(nf);
                SetDataBits = FileSystem.LineInput(nf);
                SetStopBits = FileSystem.LineInput(nf);
                FileSystem.FileClose(nf);
                TextBox1.Text = TextBox1.Text + "APERTURA PORTA : " + Porta + "\r\n";
                SerialPort Serial1 = QuareTo.My.MyProject.Computer.Ports.OpenSerialPort(Porta);
                try
                {
                    FileSystem.Print(nflog, "APERTURA PORTA : " + Porta);
                    Serial1.BaudRate = Conversions.ToInteger(SetBaudRate);
                    string Stmp = Strings.Left(SetParity, 1);
                    if (Operators.CompareString(Stmp, "N", false) == 0)
                    {
                        Serial1.Parity = Parity.None;
                    }
                    else if (Operators.CompareString(Stmp, "O", false) == 0)
                    {
                        Serial1.Parity = Parity.Odd;
                    }
                    else if (Operators.CompareString(Stmp, "E", false) == 0)
                    {
                        Serial1.Parity = Parity.Even;
                    }

                    Serial1.DataBits = Conversions.ToInteger(SetDataBits);
                    Serial1.StopBits = (StopBits)Conversions.ToInteger(SetStopBits);
                    Serial1.Handshake = Handshake.None;
                    Serial1.DtrEnable = true;
                    TextBox1.Text = TextBox1.Text + Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake + "\r\n";
                    FileSystem.Print(nflog, Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake);
                    Serial1.Write("1f");
                    TextBox1.Text = TextBox1.Text + "Richiesta lettura giornale\r\n";
                    FileSystem.Print(nflog, "Richiesta lettura giornale");
                }
                finally
                {
                    Serial1.Close();
                }
            }
            else
            {
                Interaction.MsgBox("File di setup 'QUATELIXSetup" + ComboBox1.Text + ".txt' mancante!", MsgBoxStyle.Critical, "Errore configurazione");
            }
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            string Azzerament = "1F";
            if (Operators.CompareString(FileSystem.Dir("RCHZ.txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "RCHZ.txt", OpenMode.Input);
                Azzerament = FileSystem.LineInput(nf);
                FileSystem.FileClose(nf);
            }

            if (Operators.CompareString(FileSystem.Dir("QUATELIXSetup" + ComboBox1.Text + ".txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXSetup" + ComboBox1.Text + ".txt", OpenMode.Input);
                Porta = FileSystem.LineInput(nf);
                SetBaudRate = FileSystem.LineInput(nf);
                SetParity = FileSystem.LineInput(nf);
                SetDataBits = FileSystem.LineInput(nf);
                SetStopBits = FileSystem.LineInput(nf);
                HShake = FileSystem.LineInput(nf);
                TipoStp = FileSystem.LineInput(nf);
                PLU0 = FileSystem.LineInput(nf);
                TipoStorno = FileSystem.LineInput(nf);
                CopiaScontrino = FileSystem.LineInput(nf);
                FileSystem.FileClose(nf);
                SerialPort Serial1 = QuareTo.My.MyProject.Computer.Ports.OpenSerialPort(Porta);
                try
                {
                    TextBox1.Text = TextBox1.Text + "APERTURA PORTA : " + Porta + "\r\n";
                    FileSystem.Print(nflog, "APERTURA PORTA : " + Porta);
                    Serial1.BaudRate = Conversions.ToInteger(SetBaudRate);
                    string Stmp = Strings.Left(SetParity, 1);
                    if (Operators.CompareString(Stmp, "N", false) == 0)
                    {
                        Serial1.Parity = Parity.None;
                    }
                    else if (Operators.CompareString(Stmp, "O", false) == 0)
                    {
                        Serial1.Parity = Parity.Odd;
                    }
                    else if (Operators.CompareString(Stmp, "E", false) == 0)
                    {
                        Serial1.Parity = Parity.Even;
                    }

                    Serial1.DataBits = Conversions.ToInteger(SetDataBits);
                    Serial1.StopBits = (StopBits)Conversions.ToInteger(SetStopBits);
                    Serial1.Handshake = Handshake.None;
                    Serial1.DtrEnable = true;
                    TextBox1.Text = TextBox1.Text + Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake + "\r\n";
                    FileSystem.Print(nflog, Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake);
                    if (Operators.CompareString(TipoStp, "RCH", false) == 0)
                        Serial1.Write(Azzerament);
                    else
                        Serial1.Write("1F");
                    TextBox1.Text = TextBox1.Text + "Richiesta azzeramento (" + Azzerament + ")\r\n";
                    FileSystem.Print(nflog, "Richiesta azzeramento (" + Azzerament + ")");
                }
                finally
                {
                    Serial1.Close();
                }
            }
            else
            {
                Interaction.MsgBox("File di setup 'QUATELIXSetup" + ComboBox1.Text + ".txt' mancante!", MsgBoxStyle.Critical, "Errore configurazione");
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            string Prefisso, Mess;
            string[] sconto;
            string indice, Note, Causalerp, DescPLU, DataOggi;
            int i, l;
            decimal importo;
            decimal[] PagImp;
            string Comando;
            object Campo;
            short TipoCampo;
            string Stmp = "";
            sconto = new string[4];
            PagImp = new decimal[4];
            Comando = "";
            int n, l1, Reparto;
            string[] vt, buff;
            n = 0;
            l1 = 0;
            Reparto = 0;
            l = 0;
            importo = 0m;
            Causalerp = "";
            DescPLU = " ";
            Prefisso = "";
            vt = new string[1001];
            buff = new string[1001];
            Mess = "";
            DataOggi = "";
            Note = "";
            Stmp = FileSystem.Dir("SCONTR*.txt");
            if (Operators.CompareString(Stmp, "", false) > 0)
            {
                if (Strings.InStr(Interaction.Environ("SHFPID"), "," + Strings.Mid(Stmp, 7, 1) + ",", CompareMethod.Binary) == 0)
                {
                    return;
                }

                if (Operators.CompareString(FileSystem.Dir("QUATELIXSetup" + Strings.Mid(Stmp, 7, 1) + ".txt"), "", false) > 0)
                {
                    FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXSetup" + Strings.Mid(Stmp, 7, 1) + ".txt", OpenMode.Input);
                    Porta = FileSystem.LineInput(nf);
                    SetBaudRate = FileSystem.LineInput(nf);
                    SetParity = FileSystem.LineInput(nf);
                    SetDataBits = FileSystem.LineInput(nf);
                    SetStopBits = FileSystem.LineInput(nf);
                    HShake = FileSystem.LineInput(nf);
                    TipoStp = FileSystem.LineInput(nf);
                    PLU0 = FileSystem.LineInput(nf);
                    TipoStorno = FileSystem.LineInput(nf);
                    CopiaScontrino = FileSystem.LineInput(nf);
                    FileSystem.FileClose(nf);
                    SerialPort Serial1 = QuareTo.My.MyProject.Computer.Ports.OpenSerialPort(Porta);
                    try
                    {
                        TextBox1.Text = TextBox1.Text + "APERTURA PORTA : " + Porta + "\r\n";
                        FileSystem.PrintLine(nflog, "APERTURA PORTA : " + Porta);
                        Serial1.BaudRate = Conversions.ToInteger(SetBaudRate);
                        string strtmp = Strings.Left(SetParity, 1);
                        if (Operators.CompareString(strtmp, "N", false) == 0)
                        {
                            Serial1.Parity = Parity.None;
                        }
                        else if (Operators.CompareString(strtmp, "O", false) == 0)
                        {
                            Serial1.Parity = Parity.Odd;
                        }
                        else if (Operators.CompareString(strtmp, "E", false) == 0)
                        {
                            Serial1.Parity = Parity.Even;
                        }

                        Serial1.DataBits = Conversions.ToInteger(SetDataBits);
                        Serial1.StopBits = (StopBits)Conversions.ToInteger(SetStopBits);
                        switch (HShake)
                        {
                            case "X":
                                {
                                    Serial1.Handshake = Handshake.XOnXOff;
                                    break;
                                }

                            case "N":
                                {
                                    Serial1.Handshake = Handshake.None;
                                    break;
                                }

                            case "R":
                                {
                                    Serial1.Handshake = Handshake.RequestToSend;
                                    break;
                                }

                            case "RX":
                                {
                                    Serial1.Handshake = Handshake.RequestToSendXOnXOff;
                                    break;
                                }
                        }

                        Serial1.DtrEnable = true;
                        TextBox1.Text = TextBox1.Text + Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + Serial1.Handshake + "\r\n";
                        FileSystem.PrintLine(nflog, Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + Serial1.Handshake);
                        Stmp = FileSystem.Dir("SCONTR" + Strings.Mid(Stmp, 7, 1) + "*.txt");
                        while (Operators.CompareString(Stmp, "", false) > 0)
                        {
                            n = 0;
                            while (n <= 1000)
                            {
                                vt[n] = "";
                                buff[n] = "";
                                n = n + 1;
                            }

                            FileSystem.FileOpen(nf = FileSystem.FreeFile(), Stmp, OpenMode.Input);
                            n = 0;
                            while (!FileSystem.EOF(nf))
                            {
                                vt[n] = FileSystem.LineInput(nf);
                                n = n + 1;
                            }

                            FileSystem.FileClose(nf);
                            switch (TipoStp)
                            {
                                case "RCH":
                                    {
                                        l1 = 0;
                                        n = 0;
                                        while (Operators.CompareString(vt[n], "", false) > 0)
                                        {
                                            if (Operators.CompareString(vt[n][0].ToString(), "S", false) == 0)
                                            {
                                                buff[l1] = vt[n];
                                                l1 = l1 + 1;
                                            }

                                            n = n + 1;
                                        }

                                        n = 0;
                                        while (Operators.CompareString(vt[n], "", false) > 0)
                                        {
                                            if (Operators.CompareString(vt[n][0].ToString(), "T", false) == 0 | Operators.CompareString(vt[n][0].ToString(), "I", false) == 0 | Operators.CompareString(vt[n][0].ToString(), "N", false) == 0 | Operators.CompareString(vt[n][0].ToString(), "C", false) == 0)
                                            {
                                                if (Operators.CompareString(vt[n][0].ToString(), "C", false) == 0)
                                                    vt[n] = "T;P.IVA/C.F. " + Strings.Right(vt[n], Strings.Len(vt[n]) - 2);
                                                buff[l1] = vt[n];
                                                l1 = l1 + 1;
                                            }

                                            n = n + 1;
                                        }

                                        if (Operators.CompareString(FileSystem.Dir("NoteScontrino.txt"), "", false) > 0)
                                        {
                                            FileSystem.FileOpen(l = FileSystem.FreeFile(), "NoteScontrino.txt", OpenMode.Input);
                                            while (!FileSystem.EOF(l))
                                            {
                                                Note = FileSystem.LineInput(l);
                                                buff[l1] = "T;" + Note + ";";
                                                TextBox1.Text = TextBox1.Text + buff[l1] + "\r\n";
                                                FileSystem.Print(nflog, buff[l1]);
                                                l1 = l1 + 1;
                                            }

                                            FileSystem.FileClose(l);
                                        }

                                        n = 0;
                                        while (Operators.CompareString(vt[n], "", false) > 0)
                                        {
                                            if (Operators.CompareString(vt[n][0].ToString(), "L", false) == 0)
                                            {
                                                buff[l1] = vt[n];
                                                l1 = l1 + 1;
                                            }

                                            n = n + 1;
                                        }

                                        n = 0;
                                        while (Operators.CompareString(vt[n], "", false) > 0)
                                        {
                                            if (Operators.CompareString(vt[n][0].ToString(), "P", false) == 0)
                                            {
                                                buff[l1] = vt[n];
                                                l1 = l1 + 1;
                                            }

                                            n = n + 1;
                                        }

                                        n = 0;
                                        while (n <= 1000)
                                        {
                                            vt[n] = "";
                                            n = n + 1;
                                        }

                                        n = 0;
                                        while (Operators.CompareString(buff[n], "", false) > 0)
                                        {
                                            vt[n] = buff[n];
                                            TextBox1.Text = TextBox1.Text + vt[n] + "\r\n";
                                            FileSystem.Print(nflog, vt[n]);
                                            n = n + 1;
                                        }

                                        break;
                                    }

                                case "EPSON":
                                    {
                                        Prefisso = "\u000B";
                                        break;
                                    }

                                default:
                                    {
                                        Prefisso = "\u000B";
                                        break;
                                    }
                            }

                            // ISO 8859-1  P58
                            // CP - 437  P39
                            // DOS Latin US P40
                            // UTF -8  P37
                            n = 0;
                            while (Operators.CompareString(vt[n], "", false) > 0)
                            {
                                Mess = vt[n];
                                indice = Strings.Left(Mess, 1);
                                switch (indice)
                                {
                                    case "T":
                                    case "I":
                                        {
                                            Serial1.Write(Prefisso + "\"" + Strings.Left(TagliaTesto(Mess, 2), 35) + "\"@");
                                            TextBox1.Text = TextBox1.Text + "\"" + TagliaTesto(Mess, 2) + "\"@\r\n";
                                            FileSystem.PrintLine(nflog, "\"" + TagliaTesto(Mess, 2) + "\"@");
                                            break;
                                        }

                                    case "I1":
                                        {
                                            Serial1.Write(Prefisso + "\"" + TagliaTesto(Mess, 2) + "\"@38F");
                                            TextBox1.Text = TextBox1.Text + "\"" + TagliaTesto(Mess, 2) + "\"\r\n";
                                            FileSystem.PrintLine(nflog, "\"" + TagliaTesto(Mess, 2) + "\"");
                                            break;
                                        }

                                    case "C":
                                        {
                                            Serial1.Write(Prefisso + "\"" + TagliaTesto(Mess, 2) + "\"@39F");
                                            TextBox1.Text = TextBox1.Text + "\"" + TagliaTesto(Mess, 2) + "\"@39F\r\n";
                                            FileSystem.PrintLine(nflog, "\"" + TagliaTesto(Mess, 2) + "\"@39F");
                                            break;
                                        }

                                    case "L": // Linea
                                        {
                                            if (Operators.CompareString(TipoStp, "EPSON", false) == 0)
                                            {
                                                Serial1.Write(Prefisso + "\"" + TagliaTesto(Mess, 2) + "\"@39F");
                                                TextBox1.Text = TextBox1.Text + "\"" + TagliaTesto(Mess, 2) + "\"@39F\r\n";
                                                FileSystem.PrintLine(nflog, "\"" + TagliaTesto(Mess, 2) + "\"@39F");
                                            }
                                            else
                                            {
                                                Serial1.Write(Prefisso + "\"" + TagliaTesto(Mess, 2) + "\"@37F");
                                                TextBox1.Text = TextBox1.Text + "\"" + TagliaTesto(Mess, 2) + "\"@37F\r\n";
                                                FileSystem.PrintLine(nflog, "\"" + TagliaTesto(Mess, 2) + "\"@37F");
                                            }

                                            break;
                                        }

                                    case "N": // Interlinea
                                        {
                                            Serial1.Write(Prefisso + "\"" + TagliaTesto(Mess, 2) + "\"@40F");
                                            TextBox1.Text = TextBox1.Text + "\"" + TagliaTesto(Mess, 2) + "\"@40F\r\n";
                                            FileSystem.PrintLine(nflog, "\"" + TagliaTesto(Mess, 2) + "\"@40F");
                                            break;
                                        }

                                    case "S":
                                        {
                                            l = (int)Math.Round(Conversion.Val(TagliaTesto(Mess, 2)));        // Quantità
                                            Campo = TagliaTesto(Mess, 3);
                                            TipoCampo = 4;
                                            importo = Conversions.ToDecimal(Sistema(ref Campo, ref TipoCampo));
                                            Causalerp = TagliaTesto(Mess, 4);
                                            Reparto = (int)Math.Round(Conversion.Val(TagliaTesto(Mess, 5)));
                                            DescPLU = TagliaTesto(Mess, 6);                  // Data (aaaammgg), stampata come gg/mm
                                            if (Operators.CompareString(Strings.Trim(DescPLU), "", false) == 0)
                                                DescPLU = "";
                                            else
                                                DescPLU = Strings.Mid(DescPLU, 7, 2) + "/" + Strings.Mid(DescPLU, 5, 2) + " ";
                                            if (importo < 0)
                                            {
                                                // Quando l'importo è negativo, segnala uno storno
                                                switch (TipoStorno)
                                                {
                                                    case "S":
                                                        {
                                                            Comando = "=" + Conversions.ToString(-importo) + "H4M";  // Stornato
                                                            break;
                                                        }

                                                    case "R":
                                                        {
                                                            Comando = Conversions.ToString(Reparto) + "R" + Conversions.ToString(-importo) + "H3M";  // Rimborso Spese
                                                            break;
                                                        }

                                                    case "E":
                                                        {
                                                            Comando = "9M" + Conversions.ToString(-importo) + "H" + Conversions.ToString(Reparto) + "R"; // Errore
                                                            break;
                                                        }

                                                    default:
                                                        {
                                                            Comando = "0M" + Conversions.ToString(-importo) + "H" + Conversions.ToString(Reparto) + "R";
                                                            break;
                                                        }
                                                }
                                            }
                                            else if (importo == 0 & Operators.CompareString(TipoStp, "EPSON", false) == 0)
                                            {
                                                Comando = "\"" + DescPLU + Causalerp + "\"" + l + "*0H" + PLU0 + "P"; // Per gli scontrini parlanti EPSON stampa la descrizione sulla riga success
                                            }
                                            else if (Conversion.Int(importo / l) == importo / l)
                                            {
                                                // RCH vuole il prezzo unitario, se poi c'è la frazione il movimento è annullabile.
                                                Comando = "\"" + DescPLU + Causalerp + "\"" + l + "*" + Conversions.ToString(Conversion.Int(importo / l)) + "H" + Conversions.ToString(Reparto) + "R";
                                            }
                                            else
                                            {
                                                // Se non c'è il rimanente la ristampa è un annullo. Rischio di richiesta di storno.
                                                Comando = "\"" + DescPLU + Causalerp + "\"1*" + Conversions.ToString(importo) + "H" + Conversions.ToString(Reparto) + "R";
                                            }

                                            Serial1.Write(Prefisso + Comando);
                                            TextBox1.Text = TextBox1.Text + Comando + "\r\n";
                                            FileSystem.PrintLine(nflog, Comando);
                                            break;
                                        }

                                    case "P":
                                        {
                                            Campo = TagliaTesto(Mess, 2);
                                            TipoCampo = 4;
                                            PagImp[0] = Conversions.ToDecimal(Sistema(ref Campo, ref TipoCampo));
                                            sconto[0] = TagliaTesto(Mess, 3);
                                            Campo = TagliaTesto(Mess, 4);
                                            TipoCampo = 4;
                                            PagImp[1] = Conversions.ToDecimal(Sistema(ref Campo, ref TipoCampo));
                                            sconto[1] = TagliaTesto(Mess, 5);
                                            Campo = TagliaTesto(Mess, 6);
                                            TipoCampo = 4;
                                            PagImp[2] = Conversions.ToDecimal(Sistema(ref Campo, ref TipoCampo));
                                            sconto[2] = TagliaTesto(Mess, 7);
                                            Campo = TagliaTesto(Mess, 8);
                                            TipoCampo = 4;
                                            PagImp[3] = Conversions.ToDecimal(Sistema(ref Campo, ref TipoCampo));
                                            sconto[3] = TagliaTesto(Mess, 9);
                                            switch (TipoStp)
                                            {
                                                case "RCH":
                                                    {
                                                        Comando = "=";
                                                        break;
                                                    }

                                                case "EPSON":
                                                    {
                                                        Comando = "=";
                                                        break;
                                                    }

                                                default:
                                                    {
                                                        Comando = "";
                                                        break;
                                                    }
                                            }

                                            if (Operators.CompareString(Strings.Trim(sconto[1]), "", false) == 0)
                                            {
                                                switch (sconto[0])
                                                {
                                                    case "CON": // CONTANTI
                                                        {
                                                            Comando = Comando + TipoPag(1) + "T";
                                                            break;
                                                        }

                                                    case "CCR": // CARTE
                                                        {
                                                            Comando = Comando + TipoPag(3) + "T";
                                                            break;
                                                        }

                                                    case "ASS": // ASSEGNI
                                                        {
                                                            Comando = Comando + TipoPag(2) + "T";
                                                            break;
                                                        }

                                                    case "CRE": // CREDITO
                                                        {
                                                            if (Operators.CompareString(TipoStp, "EPSON", false) == 0)
                                                                Comando += "4T";
                                                            else
                                                            {
                                                                Comando = Comando + TipoPag(7) + "T";
                                                            }

                                                            break;
                                                        }
                                                }
                                            }
                                            else
                                            {
                                                // Quando il tipo di pagamento è in sconto non faccio il test di differenza e stampo direttamente
                                                for (i = 0; i <= 3; i++)
                                                {
                                                    if (Operators.CompareString(sconto[i], "", false) > 0)
                                                    {
                                                        Comando = Comando + Conversions.ToString(PagImp[i]) + "H"; // Imposta l'importo del pagamento
                                                        switch (sconto[i])
                                                        {
                                                            case "CON": // CONTANTI
                                                                {
                                                                    Comando = Comando + TipoPag(1) + "T";
                                                                    break;
                                                                }

                                                            case "CCR": // CARTE
                                                                {
                                                                    Comando = Comando + TipoPag(3) + "T";
                                                                    break;
                                                                }

                                                            case "ASS": // ASSEGNI
                                                                {
                                                                    Comando = Comando + TipoPag(2) + "T";
                                                                    break;
                                                                }

                                                            case "CRE": // CREDITO
                                                                {
                                                                    if (Operators.CompareString(TipoStp, "EPSON", false) == 0)
                                                                        Comando += "4T";
                                                                    else
                                                                    {
                                                                        Comando = Comando + TipoPag(7) + "T";
                                                                    }

                                                                    break;
                                                                }
                                                        }
                                                    }
                                                }
                                            }

                                            Serial1.Write(Comando);
                                            TextBox1.Text = TextBox1.Text + Comando + "\r\n";
                                            FileSystem.PrintLine(nflog, Comando);
                                            break;
                                        }
                                }

                                n = n + 1;
                            }

                            FileSystem.FileClose(nf);
                            FileSystem.Kill(Stmp);
                            if (Operators.CompareString(CopiaScontrino, "S", false) == 0)
                            {
                                if (Operators.CompareString(Strings.UCase(TipoStp), "CUSTOM", false) == 0)
                                {
                                    DataOggi = DateTime.Today.ToString();
                                    DataOggi = Strings.Mid(DataOggi, 1, 2) + Strings.Mid(DataOggi, 4, 2) + Strings.Mid(DataOggi, 9, 2);
                                    Mess = "\"" + DataOggi + "99999999\"6w"; // RCH chiede la ristampa dell'ultimo scontrino
                                    TextBox1.Text = TextBox1.Text + Mess + "\r\n";
                                    FileSystem.PrintLine(nflog, Mess);
                                }
                                else
                                {
                                    Mess = "\"99999999\"6w";        // RCH chiede la ristampa dell'ultimo scontrino
                                    TextBox1.Text = TextBox1.Text + Mess + "\r\n";
                                    FileSystem.PrintLine(nflog, Mess);
                                }

                                Serial1.Write(Mess);
                            }

                            Stmp = FileSystem.Dir("SCONTR" + Strings.Mid(Stmp, 7, 1) + "*.txt");
                        }
                    }
                    finally
                    {
                        Serial1.Close();
                    }

                    Timer1.Interval = 3000;
                }
                else
                {
                    Timer1.Enabled = false;
                    Interaction.MsgBox("File di setup 'QUATELIXSetup" + Strings.Mid(Stmp, 7, 1) + ".txt' mancante!", MsgBoxStyle.Critical, "Errore configurazione");
                    Timer1.Enabled = true;
                }
            }
            else
            {
                Timer1.Interval = 3000;
            }
        }

        private void QUATELIXDesktop_Activated(object sender, EventArgs e)
        {
            TextBox2.Text = "0000";
            TextBox3.Text = "0000";
            DateTimePicker1.Value = DateAndTime.Now;
            DateTimePicker2.Value = DateAndTime.Now;
        }

        private void TextBox2_GotFocus(object sender, EventArgs e)
        {
            TextBox2.SelectionStart = 0;
            TextBox2.SelectionLength = Strings.Len(TextBox2.Text);
        }

        private void TextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                TextBox2.Text = Strings.Format(Conversion.Val(TextBox2.Text), "0000");
                TextBox3.Focus();
            }
        }

        private void TextBox3_GotFocus(object sender, EventArgs e)
        {
            TextBox3.SelectionStart = 0;
            TextBox3.SelectionLength = Strings.Len(TextBox3.Text);
        }

        private void TextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                TextBox3.Text = Strings.Format(Conversion.Val(TextBox3.Text), "0000");
                DateTimePicker1.Focus();
            }
        }

        private void Button5_Click(object sender, EventArgs e)
        {
            string NOCassa = "";
            if (Operators.CompareString(FileSystem.Dir("RCHZ.txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "RCHZ.txt", OpenMode.Input);
                NOCassa = FileSystem.LineInput(nf);
                NOCassa = FileSystem.LineInput(nf);
                FileSystem.FileClose(nf);
            }

            if (Operators.CompareString(FileSystem.Dir("QUATELIXSetup" + ComboBox1.Text + ".txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXSetup" + ComboBox1.Text + ".txt", OpenMode.Input);
                Porta = FileSystem.LineInput(nf);
                SetBaudRate = FileSystem.LineInput(nf);
                SetParity = FileSystem.LineInput(nf);
                SetDataBits = FileSystem.LineInput(nf);
                SetStopBits = FileSystem.LineInput(nf);
                FileSystem.FileClose(nf);
                SerialPort Serial1 = QuareTo.My.MyProject.Computer.Ports.OpenSerialPort(Porta);
                try
                {
                    TextBox1.Text = TextBox1.Text + "APERTURA PORTA : " + Porta + "\r\n";
                    FileSystem.Print(nflog, "APERTURA PORTA : " + Porta);
                    Serial1.BaudRate = Conversions.ToInteger(SetBaudRate);
                    string Stmp = Strings.Left(SetParity, 1);
                    if (Operators.CompareString(Stmp, "N", false) == 0)
                    {
                        Serial1.Parity = Parity.None;
                    }
                    else if (Operators.CompareString(Stmp, "O", false) == 0)
                    {
                        Serial1.Parity = Parity.Odd;
                    }
                    else if (Operators.CompareString(Stmp, "E", false) == 0)
                    {
                        Serial1.Parity = Parity.Even;
                    }

                    Serial1.DataBits = Conversions.ToInteger(SetDataBits);
                    Serial1.StopBits = (StopBits)Conversions.ToInteger(SetStopBits);
                    Serial1.Handshake = Handshake.XOnXOff;
                    Serial1.DtrEnable = true;
                    TextBox1.Text = TextBox1.Text + Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake + "\r\n";
                    FileSystem.Print(nflog, Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake);
                    var Destinazione = Strings.Format(Conversion.Val(TextBox2.Text), "0000") + "-" + Strings.Format(Conversion.Val(TextBox3.Text), "0000") + "-" + Strings.Mid(DateTimePicker1.Value.ToString(), 1, 2) + "-" + Strings.Mid(DateTimePicker1.Value.ToString(), 4, 2) + "-" + Strings.Mid(DateTimePicker1.Value.ToString(), 9, 2);
                    if (Operators.CompareString(Strings.Trim(NOCassa), "", false) > 0)
                        Destinazione += "-" + NOCassa;
                    Serial1.Write("\u000B\"" + Destinazione + "\"105M");
                    TextBox1.Text = TextBox1.Text + "Richiesta storno scontrino \"" + Destinazione + "\"105M\r\n";
                    FileSystem.Print(nflog, "Richiesta storno scontrino \"" + Destinazione + "\"105M");
                }
                finally
                {
                    Serial1.Close();
                }

                TextBox2.Text = "0000";
                TextBox3.Text = "0000";
                DateTimePicker1.Value = DateAndTime.Now;
            }
            else
            {
                Interaction.MsgBox("File di setup 'QUATELIXSetup" + ComboBox1.Text + ".txt' mancante!", MsgBoxStyle.Critical, "Errore configurazione");
            }
        }

        private void QUATELIXDesktop_Load(object sender, EventArgs e)
        {
            ComboBox1.Items.Clear();
            ComboBox1.Items.Add(1);
            ComboBox1.Items.Add(2);
            ComboBox1.Items.Add(3);
            ComboBox1.Items.Add(4);
            ComboBox1.Items.Add(5);
            ComboBox1.Text = "1";
            nflog = FileSystem.FreeFile();
            if (Operators.CompareString(FileSystem.Dir("QUATELIXLog" + Interaction.Environ("PCLocal") + ".txt"), "", false) > 0)
                FileSystem.FileOpen(nflog, "QUATELIXLog" + Interaction.Environ("PCLocal") + ".txt", OpenMode.Append, OpenAccess.Default, OpenShare.Shared);
            else
            {
                FileSystem.FileOpen(nflog, "QUATELIXLog" + Interaction.Environ("PCLocal") + ".txt", OpenMode.Output, OpenAccess.Default, OpenShare.Shared);
            }

            if (Operators.CompareString(FileSystem.Dir("QUATELIXDataChiusura.txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXDataChiusura.txt", OpenMode.Input);
                DataUltimaChiusura = FileSystem.LineInput(nf);
                FileSystem.FileClose(nf);
                if (Operators.CompareString(FileSystem.Dir("QUATELIXOraChiusura.txt"), "", false) > 0)
                {
                    FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXOraChiusura.txt", OpenMode.Input);
                    OraChiusura = FileSystem.LineInput(nf);
                    FileSystem.FileClose(nf);
                }
            }

            if (Operators.CompareString(FileSystem.Dir("QUATELIXSetup" + ComboBox1.Text + ".txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXSetup" + ComboBox1.Text + ".txt", OpenMode.Input);
                Porta = FileSystem.LineInput(nf);
                SetBaudRate = FileSystem.LineInput(nf);
                SetParity = FileSystem.LineInput(nf);
                SetDataBits = FileSystem.LineInput(nf);
                SetStopBits = FileSystem.LineInput(nf);
                HShake = FileSystem.LineInput(nf);
                TipoStp = FileSystem.LineInput(nf);
                PLU0 = FileSystem.LineInput(nf);
                TipoStorno = FileSystem.LineInput(nf);
                CopiaScontrino = FileSystem.LineInput(nf);
                NomeHotel = FileSystem.LineInput(nf);
                FileSystem.FileClose(nf);
                Text = "Fiscal printer controller - " + NomeHotel;
            }
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void Button1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                FileSystem.FileClose(nflog);
                this.Close();
            }
        }

        private void Button6_Click(object sender, EventArgs e)
        {
            string Destinazione = "";
            if (Operators.CompareString(FileSystem.Dir("QUATELIXSetup" + ComboBox1.Text + ".txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXSetup" + ComboBox1.Text + ".txt", OpenMode.Input);
                Porta = FileSystem.LineInput(nf);
                SetBaudRate = FileSystem.LineInput(nf);
                SetParity = FileSystem.LineInput(nf);
                SetDataBits = FileSystem.LineInput(nf);
                SetStopBits = FileSystem.LineInput(nf);
                HShake = FileSystem.LineInput(nf);
                TipoStp = FileSystem.LineInput(nf);
                PLU0 = FileSystem.LineInput(nf);
                TipoStorno = FileSystem.LineInput(nf);
                CopiaScontrino = FileSystem.LineInput(nf);
                FileSystem.FileClose(nf);
                SerialPort Serial1 = QuareTo.My.MyProject.Computer.Ports.OpenSerialPort(Porta);
                try
                {
                    TextBox1.Text = TextBox1.Text + "APERTURA PORTA : " + Porta + "\r\n";
                    FileSystem.Print(nflog, "APERTURA PORTA : " + Porta);
                    Serial1.BaudRate = Conversions.ToInteger(SetBaudRate);
                    string Stmp = Strings.Left(SetParity, 1);
                    if (Operators.CompareString(Stmp, "N", false) == 0)
                    {
                        Serial1.Parity = Parity.None;
                    }
                    else if (Operators.CompareString(Stmp, "O", false) == 0)
                    {
                        Serial1.Parity = Parity.Odd;
                    }
                    else if (Operators.CompareString(Stmp, "E", false) == 0)
                    {
                        Serial1.Parity = Parity.Even;
                    }

                    Serial1.DataBits = Conversions.ToInteger(SetDataBits);
                    Serial1.StopBits = (StopBits)Conversions.ToInteger(SetStopBits);
                    Stmp = HShake;
                    if (Operators.CompareString(Stmp, "X", false) == 0)
                    {
                        Serial1.Handshake = Handshake.XOnXOff;
                    }
                    else if (Operators.CompareString(Stmp, "N", false) == 0)
                    {
                        Serial1.Handshake = Handshake.None;
                    }
                    else if (Operators.CompareString(Stmp, "R", false) == 0)
                    {
                        Serial1.Handshake = Handshake.RequestToSend;
                    }
                    else if (Operators.CompareString(Stmp, "RX", false) == 0)
                    {
                        Serial1.Handshake = Handshake.RequestToSendXOnXOff;
                    }

                    Serial1.DtrEnable = true;
                    TextBox1.Text = TextBox1.Text + Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake + "\r\n";
                    FileSystem.Print(nflog, Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake);
                    if (Operators.CompareString(Strings.UCase(TipoStp), "CUSTOM", false) == 0)
                    {
                        Destinazione = Strings.Mid(DateTimePicker2.Value.ToString(), 1, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 4, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 9, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 1, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 4, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 9, 2);
                        Serial1.Write("\u000B\"" + Destinazione + "\"2w");
                        TextBox1.Text = TextBox1.Text + "Richiesta stampa memoria per data \"" + Destinazione + "\"2w\r\n";
                        FileSystem.Print(nflog, "Richiesta stampa memoria per data \"" + Destinazione + "\"2w");
                    }
                    else if (Operators.CompareString(Strings.UCase(TipoStp), "EPSON", false) == 0)
                    {
                        Destinazione = Strings.Mid(DateTimePicker2.Value.ToString(), 1, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 4, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 9, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 1, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 4, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 9, 2);
                        Serial1.Write("\u000B\"" + Destinazione + "\"5w");
                        TextBox1.Text = TextBox1.Text + "Richiesta stampa memoria per data \"" + Destinazione + "\"5w\r\n";
                        FileSystem.Print(nflog, "Richiesta stampa memoria per data \"" + Destinazione + "\"5w");
                    }
                    else if (Operators.CompareString(Strings.UCase(TipoStp), "RCH", false) == 0)
                    {
                        Destinazione = Strings.Mid(DateTimePicker2.Value.ToString(), 1, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 4, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 9, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 1, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 4, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 9, 2);
                        Serial1.Write("\u000B\"" + Destinazione + "\"2w");
                        TextBox1.Text = TextBox1.Text + "Richiesta stampa memoria per data \"" + Destinazione + "\"2w\r\n";
                        FileSystem.Print(nflog, "Richiesta stampa memoria per data \"" + Destinazione + "\"2w");
                    }
                    else
                    {
                        Destinazione = Strings.Mid(DateTimePicker2.Value.ToString(), 1, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 4, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 9, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 1, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 4, 2) + Strings.Mid(DateTimePicker2.Value.ToString(), 9, 2);
                        Serial1.Write("\u000B\"" + Destinazione + "\"2w");
                        TextBox1.Text = TextBox1.Text + "Richiesta stampa memoria per data \"" + Destinazione + "\"2w\r\n";
                        FileSystem.Print(nflog, "Richiesta stampa memoria per data \"" + Destinazione + "\"2w");
                    }
                }
                finally
                {
                    Serial1.Close();
                }

                DateTimePicker2.Value = DateAndTime.Now;
            }
            else
            {
                Interaction.MsgBox("File di setup 'QUATELIXSetup" + ComboBox1.Text + ".txt' mancante!", MsgBoxStyle.Critical, "Errore configurazione");
            }
        }

        private void Button7_Click(object sender, EventArgs e)
        {
            string Destinazione = "";
            if (Operators.CompareString(FileSystem.Dir("QUATELIXSetup" + ComboBox1.Text + ".txt"), "", false) > 0)
            {
                FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXSetup" + ComboBox1.Text + ".txt", OpenMode.Input);
                Porta = FileSystem.LineInput(nf);
                SetBaudRate = FileSystem.LineInput(nf);
                SetParity = FileSystem.LineInput(nf);
                SetDataBits = FileSystem.LineInput(nf);
                SetStopBits = FileSystem.LineInput(nf);
                FileSystem.FileClose(nf);
                SerialPort Serial1 = QuareTo.My.MyProject.Computer.Ports.OpenSerialPort(Porta);
                try
                {
                    TextBox1.Text = TextBox1.Text + "APERTURA PORTA : " + Porta + "\r\n";
                    FileSystem.Print(nflog, "APERTURA PORTA : " + Porta);
                    Serial1.BaudRate = Conversions.ToInteger(SetBaudRate);
                    string Stmp = Strings.Left(SetParity, 1);
                    if (Operators.CompareString(Stmp, "N", false) == 0)
                    {
                        Serial1.Parity = Parity.None;
                    }
                    else if (Operators.CompareString(Stmp, "O", false) == 0)
                    {
                        Serial1.Parity = Parity.Odd;
                    }
                    else if (Operators.CompareString(Stmp, "E", false) == 0)
                    {
                        Serial1.Parity = Parity.Even;
                    }

                    Serial1.DataBits = Conversions.ToInteger(SetDataBits);
                    Serial1.StopBits = (StopBits)Conversions.ToInteger(SetStopBits);
                    Serial1.Handshake = Handshake.XOnXOff;
                    Serial1.DtrEnable = true;
                    TextBox1.Text = TextBox1.Text + Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake + "\r\n";
                    FileSystem.Print(nflog, Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake);
                    Destinazione = Strings.Format(Conversion.Val(TextBox2.Text), "0000") + "-" + Strings.Format(Conversion.Val(TextBox3.Text), "0000") + "-" + Strings.Mid(DateTimePicker1.Value.ToString(), 1, 2) + "-" + Strings.Mid(DateTimePicker1.Value.ToString(), 4, 2) + "-" + Strings.Mid(DateTimePicker1.Value.ToString(), 9, 2);
                    Serial1.Write("\u000B\"" + Destinazione + "\"104M");
                    TextBox1.Text = TextBox1.Text + "Richiesta reso scontrino \"" + Destinazione + "\"104M\r\n";
                    FileSystem.Print(nflog, "Richiesta reso scontrino \"" + Destinazione + "\"104M");
                }
                finally
                {
                    Serial1.Close();
                }

                TextBox2.Text = "0000";
                TextBox3.Text = "0000";
                DateTimePicker1.Value = DateAndTime.Now;
            }
            else
            {
                Interaction.MsgBox("File di setup 'QUATELIXSetup" + ComboBox1.Text + ".txt' mancante!", MsgBoxStyle.Critical, "Errore configurazione");
            }
        }

        private void Timer2_Tick(object sender, EventArgs e)
        {
            string Dt;
            string DataUltima, DataOggi;
            string ora = "";
            string OreChiusura, MinutiChiusura;
            string OreAttuali, MinutiAttuali;
            int l;
            Dt = "";
            DataUltima = "";
            OreChiusura = "";
            MinutiChiusura = "";
            OreAttuali = "";
            MinutiAttuali = "";
            l = 0;
            if (Operators.CompareString(Strings.Trim(DataUltimaChiusura), "", false) > 0)
            {
                Dt = Strings.Left(Conversions.ToString(DateAndTime.Now), 10);
                ora = Strings.Left(Strings.Right(Conversions.ToString(DateAndTime.Now), 8), 5);
                DataUltima = DataUltimaChiusura;
                DataUltima = Strings.Mid(DataUltima, 7, 4) + Strings.Mid(DataUltima, 4, 2) + Strings.Mid(DataUltima, 1, 2);
                DataOggi = Dt;
                DataOggi = Strings.Mid(DataOggi, 7, 4) + Strings.Mid(DataOggi, 4, 2) + Strings.Mid(DataOggi, 1, 2);
                OreChiusura = Strings.Mid(OraChiusura, 1, 2);
                MinutiChiusura = Strings.Mid(OraChiusura, 4, 2);
                OreAttuali = Strings.Mid(ora, 1, 2);
                MinutiAttuali = Strings.Mid(ora, 4, 2);
                // Lanciare lo svuotamento giornaliero
                if (Operators.CompareString(DataUltima, DataOggi, false) < 0)
                {
                    if (Operators.CompareString(OreAttuali, OreChiusura, false) > 0)
                    {
                        Button3.PerformClick();
                        l = FileSystem.FreeFile();
                        FileSystem.FileOpen(l, "QUATELIXDataChiusura.txt", OpenMode.Output);
                        FileSystem.PrintLine(l, Dt);
                        FileSystem.FileClose(l);
                        DataUltimaChiusura = Strings.Left(Conversions.ToString(DateAndTime.Now), 10);
                    }
                    else if (Operators.CompareString(OreAttuali, OreChiusura, false) == 0)
                    {
                        if (Operators.CompareString(MinutiAttuali, MinutiChiusura, false) > 0)
                        {
                            Button3.PerformClick();
                            l = FileSystem.FreeFile();
                            FileSystem.FileOpen(l, "QUATELIXDataChiusura.txt", OpenMode.Output);
                            FileSystem.PrintLine(l, Dt);
                            FileSystem.FileClose(l);
                            DataUltimaChiusura = Strings.Left(Conversions.ToString(DateAndTime.Now), 10);
                        }
                    }
                }
            }

            Timer2.Interval = 60000;
        }

        private void Button7_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (Operators.CompareString(FileSystem.Dir("QUATELIXSetup" + ComboBox1.Text + ".txt"), "", false) > 0)
                {
                    FileSystem.FileOpen(nf = FileSystem.FreeFile(), "QUATELIXSetup" + ComboBox1.Text + ".txt", OpenMode.Input);
                    Porta = FileSystem.LineInput(nf);
                    SetBaudRate = FileSystem.LineInput(nf);
                    SetParity = FileSystem.LineInput(nf);
                    SetDataBits = FileSystem.LineInput(nf);
                    SetStopBits = FileSystem.LineInput(nf);
                    FileSystem.FileClose(nf);
                    SerialPort Serial1 = QuareTo.My.MyProject.Computer.Ports.OpenSerialPort(Porta);
                    try
                    {
                        TextBox1.Text = TextBox1.Text + "APERTURA PORTA : " + Porta + "\r\n";
                        FileSystem.Print(nflog, "APERTURA PORTA : " + Porta);
                        Serial1.BaudRate = Conversions.ToInteger(SetBaudRate);
                        string Stmp = Strings.Left(SetParity, 1);
                        if (Operators.CompareString(Stmp, "N", false) == 0)
                        {
                            Serial1.Parity = Parity.None;
                        }
                        else if (Operators.CompareString(Stmp, "O", false) == 0)
                        {
                            Serial1.Parity = Parity.Odd;
                        }
                        else if (Operators.CompareString(Stmp, "E", false) == 0)
                        {
                            Serial1.Parity = Parity.Even;
                        }

                        Serial1.DataBits = Conversions.ToInteger(SetDataBits);
                        Serial1.StopBits = (StopBits)Conversions.ToInteger(SetStopBits);
                        Serial1.Handshake = Handshake.None;
                        Serial1.DtrEnable = true;
                        TextBox1.Text = TextBox1.Text + Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake + "\r\n";
                        FileSystem.Print(nflog, Serial1.PortName + " " + Serial1.BaudRate + "," + (int)Serial1.Parity + "," + Serial1.DataBits + "," + (int)Serial1.StopBits + "," + (int)Serial1.Handshake);
                        Serial1.Write("a");
                        TextBox1.Text = TextBox1.Text + "Richiesta apertura cassetto\r\n";
                        FileSystem.Print(nflog, "Richiesta apertura cassetto");
                    }
                    finally
                    {
                        Serial1.Close();
                    }
                }
                else
                {
                    Interaction.MsgBox("File di setup 'QUATELIXSetup" + ComboBox1.Text + ".txt' mancante!", MsgBoxStyle.Critical, "Errore configurazione");
                }
            }
        }
    }
}
