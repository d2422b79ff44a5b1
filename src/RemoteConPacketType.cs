namespace RCONServerLib
{
    /// <summary>
    /// The type field as ParsePacket reads it from the wire, numbered as RemoteConPacket.PacketType
    /// numbers the same field.
    /// </summary>
    public enum RemoteConPacketType
    {
        ServerMessage = 0,
        Events = 1,
        Command = 2,
        Login = 3
    }
}
