/*
 * Converts a packet to and from a flat byte array. Byte 0 holds event_id, bytes 1–4 hold frame in
 * BitConverter's machine byte order, byte 5 holds the args length and the args follow. serialize
 * and deserialize use this same layout.
 */
using System;
using ExitGames.Client.Photon;

// base class of all packet types
public class NestPhotonEventPacket
{
    // first in our protocol
    public int frame;
    public byte event_id;
    public byte[] args;
    
    public static object deserialize(byte[] bytes)
    {
        NestPhotonEventPacket pa = new NestPhotonEventPacket();
        pa.event_id = bytes[0];
        pa.frame = BitConverter.ToInt32(bytes, 1);
        // The length byte sets how many args bytes follow, so a length of 3 reads bytes 6 to 8.
        byte argsLength = bytes[5];
        pa.args = new byte[argsLength];
        for (int i = 0; i < argsLength; i++) {
           pa.args[i] = bytes[6+i];
        }
        return pa;
    }
    
    public static byte[] serialize(Object customType) {
        NestPhotonEventPacket pa = (NestPhotonEventPacket)customType;
        // A null args is written as length 0, giving a 6-byte header-only array.
        byte argsLength = (pa.args == null) ? (byte)0 : (byte)pa.args.Length;
        byte[] bytes = new byte[1 + 4 + 1 + argsLength];
        // seriaize packet header
        bytes[0] = pa.event_id;
        Buffer.BlockCopy(BitConverter.GetBytes(pa.frame), 0, bytes, 1, 4);
        bytes[5] = argsLength;
        
        // and packet body
        for (int i = 0; i < argsLength; i++) {
            bytes[6+i] = pa.args[i];
        }
          
        return bytes;
    }
}
