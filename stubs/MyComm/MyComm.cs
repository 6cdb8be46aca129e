// Stand-in for the vendor's MyComm control: the scale, card-reader and barrier control of the
// weighing screen. Open and OpenCard open PortName / CardPortName as a file (the pseudo-terminals
// that stubs/devices makes; Mono's SerialPort refuses those) and read it on a background thread.
// A frame starts at the byte BeginChar and runs to the next one (or to the end of what came); its
// data is the characters at BeginSite..EndSite (the start byte is position 0), reversed for 倒序.
// Baud rate, bits, parity, infrared and barrier members are only held as set.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MyComm
{
    public class MyComm : UserControl
    {
        public enum Enum_OrderMode
        {
            正序,
            倒序
        }

        public delegate void Weight(float value);
        public delegate void SteadyEvent(bool value);
        public delegate void CardEvent(string card);

        // Raised on the UI thread: every reading, every change of steadiness, every card.
        public event Weight weight;
        public event SteadyEvent Steady_Event;
        public event CardEvent Card_Event;

        // Scale
        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public int Parit { get; set; }
        public int Stopbits { get; set; }
        public int BeginChar { get; set; }
        public int BeginSite { get; set; }
        public int EndSite { get; set; }
        public Enum_OrderMode OrderMode { get; set; }
        public int ConvertType { get; set; }
        public int Point { get; set; }
        public float StartPoint { get; set; }
        public int SteadyDelay { get; set; }

        // Card reader
        public string CardPortName { get; set; }
        public int CardBaudRate { get; set; }
        public int CardDataBits { get; set; }
        public int CardParit { get; set; }
        public int CardStopbits { get; set; }
        public int CardBeginChar { get; set; }
        public int CardBeginSite { get; set; }
        public int CardEndSite { get; set; }
        public Enum_OrderMode CardOrderMode { get; set; }
        public string CardValue { get; set; }

        // Infrared beams and barriers
        public bool Infrared1 { get; set; }
        public bool Infrared2 { get; set; }
        public bool InfraredState { get; set; }
        public bool RoadSluice1 { get; set; }
        public bool RoadSluice2 { get; set; }

        private Label display;
        private string unit = "";
        private object sync = new object();
        private decimal reading;
        private bool hasReading;
        private bool steady;
        private DateTime changedAt;
        private Reader scale;
        private Reader card;

        public MyComm()
        {
            CardValue = "";
            display = new Label();
            display.Dock = DockStyle.Fill;
            display.TextAlign = ContentAlignment.MiddleRight;
            display.Font = new Font(FontFamily.GenericSansSerif, 30F, FontStyle.Bold);
            Controls.Add(display);
            ShowValue();
        }

        public string Unit
        {
            get { return unit; }
            set
            {
                unit = value;
                ShowValue();
            }
        }

        // The reading with Point decimal places.
        public string Value
        {
            get
            {
                lock (sync)
                {
                    return reading.ToString("F" + Point, CultureInfo.InvariantCulture);
                }
            }
        }

        // True once the reading has not changed for SteadyDelay ms.
        public bool Steady
        {
            get
            {
                lock (sync)
                {
                    return steady;
                }
            }
        }

        // Opens the scale port; throws where it is missing.
        public void Open()
        {
            if (scale != null)
            {
                scale.Stop();
                scale = null;
            }
            scale = new Reader(PortName, BeginChar, BeginSite, EndSite, OrderMode == Enum_OrderMode.倒序, OnReading);
        }

        // Opens the card reader port; throws where it is missing.
        public void OpenCard()
        {
            if (card != null)
            {
                card.Stop();
                card = null;
            }
            card = new Reader(CardPortName, CardBeginChar, CardBeginSite, CardEndSite, CardOrderMode == Enum_OrderMode.倒序, OnCard);
        }

        // Ends both readers.
        public void Close()
        {
            if (scale != null)
            {
                scale.Stop();
                scale = null;
            }
            if (card != null)
            {
                card.Stop();
                card = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        private void ShowValue()
        {
            display.Text = Value + " " + unit;
        }

        // Runs on the scale reader's thread.
        private void OnReading(string data)
        {
            decimal number;
            if (ConvertType == 1)
            {
                if (!decimal.TryParse(data, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    return;
                }
                for (int i = 0; i < Point; i++)
                {
                    number = number / 10;
                }
            }
            else
            {
                if (!decimal.TryParse(data, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    return;
                }
            }

            bool steadyChanged = false;
            bool steadyNow;
            lock (sync)
            {
                DateTime now = DateTime.UtcNow;
                if (!hasReading || number != reading)
                {
                    reading = number;
                    hasReading = true;
                    changedAt = now;
                    if (steady)
                    {
                        steady = false;
                        steadyChanged = true;
                    }
                }
                else if (!steady && (now - changedAt).TotalMilliseconds >= SteadyDelay)
                {
                    steady = true;
                    steadyChanged = true;
                }
                steadyNow = steady;
            }

            Post(delegate
            {
                ShowValue();
                if (weight != null)
                {
                    weight((float)number);
                }
                if (steadyChanged && Steady_Event != null)
                {
                    Steady_Event(steadyNow);
                }
            });
        }

        // Runs on the card reader's thread.
        private void OnCard(string data)
        {
            CardValue = data;
            Post(delegate
            {
                if (Card_Event != null)
                {
                    Card_Event(data);
                }
            });
        }

        // Runs the action on the UI thread; without a window handle there is nobody to tell.
        private void Post(MethodInvoker action)
        {
            if (!IsHandleCreated)
            {
                return;
            }
            try
            {
                BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
            }
        }

        // Reads one port file on a background thread and hands each frame's data to the handler.
        private class Reader
        {
            [StructLayout(LayoutKind.Sequential)]
            private struct PollFd
            {
                public int fd;
                public short events;
                public short revents;
            }

            [DllImport("libc", SetLastError = true)]
            private static extern int poll([In, Out] PollFd[] fds, uint count, int timeout);

            private FileStream stream;
            private Thread thread;
            private volatile bool running;
            private int beginChar;
            private int beginSite;
            private int endSite;
            private bool reverse;
            private Action<string> handler;
            private List<byte> pending = new List<byte>();

            public Reader(string path, int beginChar, int beginSite, int endSite, bool reverse, Action<string> handler)
            {
                this.beginChar = beginChar;
                this.beginSite = beginSite;
                this.endSite = endSite;
                this.reverse = reverse;
                this.handler = handler;
                stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);

                // What the port held before it was opened is not read, as with a serial port.
                byte[] chunk = new byte[4096];
                while (Readable(0) && stream.Read(chunk, 0, chunk.Length) > 0)
                {
                }

                running = true;
                thread = new Thread(Run);
                thread.IsBackground = true;
                thread.Start();
            }

            // The thread waits at most 100 ms at a time, so it ends soon after this.
            public void Stop()
            {
                running = false;
                thread.Join(1000);
                stream.Close();
            }

            // Waits up to timeout ms for bytes (a blocked Read would not end when the file is closed).
            private bool Readable(int timeout)
            {
                PollFd[] fds = new PollFd[1];
                fds[0].fd = stream.SafeFileHandle.DangerousGetHandle().ToInt32();
                fds[0].events = 1;
                return poll(fds, 1, timeout) > 0;
            }

            private void Run()
            {
                byte[] chunk = new byte[4096];
                try
                {
                    while (running)
                    {
                        if (!Readable(100))
                        {
                            Frames(true);
                            continue;
                        }
                        int count = stream.Read(chunk, 0, chunk.Length);
                        if (count == 0)
                        {
                            // The end of the file, or the other end of the pseudo-terminal went away.
                            Frames(true);
                            return;
                        }
                        for (int i = 0; i < count; i++)
                        {
                            pending.Add(chunk[i]);
                        }
                        Frames(false);
                    }
                }
                catch (IOException)
                {
                    // The other end went away: the port is dead.
                }
            }

            // Takes the complete frames from pending; with flush, also the last one however short.
            private void Frames(bool flush)
            {
                while (true)
                {
                    int start = pending.IndexOf((byte)beginChar);
                    if (start < 0)
                    {
                        pending.Clear();
                        return;
                    }
                    pending.RemoveRange(0, start);
                    int end = pending.IndexOf((byte)beginChar, 1);
                    if (end < 0)
                    {
                        if (flush || pending.Count > endSite)
                        {
                            end = pending.Count;
                        }
                        else
                        {
                            return;
                        }
                    }
                    Take(pending.GetRange(0, end));
                    pending.RemoveRange(0, end);
                }
            }

            private void Take(List<byte> frame)
            {
                StringBuilder data = new StringBuilder();
                for (int i = beginSite; i <= endSite && i < frame.Count; i++)
                {
                    if (reverse)
                    {
                        data.Insert(0, (char)frame[i]);
                    }
                    else
                    {
                        data.Append((char)frame[i]);
                    }
                }
                if (data.Length > 0)
                {
                    handler(data.ToString());
                }
            }
        }
    }
}
