using System;
using Agilent.SA.Instrument.Shared;

namespace Cdma1xevdoMode.Example
{
    /// <summary>
    /// An example host: loads the 1xEV-DO mode, then reads typed keys and SCPI until quit.
    /// Arguments: [measurement name] [--family N8973A|P897XA|N7624A]
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string measName = null;
            var family = ProductFamilyEnum.Unspecified;
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--family" && i + 1 < args.Length)
                {
                    family = (ProductFamilyEnum)Enum.Parse(typeof(ProductFamilyEnum), args[++i], true);
                }
                else
                {
                    measName = args[i];
                }
            }
            var host = ModeHost.Start(measName, family, Console.Out);
            host.PrintStart();
            string line;
            while ((line = Console.ReadLine()) != null && host.Run(line))
            {
            }
        }
    }
}
