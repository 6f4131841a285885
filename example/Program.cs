using System;


namespace PDA
{
    /// <summary>
    /// Prints the settings that Configure loads from Configure.txt in the working directory. Values
    /// given as arguments, in the order ServerIp servicePort Account Password Database, are saved
    /// first.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length > 0)
                Configure.ServerIp = args[0];
            if (args.Length > 1)
                Configure.servicePort = int.Parse(args[1]);
            if (args.Length > 2)
                Configure.Account = args[2];
            if (args.Length > 3)
                Configure.Password = args[3];
            if (args.Length > 4)
                Configure.Database = args[4];
            if (args.Length > 0)
                Configure.Save();

            Console.WriteLine("servicePort: " + Configure.servicePort);
            Console.WriteLine("ServerIp: " + Configure.ServerIp);
            Console.WriteLine("Account: " + Configure.Account);
            Console.WriteLine("Password: " + Configure.Password);
            Console.WriteLine("Database: " + Configure.Database);
        }
    }
}
