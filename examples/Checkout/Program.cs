namespace Checkout
{
    using System;
    using System.Reflection;
    using AxBAXILib;

    /// <summary>
    /// Buys the given amount (in minor units) on the terminal, as a point-of-sale program does.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int amount;
            if (args.Length < 1 || !int.TryParse(args[0], out amount))
            {
                Console.WriteLine("usage: Checkout.exe AMOUNT_IN_MINOR_UNITS [OPERATOR_ID]");
                return 2;
            }
            using (AxBaxiCtrl ax = new AxBaxiCtrl())
            {
                BAXILib.BaxiCtrl terminal = new BAXILib.BaxiCtrl();
                // AxHost's part, done by hand: Mono's AxHost has no COM, so GetOcx() and
                // ConnectionPointCookie throw (the cookie again in its finalizer, which ends the
                // process). Instead of AttachInterfaces and CreateSink, hand the control and the
                // event sink over directly.
                typeof(AxBaxiCtrl).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ax, terminal);
                terminal.Advise(new AxBaxiCtrlEventMulticaster(ax));

                ax.OnDisplayText += (sender, e) => Console.WriteLine("Display: " + ax.DisplayText);
                ax.OnPrinterText += (sender, e) => Console.WriteLine("Receipt:\n" + ax.PrintText);
                ax.OnLocalMode += (sender, e) => Console.WriteLine("Result " + e.result + ", issuer " + e.issuer + ": " + e.resultData);
                ax.OnError += (sender, e) => Console.WriteLine("Error " + ax.LastError);

                Console.WriteLine("Open: " + ax.Open());
                int result = args.Length > 1 ? ax.Purchase(amount, args[1]) : ax.Purchase(amount);
                Console.WriteLine("Purchase: " + result);
                Console.WriteLine("Close: " + ax.Close());
            }
            return 0;
        }
    }
}
