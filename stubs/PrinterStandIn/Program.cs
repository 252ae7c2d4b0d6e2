// Stand-in for a label printer; see Printer.cs. Usage:
//   mono PrinterStandIn.exe [--address 127.0.0.1] [--command-port 6101] [--data-port 9100]
//       [--json-port 3007] [--model M] [--serial S] [--mac 00:1B:82:00:00:01] [--name N]
//       [--status Ready] [--serial-path /dev/pts/N]
using System;
using System.Threading;

namespace PrinterStandIn
{
    /// <summary>
    /// Applies option/value argument pairs to a Printer and starts it, then every 200 ms echoes
    /// newly received messages under a lock, with ESC spelled out and STX/ETX removed; an unknown
    /// option exits before starting.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Printer printer = new Printer();
            string serialPath = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--address": printer.Address = v; break;
                    case "--command-port": printer.CommandPort = int.Parse(v); break;
                    case "--data-port": printer.DataPort = int.Parse(v); break;
                    case "--json-port": printer.JsonPort = int.Parse(v); break;
                    case "--model": printer.Model = v; break;
                    case "--serial": printer.Serial = v; printer.Keys["102"] = v; break;
                    case "--mac": printer.Mac = v; break;
                    case "--name": printer.Name = v; break;
                    case "--status": printer.Status = v; break;
                    case "--serial-path": serialPath = v; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return;
                }
            }
            printer.Start();
            if (serialPath != null)
                printer.StartSerial(serialPath);
            Console.WriteLine("Printer stand-in " + printer.Model + " listening on " + printer.Address);
            int shown = 0;
            while (true)
            {
                Thread.Sleep(200);
                lock (printer.Received)
                    for (; shown < printer.Received.Count; shown++)
                        Console.WriteLine("received: " + printer.Received[shown].Replace("\x1B", "ESC").Replace("\x02", "").Replace("\x03", ""));
            }
        }
    }
}
