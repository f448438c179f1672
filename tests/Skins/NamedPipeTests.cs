/*
 * Round-trips values through a NamedPipeClient and NamedPipeServer pair joined on a fresh pipe
 * name. Pair runs the server's WaitForConnection and its reads on a pool task while the client
 * connects and writes on the test thread. It then waits for the server side before closing both
 * ends. The tests cover the typed writers and readers, a struct sent by value, a value that
 * arrives in two pieces, end of stream after the client closes, and a negative string length.
 */
using BridaLio.Skins.Helpers;
using System;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace BridaLio.Tests.Skins
{
    public class NamedPipeTests
    {
        /// <summary>
        /// Fields of three different types check that a struct written with Write comes back field
        /// for field through Read(out).
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Point3
        {
            public int X;
            public double Y;
            public long Z;
        }

        private static void Pair(Action<NamedPipeClient> client, Action<NamedPipeServer> server)
        {
            // A new GUID in the name keeps this pair from joining any other test's pipe or a
            // leftover one.
            string name = "tests-" + Guid.NewGuid().ToString("N");
            var s = new NamedPipeServer(name, PipeDirection.InOut);
            // The server has to wait on another thread; otherwise Connect on this thread would
            // have no listener to join.
            var serverSide = Task.Run(() => { s.WaitForConnection(); server(s); });
            var c = new NamedPipeClient(".", name, PipeDirection.InOut);
            c.Connect();
            client(c);
            try
            {
                // If the server side faulted, Wait rethrows its assertion failure here. The 10
                // second limit fails the test instead of hanging when the server never finishes.
                Assert.True(serverSide.Wait(10000));
            }
            finally
            {
                c.Close();
                s.Close();
            }
        }

        [Fact]
        public void ValuesCrossThePipeUnchanged()
        {
            // The 3002 characters are all non-ASCII, so the payload is long and its byte count
            // differs from its character count. The empty string written later checks the
            // zero-length case.
            string text = "订单" + new string('单', 3000);
            var point = new Point3 { X = 1, Y = 2.5, Z = -3 };
            Point3 got = default(Point3);
            string gotText = null;
            int gotInt = 0;
            long gotLong = 0;
            float gotFloat = 0;
            double gotDouble = 0;
            Pair(c =>
            {
                c.WriteInt(-7);
                c.Write(long.MaxValue);
                c.WriteFloat(1.5f);
                c.WriteDouble(Math.PI);
                c.WriteString(text);
                c.WriteString("");
                c.Write(point);
            }, s =>
            {
                gotInt = s.ReadInt();
                gotLong = s.ReadLong();
                gotFloat = s.ReadFloat();
                gotDouble = s.ReadDouble();
                gotText = s.ReadString();
                // The server reads in exactly the order and with exactly the types the client
                // wrote.
                Assert.Equal("", s.ReadString());
                s.Read(out got);
            });
            Assert.Equal(-7, gotInt);
            Assert.Equal(long.MaxValue, gotLong);
            Assert.Equal(1.5f, gotFloat);
            Assert.Equal(Math.PI, gotDouble);
            Assert.Equal(text, gotText);
            Assert.Equal(point, got);
        }

        [Fact]
        public void ValueArrivingInPiecesIsWaitedForAndAClosedPipeEndsTheRead()
        {
            // These are the four bytes of -7. The client sends two, flushes, pauses 300 ms and
            // then sends the other two, so ReadInt must wait for the rest rather than return
            // early.
            byte[] bytes = BitConverter.GetBytes(-7);
            int got = 0;
            Exception error = null;
            Pair(c =>
            {
                c.Write(bytes, 0, 2);
                c.Stream.Flush();
                Thread.Sleep(300);
                c.Write(bytes, 2, 2);
                // Only two more bytes are sent before the close. The second ReadInt therefore gets
                // half a value and must end with EndOfStreamException.
                c.Write(bytes, 0, 2);
                c.Close();
            }, s =>
            {
                got = s.ReadInt();
                error = Record.Exception(() => s.ReadInt());
            });
            Assert.Equal(-7, got);
            Assert.IsType<EndOfStreamException>(error);
        }

        [Fact]
        public void NegativeStringLengthIsRefused()
        {
            Exception error = null;
            // The -1 written here is read by ReadString as the string length, and ReadString must
            // refuse it with InvalidDataException.
            Pair(c => c.WriteInt(-1), s => error = Record.Exception(() => s.ReadString()));
            Assert.IsType<InvalidDataException>(error);
        }
    }
}
