/*
 * Holds one connection's address, port, connect time and machine number and name.
 */
using FluentFTP;
using System;


namespace PDA
{
    internal class ConnectionInfo
    {
        public string ip;
        public string port;
        public DateTime connectTime;
        public string machine_no = "";
        public string machine_name = "";
    }
}
