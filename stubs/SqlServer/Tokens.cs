// Stand-in for SQL Server: builds the token stream of one TDS reply (little-endian values).
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    internal class Tokens
    {
        private readonly MemoryStream _data = new MemoryStream();

        public int Length { get { return (int)_data.Length; } }

        public byte[] ToArray() { return _data.ToArray(); }

        public Tokens Bytes(params byte[] bytes)
        {
            _data.Write(bytes, 0, bytes.Length);
            return this;
        }

        public Tokens UShort(int value)
        {
            return Bytes((byte)value, (byte)(value >> 8));
        }

        public Tokens BVarChar(string text)
        {
            return Bytes((byte)text.Length).Bytes(Encoding.Unicode.GetBytes(text));
        }

        public Tokens Done(ushort status, ushort command, long count)
        {
            return Bytes(0xFD).UShort(status).UShort(command).Bytes(BitConverter.GetBytes(count));
        }

        public Tokens Error(int number, string message)
        {
            Tokens body = new Tokens().Bytes(BitConverter.GetBytes(number)).Bytes(1, 16)
                .UShort(message.Length).Bytes(Encoding.Unicode.GetBytes(message))
                .BVarChar("localhost").BVarChar("").Bytes(BitConverter.GetBytes(1));
            return Bytes(0xAA).UShort(body.Length).Bytes(body.ToArray());
        }
    }
}
