// Stands in for Microsoft SQL Server. A small TDS server on 127.0.0.1 (port SQLSERVER_PORT, default 14330)
// that Mono's SqlClient logs in to unchanged; every statement is rewritten from T-SQL into PostgreSQL SQL
// and run on PostgreSQL (connection string SQLSERVER_PG), stored procedures become calls of the dbo
// functions of the same name, and the rows go back as TDS. Supports transactions and MARS (SMP sessions).
// SQLSERVER_TRACE=1 logs every PostgreSQL statement to stderr.
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

static class Program
{
    static void Main()
    {
        int port = int.TryParse(Environment.GetEnvironmentVariable("SQLSERVER_PORT"), out var p) ? p : 14330;
        // Listens only on the loopback address, with 14330 as the default port, whereas SQL Server
        // listens on 1433 by default and can accept clients from other machines.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.Error.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Connection(client).Run()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>One TDS session: a plain connection, or one SMP session of a MARS connection.</summary>
class Session
{
    public ushort Sid; public uint SendSeq, ClientWindow = 4, RecvSeq, OurWindow = 4;
    public readonly MemoryStream Incoming = new();
    public readonly MemoryStream Message = new();
    public byte MessageType, MessageStatus; public bool MessageStarted;
    public readonly System.Collections.Concurrent.BlockingCollection<(byte type, byte status, byte[] data)> Queue = new();
    public readonly object WindowLock = new();
}

class Connection
{
    readonly TcpClient client; readonly NetworkStream net;
    readonly object writeLock = new();
    readonly Executor exec = new();
    bool mars; int packetSize = 8000;
    readonly Dictionary<ushort, Session> sessions = new();

    public Connection(TcpClient c) { client = c; net = c.GetStream(); }

    public void Run()
    {
        try
        {
            var (type, _, data) = ReadPlainMessage();
            if (type != 0x12) return;
            mars = PreloginMars(data);
            SendPlain(0x04, PreloginAnswer(mars));
            (type, _, data) = ReadPlainMessage();
            if (type != 0x10) return;
            packetSize = Math.Clamp(BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(8)), 512, 32767);
            // Any login is accepted without checking the user name or password, unlike SQL Server,
            // which rejects unknown logins with an error.
            SendPlain(0x04, LoginAnswer());
            if (mars) RunSmp();
            else
                while (true)
                {
                    var (t, st, d) = ReadPlainMessage();
                    var answer = Handle(t, st, d);
                    if (answer != null) SendPlain(0x04, answer);
                }
        }
        catch (Exception e) when (e is IOException or EndOfStreamException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("connection failed: " + e); }
        finally
        {
            foreach (var s in sessions.Values) s.Queue.CompleteAdding();
            client.Close();
            exec.Gate.Wait();
            exec.Dispose();
            exec.Gate.Release();
        }
    }

    // ------------------------------------------------------------------ requests

    byte[] Handle(byte type, byte status, byte[] data)
    {
        if ((status & 0x18) != 0) { exec.Gate.Wait(); try { exec.Reset(); } finally { exec.Gate.Release(); } }
        switch (type)
        {
            case 0x01:
            {
                var r = new TdsReader(data); r.SkipAllHeaders();
                return exec.SqlBatch(Encoding.Unicode.GetString(data, r.Pos, data.Length - r.Pos));
            }
            case 0x03: return exec.Rpc(data);
            case 0x0E: return exec.TransMgr(data);
            // An attention is read only after the request before it has run to the end, so nothing
            // is cancelled and only the DONE with the attention bit goes back; SQL Server stops
            // the running request.
            case 0x06: { var w = new TdsWriter(); w.Done(0xFD, 0x20, 0, 0); return w.Buf.ToArray(); }
            default: { var w = new TdsWriter(); w.Error(50000, 16, $"Unsupported TDS packet type 0x{type:X2}."); w.Done(0xFD, 2, 0, 0); return w.Buf.ToArray(); }
        }
    }

    static bool PreloginMars(byte[] d)
    {
        for (int i = 0; i < d.Length && d[i] != 0xFF; i += 5)
            if (d[i] == 4)
            {
                int off = BinaryPrimitives.ReadUInt16BigEndian(d.AsSpan(i + 1));
                return d[off] == 1;
            }
        return false;
    }

    static byte[] PreloginAnswer(bool mars)
    {
        var opts = new (byte token, byte[] data)[] {
            (0, new byte[] { 0x0A, 0x00, 0x06, 0x40, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { (byte)(mars ? 1 : 0) }) };
        var ms = new MemoryStream();
        int off = opts.Length * 5 + 1;
        foreach (var (token, data) in opts)
        {
            ms.WriteByte(token); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off); ms.WriteByte((byte)(data.Length >> 8)); ms.WriteByte((byte)data.Length);
            off += data.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var (_, data) in opts) ms.Write(data);
        return ms.ToArray();
    }

    static byte[] LoginAnswer()
    {
        var w = new TdsWriter();
        w.EnvChangeString(1, "gambling", "master");
        w.Bytes(new byte[] { 0xE3, 0x08, 0x00, 0x07, 0x05, 0x09, 0x04, 0xD0, 0x00, 0x34, 0x00 });
        w.EnvChangeString(2, "us_english", "");
        // The packet-size change always reports 8000, while the frames sent use the size the
        // client asked for in its login; SQL Server reports the size it actually uses.
        w.EnvChangeString(4, "8000", "4096");
        var ack = new TdsWriter();
        ack.B(1); ack.Bytes(new byte[] { 0x73, 0x0B, 0x00, 0x03 }); ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 0x0A, 0x00, 0x06, 0x40 });
        w.B(0xAD); w.U16((int)ack.Buf.Length); w.Bytes(ack.Buf.ToArray());
        w.Done(0xFD, 0, 0, 0);
        return w.Buf.ToArray();
    }

    // ------------------------------------------------------------------ plain TDS framing

    void ReadExactly(byte[] buf, int count) => net.ReadExactly(buf, 0, count);

    (byte type, byte status, byte[] data) ReadPlainMessage()
    {
        var msg = new MemoryStream(); var hdr = new byte[8];
        byte type = 0, first = 0; bool started = false;
        while (true)
        {
            ReadExactly(hdr, 8);
            int len = BinaryPrimitives.ReadUInt16BigEndian(hdr.AsSpan(2));
            var body = new byte[len - 8]; ReadExactly(body, body.Length);
            if (!started) { type = hdr[0]; first = hdr[1]; started = true; }
            msg.Write(body);
            if ((hdr[1] & 1) != 0) return (type, first, msg.ToArray());
        }
    }

    IEnumerable<byte[]> Packets(byte type, byte[] data)
    {
        int max = packetSize - 8; byte id = 1;
        for (int off = 0; off == 0 || off < data.Length; off += max)
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(off + n >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(2), (ushort)(n + 8));
            p[6] = id++;
            Array.Copy(data, off, p, 8, n);
            yield return p;
            if (data.Length == 0) break;
        }
    }

    void SendPlain(byte type, byte[] data)
    {
        lock (writeLock) foreach (var p in Packets(type, data)) net.Write(p);
    }

    // ------------------------------------------------------------------ MARS (SMP)

    void SmpFrame(byte flags, Session s, uint seq, byte[] payload)
    {
        var h = new byte[16 + (payload?.Length ?? 0)];
        h[0] = 0x53; h[1] = flags;
        BinaryPrimitives.WriteUInt16LittleEndian(h.AsSpan(2), s.Sid);
        BinaryPrimitives.WriteUInt32LittleEndian(h.AsSpan(4), (uint)h.Length);
        BinaryPrimitives.WriteUInt32LittleEndian(h.AsSpan(8), seq);
        BinaryPrimitives.WriteUInt32LittleEndian(h.AsSpan(12), s.OurWindow);
        payload?.CopyTo(h, 16);
        lock (writeLock) net.Write(h);
    }

    void SendSmp(Session s, byte[] data)
    {
        foreach (var p in Packets(0x04, data))
        {
            uint seq;
            lock (s.WindowLock)
            {
                while (s.SendSeq + 1 > s.ClientWindow)
                    if (!Monitor.Wait(s.WindowLock, 30000)) throw new IOException("client window closed");
                seq = ++s.SendSeq;
            }
            SmpFrame(0x08, s, seq, p);
        }
    }

    void RunSmp()
    {
        var hdr = new byte[16];
        while (true)
        {
            ReadExactly(hdr, 16);
            if (hdr[0] != 0x53) throw new IOException("bad SMP header");
            byte flags = hdr[1];
            ushort sid = BinaryPrimitives.ReadUInt16LittleEndian(hdr.AsSpan(2));
            int len = (int)BinaryPrimitives.ReadUInt32LittleEndian(hdr.AsSpan(4));
            uint seq = BinaryPrimitives.ReadUInt32LittleEndian(hdr.AsSpan(8));
            uint window = BinaryPrimitives.ReadUInt32LittleEndian(hdr.AsSpan(12));
            var payload = new byte[len - 16]; ReadExactly(payload, payload.Length);
            if ((flags & 0x01) != 0)
            {
                var ns = new Session { Sid = sid, ClientWindow = window };
                sessions[sid] = ns;
                new Thread(() => Worker(ns)) { IsBackground = true }.Start();
                continue;
            }
            if (!sessions.TryGetValue(sid, out var s)) continue;
            lock (s.WindowLock) { s.ClientWindow = window; Monitor.PulseAll(s.WindowLock); }
            if ((flags & 0x04) != 0)
            {
                sessions.Remove(sid);
                s.Queue.CompleteAdding();
                lock (s.WindowLock) SmpFrame(0x04, s, s.SendSeq, null);
                continue;
            }
            if ((flags & 0x08) == 0) continue;
            s.RecvSeq = seq;
            if (s.RecvSeq + 2 >= s.OurWindow) { s.OurWindow = s.RecvSeq + 1000; lock (s.WindowLock) SmpFrame(0x02, s, s.SendSeq, null); }
            s.Incoming.Write(payload);
            Reassemble(s);
        }
    }

    void Reassemble(Session s)
    {
        var buf = s.Incoming.GetBuffer(); int avail = (int)s.Incoming.Length, pos = 0;
        while (avail - pos >= 8)
        {
            int len = BinaryPrimitives.ReadUInt16BigEndian(buf.AsSpan(pos + 2));
            if (avail - pos < len) break;
            if (!s.MessageStarted) { s.MessageType = buf[pos]; s.MessageStatus = buf[pos + 1]; s.MessageStarted = true; }
            s.Message.Write(buf, pos + 8, len - 8);
            bool eom = (buf[pos + 1] & 1) != 0;
            pos += len;
            if (eom)
            {
                s.Queue.Add((s.MessageType, s.MessageStatus, s.Message.ToArray()));
                s.Message.SetLength(0); s.MessageStarted = false;
            }
        }
        var rest = buf.AsSpan(pos, avail - pos).ToArray();
        s.Incoming.SetLength(0); s.Incoming.Write(rest);
    }

    void Worker(Session s)
    {
        try
        {
            foreach (var (type, status, data) in s.Queue.GetConsumingEnumerable())
            {
                var answer = Handle(type, status, data);
                if (answer != null) SendSmp(s, answer);
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("session failed: " + e); }
    }
}
