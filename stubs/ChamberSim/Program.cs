// ChamberSim stands in for the chamber controller (a device): a Modbus RTU slave that answers the
// monitor's function 0x03 / 0x06 / 0x10 frames over a serial line. No real controller is needed.
//
// How it is run (the pty pair replaces the serial cable; Mono opens port name COM1 as ./COM1):
//   socat pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=DEV &
//   mono ChamberSim.exe ./DEV 1 2 3        (device end, then the slave IDs it answers for)
// The device end is opened as a plain FileStream (SerialPort does not work on a pty under Mono).
//
// Behaviour:
// - Requests with a bad CRC are dropped (one byte at a time, to resync). IDs not in the list get
//   no answer at all, so the monitor times out (NG / "ID Number Error!").
// - Each ID has its own 16-bit register memory with starting values (temperature PV at 5321 is
//   2400 + 100*ID hundredths, so ID 1 reads 25.00 C, ID 2 26.00 C ...).
// - 5100..5105 read the device clock (yy, MM, dd, HH, mm, ss) = system clock + an offset; a write
//   to 5106..5111 (year, month, day, hour, min, sec; year < 100 means 2000 + year) sets the offset.
// - PV follows SV: once a second, while state 5500 != 0 (running), 5321 moves 10 toward 5505 and
//   5323 moves 10 toward 5506. While stopped the PVs stay put, so tests see fixed values.
// - Programs: 2400 or 2403 selects the current program; 12 registers written at 2620 are held
//   and stored as segment N of it by the next write of [1, N] to 2740 (without held data that
//   write only selects segment N); 2600 selects the segment a read of 2620 returns; 2422 reads
//   the current program's segment count; 2500..2515 (cycles) are plain memory;
//   2401/2402 copy program a to b; 2605/2606 then 2607=1 delete segment n of program p.
// - Every write received is logged to stdout: "W id=1 fc=6 addr=2400 value=1" or
//   "W id=1 fc=16 addr=2620 n=12 values=250,600,..." (values printed as signed 16-bit).
// - Stdin lines "ID REGISTER VALUE" set a register (same effect as a 0x06 write, value may be
//   negative), logged as "S id=1 addr=5500 value=1". EOF on stdin does not stop the simulator.
// - "READY" is printed once the device end is open. Runs until killed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ChamberSim
{
    class Chamber
    {
        public ushort[] Mem = new ushort[65536];
        public ushort[,,] Prog = new ushort[100, 100, 12];
        public int[] SegCount = new int[100];
        public int CurProg;
        public int SelSeg;
        public ushort[] Pending;
        public TimeSpan ClockOffset = TimeSpan.Zero;
    }

    static class Program
    {
        static readonly object Sync = new object();
        static readonly Dictionary<byte, Chamber> Chambers = new Dictionary<byte, Chamber>();

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono ChamberSim.exe <device-end path> <id> [<id> ...]");
                return 2;
            }
            foreach (string a in args.Skip(1))
            {
                byte id;
                if (!byte.TryParse(a, out id) || id == 0 || id > 247)
                {
                    Console.Error.WriteLine("bad id: " + a);
                    return 2;
                }
                Chambers[id] = NewChamber(id);
            }

            var stdin = new Thread(ReadStdin) { IsBackground = true };
            stdin.Start();
            var pv = new Timer(_ => StepPv(), null, 1000, 1000);

            bool first = true, complained = false;
            while (true)
            {
                FileStream port;
                try
                {
                    port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                }
                catch (Exception ex)
                {
                    if (!complained) Console.Error.WriteLine("cannot open " + args[0] + " (retrying): " + ex.Message);
                    complained = true;
                    Thread.Sleep(500);
                    continue;
                }
                complained = false;
                if (first) { Log("READY"); first = false; }
                Serve(port);
                try { port.Dispose(); } catch (Exception) { }
                Console.Error.WriteLine("device end closed; reopening");
                Thread.Sleep(200);
            }
        }

        static Chamber NewChamber(byte id)
        {
            var c = new Chamber();
            ushort[] m = c.Mem;
            m[5321] = (ushort)(2400 + 100 * id);    // temperature PV, hundredths
            m[5323] = (ushort)(5900 + 100 * id);    // humidity PV
            m[5505] = 2550; m[5506] = 6500;          // temperature / humidity SV (running)
            m[5508] = 2550; m[5509] = 6500;          // the other set values
            m[5500] = 0;                             // state: stop
            m[5408] = 45; m[5409] = 0; m[5410] = 30; m[5411] = 0;               // output %
            m[5400] = 0x0005; m[5401] = 0x0000; m[5402] = 0x0102; m[5403] = 0;  // DI/DO bits
            for (int i = 0; i < 10; i++) m[5010 + i] = (ushort)(i + 1);         // version
            return c;
        }

        // Reads bytes from the device end and answers every complete frame. Returns on EOF/error.
        static void Serve(FileStream port)
        {
            var buf = new List<byte>();
            var chunk = new byte[512];
            DateTime last = DateTime.UtcNow;
            while (true)
            {
                int n;
                try { n = port.Read(chunk, 0, chunk.Length); }
                catch (IOException) { return; }
                if (n <= 0) return;
                DateTime now = DateTime.UtcNow;
                // A gap of more than 300 ms ends any half-received frame (RTU frames are sent in
                // one burst; the monitor waits at least 100 ms between requests).
                if (buf.Count > 0 && (now - last).TotalMilliseconds > 300) buf.Clear();
                last = now;
                for (int i = 0; i < n; i++) buf.Add(chunk[i]);

                while (buf.Count >= 2)
                {
                    int len = FrameLength(buf, 0);
                    if (len < 0) { buf.RemoveAt(0); continue; }     // not a request we know
                    if (len == 0 || buf.Count < len)
                    {
                        // Incomplete: if a whole valid frame starts further on, the bytes before
                        // it were noise.
                        int skip = 1;
                        while (skip < buf.Count && !ValidAt(buf, skip)) skip++;
                        if (skip >= buf.Count) break;
                        buf.RemoveRange(0, skip);
                        continue;
                    }
                    if (!ValidAt(buf, 0)) { buf.RemoveAt(0); continue; }    // bad CRC: drop a byte
                    byte[] frame = buf.GetRange(0, len).ToArray();
                    buf.RemoveRange(0, len);
                    byte[] reply = Handle(frame);
                    if (reply == null) continue;
                    try { port.Write(reply, 0, reply.Length); port.Flush(); }
                    catch (IOException) { return; }
                }
            }
        }

        // Length of the request starting at i: -1 if it cannot be one, 0 if more bytes are needed.
        static int FrameLength(List<byte> b, int i)
        {
            if (b.Count - i < 2) return 0;
            byte fc = b[i + 1];
            if (fc == 0x03 || fc == 0x06) return 8;
            if (fc != 0x10) return -1;
            if (b.Count - i < 7) return 0;
            int n = (b[i + 4] << 8) | b[i + 5];
            if (n == 0 || n > 123 || b[i + 6] != 2 * n) return -1;
            return 9 + b[i + 6];
        }

        static bool ValidAt(List<byte> b, int i)
        {
            int len = FrameLength(b, i);
            if (len <= 0 || b.Count - i < len) return false;
            byte[] f = b.GetRange(i, len).ToArray();
            ushort crc = Crc16(f, len - 2);
            return f[len - 2] == (crc & 0xFF) && f[len - 1] == (crc >> 8);
        }

        static ushort Crc16(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        static byte[] WithCrc(List<byte> body)
        {
            ushort crc = Crc16(body.ToArray(), body.Count);
            body.Add((byte)(crc & 0xFF));
            body.Add((byte)(crc >> 8));
            return body.ToArray();
        }

        // Builds the reply to one valid frame, or null for an ID that is not served.
        static byte[] Handle(byte[] f)
        {
            Chamber c;
            if (!Chambers.TryGetValue(f[0], out c)) return null;
            int addr = (f[2] << 8) | f[3];
            int word = (f[4] << 8) | f[5];
            lock (Sync)
            {
                if (f[1] == 0x03)
                {
                    int count = Math.Min(word, 125);
                    var body = new List<byte> { f[0], 0x03, (byte)(2 * count) };
                    for (int i = 0; i < count; i++)
                    {
                        ushort v = ReadReg(c, (addr + i) & 0xFFFF);
                        body.Add((byte)(v >> 8));
                        body.Add((byte)(v & 0xFF));
                    }
                    return WithCrc(body);
                }
                if (f[1] == 0x06)
                {
                    Log(string.Format("W id={0} fc=6 addr={1} value={2}", f[0], addr, (short)word));
                    WriteRegs(c, addr, new[] { (ushort)word });
                    return (byte[])f.Clone();
                }
                // 0x10: the values are taken from the data bytes actually sent.
                int n = Math.Min(word, f[6] / 2);
                var vals = new ushort[n];
                for (int i = 0; i < n; i++) vals[i] = (ushort)((f[7 + 2 * i] << 8) | f[8 + 2 * i]);
                Log(string.Format("W id={0} fc=16 addr={1} n={2} values={3}", f[0], addr, n,
                    string.Join(",", vals.Select(v => ((short)v).ToString()))));
                WriteRegs(c, addr, vals);
                return WithCrc(new List<byte> { f[0], 0x10, f[2], f[3], f[4], f[5] });
            }
        }

        static bool Touches(int addr, int n, int lo, int hi) { return addr <= hi && addr + n - 1 >= lo; }

        static ushort ReadReg(Chamber c, int a)
        {
            if (a >= 5100 && a <= 5105)
            {
                DateTime t = DateTime.Now + c.ClockOffset;
                int[] parts = { t.Year % 100, t.Month, t.Day, t.Hour, t.Minute, t.Second };
                return (ushort)parts[a - 5100];
            }
            if (a == 2422) return (ushort)c.SegCount[c.CurProg];
            if (a >= 2620 && a <= 2631) return c.Prog[c.CurProg, c.SelSeg, a - 2620];
            return c.Mem[a];
        }

        static bool ValidProg(int p) { return p >= 0 && p < 100; }

        // Stores written values and carries out what the controller does on those registers.
        // Called with Sync held.
        static void WriteRegs(Chamber c, int addr, ushort[] vals)
        {
            int n = vals.Length;
            if (n == 0) return;
            if (Touches(addr, n, 5106, 5111))
            {
                // Start from the current device time so a single-field write changes only that field.
                DateTime t = DateTime.Now + c.ClockOffset;
                int[] now = { t.Year % 100, t.Month, t.Day, t.Hour, t.Minute, t.Second };
                for (int i = 0; i < 6; i++) c.Mem[5106 + i] = (ushort)now[i];
            }
            if (Touches(addr, n, 2620, 2631) && c.Pending == null) c.Pending = new ushort[12];
            for (int i = 0; i < n; i++)
            {
                int a = (addr + i) & 0xFFFF;
                c.Mem[a] = vals[i];
                if (a >= 2620 && a <= 2631) c.Pending[a - 2620] = vals[i];
                if (a == 2422) c.SegCount[c.CurProg] = Math.Min((int)vals[i], 100);
                if ((a == 2400 || a == 2403) && ValidProg(vals[i])) c.CurProg = vals[i];
                if (a == 2600 && vals[i] < 100) c.SelSeg = vals[i];
            }
            if (Touches(addr, n, 5106, 5111)) SetClock(c);
            if (Touches(addr, n, 2741, 2741) && c.Mem[2741] < 100)
            {
                int seg = c.Mem[2741];
                if (c.Pending != null)
                {
                    for (int k = 0; k < 12; k++) c.Prog[c.CurProg, seg, k] = c.Pending[k];
                    c.SegCount[c.CurProg] = Math.Max(c.SegCount[c.CurProg], seg + 1);
                    c.Pending = null;
                }
                c.SelSeg = seg;
            }
            if (Touches(addr, n, 2402, 2402)) CopyProgram(c, c.Mem[2401], c.Mem[2402]);
            if (Touches(addr, n, 2607, 2607) && c.Mem[2607] == 1)
            {
                DeleteSegment(c, c.Mem[2605], c.Mem[2606]);
                c.Mem[2607] = 0;
            }
        }

        static void SetClock(Chamber c)
        {
            int year = c.Mem[5106];
            if (year < 100) year += 2000;
            try
            {
                var target = new DateTime(year, c.Mem[5107], c.Mem[5108], c.Mem[5109], c.Mem[5110], c.Mem[5111]);
                c.ClockOffset = target - DateTime.Now;
            }
            catch (ArgumentException)
            {
                Console.Error.WriteLine("clock write ignored: not a valid date");
            }
        }

        static void CopyProgram(Chamber c, int from, int to)
        {
            if (!ValidProg(from) || !ValidProg(to) || from == to) return;
            for (int s = 0; s < 100; s++)
                for (int k = 0; k < 12; k++) c.Prog[to, s, k] = c.Prog[from, s, k];
            c.SegCount[to] = c.SegCount[from];
        }

        static void DeleteSegment(Chamber c, int p, int seg)
        {
            if (!ValidProg(p) || seg < 0 || seg >= c.SegCount[p]) return;
            for (int s = seg; s < 99; s++)
                for (int k = 0; k < 12; k++) c.Prog[p, s, k] = c.Prog[p, s + 1, k];
            for (int k = 0; k < 12; k++) c.Prog[p, 99, k] = 0;
            c.SegCount[p]--;
        }

        // Once a second, move each running chamber's PV 10 hundredths toward its SV.
        static void StepPv()
        {
            lock (Sync)
            {
                foreach (Chamber c in Chambers.Values)
                {
                    if (c.Mem[5500] == 0) continue;
                    c.Mem[5321] = Toward(c.Mem[5321], c.Mem[5505]);
                    c.Mem[5323] = Toward(c.Mem[5323], c.Mem[5506]);
                }
            }
        }

        static ushort Toward(ushort pv, ushort sv)
        {
            int p = (short)pv, s = (short)sv;   // signed: temperatures may be below zero
            if (p < s) p = Math.Min(p + 10, s);
            else if (p > s) p = Math.Max(p - 10, s);
            return (ushort)(short)p;
        }

        // Lines "ID REGISTER VALUE" set a register. EOF or an unreadable stdin just ends this thread.
        static void ReadStdin()
        {
            // Started with stdin closed, Mono reuses descriptor 0 for one of its own files
            // (mscorlib.dll); that is not input, so it is not read.
            var buf = new byte[1024];
            int len = readlink("/proc/self/fd/0", buf, buf.Length);
            string t = len > 0 ? Encoding.UTF8.GetString(buf, 0, len) : "";
            if (t.EndsWith(".dll") || t.EndsWith(".exe") || t.EndsWith(".config"))
            {
                Console.Error.WriteLine("stdin is closed; not reading it");
                return;
            }
            try
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    string[] p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (p.Length == 0) continue;
                    byte id; int reg, val; Chamber c;
                    if (p.Length != 3 || !byte.TryParse(p[0], out id) || !int.TryParse(p[1], out reg) ||
                        !int.TryParse(p[2], out val) || reg < 0 || reg > 65535 || val < -32768 || val > 65535)
                    {
                        Console.Error.WriteLine("stdin: expected 'ID REGISTER VALUE', got: " + line);
                        continue;
                    }
                    if (!Chambers.TryGetValue(id, out c))
                    {
                        Console.Error.WriteLine("stdin: id " + id + " is not served");
                        continue;
                    }
                    lock (Sync)
                    {
                        WriteRegs(c, reg, new[] { (ushort)val });
                        Log(string.Format("S id={0} addr={1} value={2}", id, reg, val));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("stdin closed: " + ex.Message);
            }
        }

        [DllImport("libc", SetLastError = true)]
        static extern int readlink(string path, byte[] buf, int size);

        static readonly object LogSync = new object();

        static void Log(string line)
        {
            lock (LogSync)
            {
                Console.Out.WriteLine(line);
                Console.Out.Flush();
            }
        }
    }
}
