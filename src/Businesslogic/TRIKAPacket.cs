/*
 * Holds one decoded reply: the type chosen from its command byte and the payload found between the
 * frame's header and trailer.
 */
using System;
using System.Text;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class TRIKAPacket
    {
        public enum TRIKAPacketType { STATUS_RESPONSE, MEASURMENTS_RESPONSE, HEADER_RESPONSE };
        private byte[] data;
        public TRIKAPacketType packetType;

        public TRIKAPacket(TRIKAPacketType type, byte[] data)
        {
            packetType = type;
            // Keeps the caller's array itself, and Data returns that same reference, so a change
            // made through either one is seen by both.
            this.data = data;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Type: " + Convert.ToString(packetType) + "\n");
            sb.Append("Data: ");
            // Bytes print as unpadded hex (0x0A gives "a").
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(Convert.ToString(data[i], 16) + ", ");
            }
            return sb.ToString();
        }

        public TRIKAPacketType PacketType
        {
            get
            {
                return packetType;
            }
        }

        public byte[] Data
        {
            get
            {
                return data;
            }
        }
    }
}
