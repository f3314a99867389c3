/*
 * Logs readings from a serial device into a tab-separated text file. The user picks a port and a
 * target file. Open_button_Click opens the port at 9600 baud, can empty the file, and can write a
 * header. Each DataReceived event is passed to the UI thread, where Ovladač reads one line. Lines
 * starting with TIME:, VALU:, TEMP: and POWR: must arrive in that order, and only POWR: appends a
 * row. Any exception while opening or reading closes the port and restores the idle button state.
 */
using System;
using System.IO;
using System.Windows.Forms;
namespace Komunikace_s_arduinem
{
    public partial class Datalogger : Form
    {
        /// <summary>
        /// Latest parsed parts of the current record, written out together when a POWR: line
        /// completes it.
        /// </summary>
        private String čas,časPochodu,žádaná, měřená, výkon;
        private string nazevSouboru = "";
        private String nazevRelace = "Datalogger";
        private delegate void MojDelegat(Object Objekt);
        /// <summary>
        /// Position within a record: 0 waits for TIME:, 1 for VALU:, 2 for TEMP:, 3 for POWR:.
        /// Lines arriving out of this order are ignored.
        /// </summary>
        private int pořadí = 0;      
        /// <summary>
        /// A value of 1 makes the next TIME: line set the baseline, so the first elapsed step is
        /// zero. It is reset to 1 when a session ends.
        /// </summary>
        private int first = 1;
        /// <summary>
        /// Previous device time in seconds, subtracted from the next TIME: reading to get the step.
        /// </summary>
        private double časMinulý = 0.0;
        /// <summary>
        /// Running elapsed time in seconds: the sum of rounded steps since the session started.
        /// </summary>
        private double časStart = 0.0;
        public Datalogger()
        {
            InitializeComponent();
            getPortName();  

        }

        /// <summary>
        /// Reads the port names only once, at construction, so ports attached later are not listed.
        /// </summary>
        void getPortName()
        {
            String[] ports = System.IO.Ports.SerialPort.GetPortNames();
            Seznam_portů.Items.AddRange(ports);
        }

  

        private void Open_button_Click(object sender, EventArgs e)
        {
            try // transfer code do struktury  try catch pro lepší ošetření výjmenek
            {

                // The port is checked before the file, so only one message shows when both are
                // missing.
                if (Seznam_portů.Text == "")
                {
                    cmd.Text = "Vyberete komunikační port !";
                }
                else if (nazevSouboru == "")
                {
                    cmd.Text = "Vyber cilovy soubor";
                }

                else if (nazevSouboru != "")
                {
                    cmd.Clear();
                    serialPort.PortName = Seznam_portů.Text;
                    serialPort.BaudRate = 9600;
                    serialPort.Open();

                    // Drops anything buffered before the session, so the first ReadLine starts on
                    // new data.
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();

                    progressBar1.Value = 100; //vyplnění progrbaru

                    // Locks the port, file and session-name controls while the port is open. The
                    // catch block and Close_button_Click undo this.
                    Open_button.Enabled = false;
                    Close_button.Enabled = true;
                    Seznam_portů.Enabled = false;
                    otevřiSoubor.Enabled = false;
                    changeButton.Enabled = false;
                    NázevRelace.Enabled = false;

                    // The file is emptied before the header is written, so an overwritten file
                    // starts with the header.
                    if (přepis.Checked)
                    {
                        File.WriteAllText(nazevSouboru, string.Empty); 
                    }

                    if (hlavička.Checked)
                    {
                        using (StreamWriter logWriter = new StreamWriter(nazevSouboru, true))
                        {

                            // The session name line comes before the column header, and the
                            // columns match the row written in Ovladač.
                            logWriter.WriteLine(nazevRelace);
                            logWriter.WriteLine("Čas uP\tČas\tŽádaná\tMěřená\tVýstup v %");
                            logWriter.Close();
                        }
                    }
                }
            }
            catch (Exception)      /// UNIVERSAL CRASH PROGRAM !!!
            {
                // Any failure, such as a port that cannot be opened or a file that cannot be
                // written, closes the port and returns the form to its idle state.
                serialPort.Close();
                cmd.Text = "Chyba v komunikaci !";
                progressBar1.Value = 0;
                Open_button.Enabled = true;
                Close_button.Enabled = false;
                Seznam_portů.Enabled = true;
                otevřiSoubor.Enabled = true;
                changeButton.Enabled = true;
                NázevRelace.Enabled = true;
            }
        }
        /////////////////////////////////////////////////////////////
        private void Close_button_Click(object sender, EventArgs e)
        { 
            serialPort.DiscardInBuffer();
            serialPort.DiscardOutBuffer();

            serialPort.Close();

            progressBar1.Value = 0;
            // Resetting the record position and the time baseline makes the next session start at
            // elapsed time zero.
            pořadí = 0;
            first = 1;
            časStart = 0.0;
            Open_button.Enabled = true;
            Close_button.Enabled = false;
            Seznam_portů.Enabled = true;
            otevřiSoubor.Enabled = true;
            changeButton.Enabled = true;
            NázevRelace.Enabled = true;
            cmd.Text += "Komunikace ukončena";
        }
        ////////////////////////////////////////////////////////////

        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // DataReceived is raised off the UI thread. BeginInvoke queues Ovladač on the form's
            // thread so it can update controls. The event args are passed but not used.
            this.BeginInvoke(new MojDelegat(Ovladač), new object[] { e }); 
        }
        /////////////////////////////////////////////////////////////
        private void Ovladač(Object Objekt)
        {
            try //transfer code do try catch
            { //begin zap. do souboru  

                // Calls queued before the port closed can still run afterwards; they are skipped
                // here.
                if (nazevSouboru != "" && serialPort.IsOpen)
                {


                    // The file is opened for appending on every event, even when the line does not
                    // complete a row.
                    using (StreamWriter logWriter = new StreamWriter(nazevSouboru, true)) /// Begin zápisu do souboru
                    {
                        // Reads one line per event. With ReadTimeout at 2000, a line that doesn't
                        // finish within two seconds throws, and the catch block ends the session.
                        String řetězec = serialPort.ReadLine();

                        // Lines of five characters or fewer have nothing after the prefix and are
                        // skipped.
                        if (řetězec.Length > 5) //Test z důvodu chyby IndexOutOfRange  v substring 
                        {
                            String zkratka = řetězec.Substring(0, 5);

                            if ((zkratka == "TIME:"))
                            {

                                cmd.Text += řetězec + Environment.NewLine;
                                čas = řetězec.Remove(0, 5);         //Orezně čísla a nastaví na nový řetězec       

                                if (first == 1)   //Nastaví stárý čas
                                {
                                    časMinulý = Convert.ToDouble(čas)/1000.0; 
                                    first = 2; 
                                }
                                    // Example: TIME:1000 then TIME:3500 give a 1.0 s baseline and
                                    // a first step of 0, then a step of 2.5, so časStart becomes
                                    // 2.5.
                                    Double časPredelano = Convert.ToDouble(čas)/1000.0; //Převede na double a udělá sekundy /1000.0
                                    Double rozdíl = Math.Round((časPredelano - časMinulý),2); //Spočíta rozdíl 
                                    časStart = časStart + rozdíl; //Přičte rozdíl k době průběhu
                                    čas = Convert.ToString(časPredelano); // Uloží novou hodnotu do proměnné čas
                                    časPochodu = Convert.ToString(časStart);
                                    časMinulý = časPredelano;        //Nastaví starou hodnotu               
                                    // A TIME: line always starts a new record, even in the middle
                                    // of an unfinished one.
                                    pořadí = 1; //zajistí pořadí dat p. ukládání

                            }
                            if ((zkratka == "VALU:") && pořadí == 1)
                            {
                                cmd.Text += řetězec + Environment.NewLine;
                                žádaná = řetězec.Remove(0, 5);        //Orezně čísla a nastaví na nový řetězec               
                                // Decimal points become commas in the logged values.
                                žádaná = žádaná.Replace('.',',');
                                pořadí = 2;
                            }
                            if ((zkratka == "TEMP:") && pořadí == 2)
                            {
                                cmd.Text += řetězec + Environment.NewLine;
                                měřená = řetězec.Remove(0, 5);         //Orezně čísla a nastaví na nový řetězec       
                                měřená = měřená.Replace('.', ',');
                                pořadí = 3;
                            }
                            if ((zkratka == "POWR:") && pořadí == 3)
                            {
                                cmd.Text += řetězec + Environment.NewLine;
                                výkon = řetězec.Remove(0, 5);        //Orezně čísla a nastaví na nový řetězec              
                                výkon = výkon.Replace('.', ',');

                                // Writes device time, elapsed time, set value, measured value and
                                // output. The last three each lose their final character, so an
                                // empty value makes Remove throw and the session ends in the catch
                                // block.
                                logWriter.WriteLine(
                                                     čas       + "\t" +
                                                     časPochodu + "\t" +
                                                     žádaná.Remove(žádaná.Length-1, 1) + "\t" +
                                                     měřená.Remove(měřená.Length - 1, 1) + "\t" +
                                                     výkon.Remove(výkon.Length - 1, 1));
                                logWriter.Close();
                                pořadí = 0;
                            }
                            // Keeps the console scrolled to the newest line.
                            cmd.SelectionStart = cmd.TextLength;//Schovává TextBox cmd na dole tzn. scrollne dolu
                            cmd.ScrollToCaret();
                        }


                    }
                }
            }
            catch (Exception)      /// UNIVERSAL CRASH PROGRAM !!!
            {
                // Also resets the time baseline, so reopening the port starts elapsed time at
                // zero.
                serialPort.Close();
                cmd.Text = "Chyba v komunikaci !";
                progressBar1.Value = 0;
                first = 1;
                časStart = 0.0;
                Open_button.Enabled = true;
                Close_button.Enabled = false;
                Seznam_portů.Enabled = true;
                otevřiSoubor.Enabled = true;
                changeButton.Enabled = true;
                NázevRelace.Enabled = true;
            }

        }
        /////////////////////////////////////////////////////////////

        private void changeButton_Click(object sender, EventArgs e)
        {       
            
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                nazevSouboru = fileDialog.FileName;
                exportSoubor.Text = nazevSouboru;

                // The header and overwrite options, and the button that opens the file, are
                // enabled only once a file has been chosen.
                hlavička.Enabled = true;
                přepis.Enabled = true;
                otevřiSoubor.Enabled = true; 
            }
               
        }

        private void otevřiSoubor_Click(object sender, EventArgs e)  //Pokusí se otevřít soubor 
        {           
            if (nazevSouboru != "")
            {               
                try
                {
                    // Passes the path to the shell so the file opens in its associated program. A
                    // failure is reported in the console.
                    System.Diagnostics.Process.Start(nazevSouboru);
                }
                catch (Exception)
                {
                    cmd.Text +="Soubor nelze otevřít" ;
                }
            }
        }

    

        private void hlavička_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles instead of copying Checked. The box starts checked and the name field starts
            // enabled, so the two stay in step, since the session name is written only with the
            // header.
            NázevRelace.Enabled = !NázevRelace.Enabled;
        }

        private void NázevRelace_TextChanged(object sender, EventArgs e)
        {
            // Keeps the session name written in the header in step with the text box.
            nazevRelace = NázevRelace.Text;
        }
    }
}
