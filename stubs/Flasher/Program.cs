// Stand-in for the maker's firmware flasher, which FrmFirmwareUpdate extracts from the resource
// TelvoLor.Resources.flasher2.exe and update_flash.bat runs. It takes the arguments the batch
// passes (image file, device IP, GUI port, device port, last argument), checks them and reports
// what would be flashed; it flashes nothing.
using System;
using System.IO;
using System.Net;

namespace Flasher
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            IPAddress ip;
            int guiPort, devicePort;
            if (args.Length != 5 || !IPAddress.TryParse(args[1], out ip)
                || !int.TryParse(args[2], out guiPort) || !int.TryParse(args[3], out devicePort))
            {
                Console.Error.WriteLine("usage: flasher2 <image.bin> <device IP> <GUI port> <device port> <option>");
                return 2;
            }
            if (!File.Exists(args[0]))
            {
                Console.Error.WriteLine("image not found: " + args[0]);
                return 1;
            }
            Console.WriteLine("image " + args[0] + " (" + new FileInfo(args[0]).Length + " bytes) for " + ip + ":" + devicePort
                + ", replies to GUI port " + guiPort + ", option " + args[4] + ": not flashed (stand-in)");
            return 0;
        }
    }
}
