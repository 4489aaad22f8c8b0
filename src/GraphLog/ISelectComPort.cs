/*
 * Callbacks that pass a chosen serial port pair with baud rate, or a work mode.
 */
namespace GraphLog
{
    public interface ISelectComPort
    {
        void setSelectedComPort(string port_A, string port_B, int baud);
    }

    public interface ISelectWorkMode
    {
        void setSelectedWorkMode(string workMode);
    }
}
