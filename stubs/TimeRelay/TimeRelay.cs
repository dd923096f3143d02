// Stand-in for the time relay (a device, not its firmware): it answers the configurator's HART
// frames on stdin/stdout, which socat joins to a pseudo-terminal (see stubs/relay.sh), and writes
// each frame it gets and sends, in hex, to stderr.
// Usage: mono TimeRelay.exe FIRMWARE VARIANT, e.g. "3.41 1" (firmware 3.41, semiconductor).
using System;
using System.IO;
using ZeitrelaisKonfigurator;

class TimeRelay
{
    const byte RequestStartByte = 0x82;
    const byte ReplyStartByte = 0x86;
    const byte CommandNotImplemented = 0x40;

    static byte _major;
    static byte _minor;
    static byte _productVariant;
    static byte[] _parameterSet;

    static int Main(string[] args)
    {
        string[] version = args[0].Split('.');
        _major = Byte.Parse(version[0]);
        _minor = Byte.Parse(version[1]);
        _productVariant = Byte.Parse(args[1]);
        ushort firmwareVersion = (ushort)(_major * 100 + _minor);
        // factory set: an empty parameter set in this firmware's layout, with its CRC
        _parameterSet = new DevParSet().MakeDevDataStream(firmwareVersion, true, 4);
        Console.Error.WriteLine("time relay ready: firmware {0}.{1:D2}, variant {2}", _major, _minor, _productVariant);

        Stream input = Console.OpenStandardInput();
        Stream output = Console.OpenStandardOutput();
        byte[] address;
        byte command;
        byte[] data;
        while (ReadRequest(input, out address, out command, out data))
        {
            byte[] reply = Answer(firmwareVersion, address, command, data);
            Log("sent", reply, reply.Length);
            output.Write(reply, 0, reply.Length);
            output.Flush();
        }
        return 0;
    }

    /// <summary>
    /// Reads up to the next request frame whose checksum is right; false at the end of input.
    /// </summary>
    static bool ReadRequest(Stream input, out byte[] address, out byte command, out byte[] data)
    {
        while (true)
        {
            byte[] frame = new byte[1 + 5 + 1 + 1 + 255 + 1];
            int length = 0;
            int b;
            while ((b = input.ReadByte()) == 0xFF)
            {
            }
            if (b < 0)
            {
                address = data = null;
                command = 0;
                return false;
            }
            frame[length++] = (byte)b;
            // address, command and byte count, then the data and the checksum
            for (int i = 0; i < 7 && (b = input.ReadByte()) >= 0; i++)
            {
                frame[length++] = (byte)b;
            }
            for (int i = 0; b >= 0 && i < frame[7] + 1 && (b = input.ReadByte()) >= 0; i++)
            {
                frame[length++] = (byte)b;
            }
            Log("got", frame, length);
            if (b < 0)
            {
                address = data = null;
                command = 0;
                return false;
            }
            if (frame[0] != RequestStartByte || HartProt.CalculateLRC(frame, length - 1) != frame[length - 1])
            {
                Console.Error.WriteLine("frame ignored");
                continue;
            }
            address = new byte[5];
            Array.Copy(frame, 1, address, 0, 5);
            command = frame[6];
            data = new byte[frame[7]];
            Array.Copy(frame, 8, data, 0, data.Length);
            return true;
        }
    }

    static byte[] Answer(ushort firmwareVersion, byte[] address, byte command, byte[] data)
    {
        byte responseCode = 0;
        byte[] payload;
        switch (command)
        {
            case 0:
                // identity: [1] manufacturer, [2] device type, [6] software revision; a revision
                // of 0x40 or more sends the configurator to command 150 for the version
                int revision = (_major << 4) | (_minor / 10);
                payload = new byte[] { 254, 0xCA, 6, 5, 5, 1,
                    (byte)(firmwareVersion <= 340 ? revision : Math.Max(0x40, revision)), 1, 0, 0, 0, 1 };
                break;
            case 150:
                DateTime built = File.GetLastWriteTime(typeof(TimeRelay).Assembly.Location);
                payload = new byte[] { _major, _minor, 0, 1, (byte)built.Day, (byte)built.Month, (byte)(built.Year - 1900) };
                break;
            case 151:
                payload = new byte[] { _productVariant };
                break;
            case 144:
                _parameterSet = data;
                payload = data;
                break;
            case 145:
                payload = _parameterSet;
                break;
            default:
                responseCode = CommandNotImplemented;
                payload = new byte[0];
                break;
        }
        // the byte count covers the two status bytes and the payload
        byte[] statusAndPayload = new byte[2 + payload.Length];
        statusAndPayload[0] = responseCode;
        Array.Copy(payload, 0, statusAndPayload, 2, payload.Length);
        HartProt reply = new HartProt(ReplyStartByte, command, address[0], address[1]);
        reply.Adresse = address;
        return reply.MakeProtStream(command, statusAndPayload);
    }

    static void Log(string what, byte[] frame, int length)
    {
        Console.Error.WriteLine(what + ": " + BitConverter.ToString(frame, 0, length).Replace('-', ' '));
    }
}
