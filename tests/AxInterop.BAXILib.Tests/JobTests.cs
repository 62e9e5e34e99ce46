/*
 * Runs each job of AxBaxiCtrl against a BaxiCtrl terminal. xUnit builds a new instance of the test
 * class for every test and disposes it afterwards, so every test gets a fresh terminal, counter
 * and list. The constructor sets ax's private ocx field by reflection and advises the terminal
 * with an AxBaxiCtrlEventMulticaster, so calls on ax reach terminal and the terminal's events come
 * back as ax events. Assertions read ax to check the path through the wrapper, or terminal
 * directly to check that a setting arrived.
 */
namespace AxBAXILib.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using BAXILib;
    using Xunit;

    /// <summary>
    /// Each job of AxBaxiCtrl, on the stand-in terminal, attached as examples/Checkout does it.
    /// </summary>
    public sealed class JobTests : IDisposable
    {
        /// <summary>
        /// Read directly where a test must see what arrived at the terminal rather than what ax
        /// reports.
        /// </summary>
        private readonly BaxiCtrl terminal = new BaxiCtrl();
        private readonly AxBaxiCtrl ax = new AxBaxiCtrl();
        /// <summary>
        /// Filled by the handler added in the constructor, one entry per transaction in call order;
        /// Report jobs and calls made before Open raise no OnLocalMode in BaxiCtrl, so they add
        /// nothing.
        /// </summary>
        private readonly List<string> localModeData = new List<string>();

        public JobTests()
        {
            // AxHost's part under Mono, which has no COM (see examples/Checkout).
            typeof(AxBaxiCtrl).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.ax, this.terminal);
            // Without this, BaxiCtrl's sink stays null and every event it raises is skipped, so no
            // ax handler would run.
            this.terminal.Advise(new AxBaxiCtrlEventMulticaster(this.ax));
            this.ax.OnLocalMode += (sender, e) => this.localModeData.Add(e.resultData);
        }

        /// <summary>
        /// xUnit calls this after each test, so each test's ax is disposed while terminal is simply
        /// dropped.
        /// </summary>
        public void Dispose()
        {
            this.ax.Dispose();
        }

        /// <summary>
        /// Each case gives the job's name, the amount it should leave in TotalAmount, and the call
        /// without and with an operator argument; AuthorisationDelete and Balance take no amount,
        /// so BaxiCtrl records 0 for them. Purchase is covered by its own test.
        /// </summary>
        public static IEnumerable<object[]> Transactions()
        {
            yield return Case("Return", 250, ax => ax.Return(250), (ax, oper) => ax.Return(250, oper));
            yield return Case("Reversal", 251, ax => ax.Reversal(251), (ax, oper) => ax.Reversal(251, oper));
            yield return Case("Withdraw", 252, ax => ax.Withdraw(252), (ax, oper) => ax.Withdraw(252, oper));
            yield return Case("Deposit", 253, ax => ax.Deposit(253), (ax, oper) => ax.Deposit(253, oper));
            yield return Case("AddTips", 254, ax => ax.AddTips(254), (ax, oper) => ax.AddTips(254, oper));
            yield return Case("Authorisation", 255, ax => ax.Authorisation(255), (ax, oper) => ax.Authorisation(255, oper));
            yield return Case("Capture", 256, ax => ax.Capture(256), (ax, oper) => ax.Capture(256, oper));
            yield return Case("AuthorisationDelete", 0, ax => ax.AuthorisationDelete(), (ax, oper) => ax.AuthorisationDelete(oper));
            yield return Case("Balance", 0, ax => ax.Balance(), (ax, oper) => ax.Balance(oper));
        }

        /// <summary>
        /// BaxiCtrl only prints a receipt for these (title, operator, Done) and raises no
        /// OnLocalMode, so the theory checks PrintText alone; each title carries the code passed, 5
        /// or 3.
        /// </summary>
        public static IEnumerable<object[]> Reports()
        {
            yield return new object[] { "Administration 5", (Func<AxBaxiCtrl, int>)(ax => ax.Administration(5)), (Func<AxBaxiCtrl, object, int>)((ax, oper) => ax.Administration(5, oper)) };
            yield return new object[] { "DeviceAttribute 3", (Func<AxBaxiCtrl, int>)(ax => ax.DeviceAttribute(3)), (Func<AxBaxiCtrl, object, int>)((ax, oper) => ax.DeviceAttribute(3, oper)) };
        }

        /// <summary>
        /// BaxiCtrl's Open sets Active to 1 and its Close sets it to 0, each raising OnStatus with
        /// LastStatus, which is Active cast to short, so the two calls yield 1 then 0.
        /// </summary>
        [Fact]
        public void OpenAndCloseReportTheSessionAndItsStatus()
        {
            List<short> statuses = new List<short>();
            this.ax.OnStatus += (sender, e) => statuses.Add(e.status);

            Assert.Equal(1, this.ax.Open());
            Assert.Equal(1, this.ax.Active);
            Assert.Equal(1, this.ax.Close());
            Assert.Equal(0, this.ax.Active);
            Assert.Equal(new short[] { 1, 0 }, statuses);
        }

        /// <summary>
        /// 12500 minor units show as 125.00 because BaxiCtrl divides by 100 and formats two
        /// decimals. The call with no operator falls back to the OperID property, 17; the second
        /// passes 0042 as text, keeping its leading zeros, and leaves OperID unchanged. seen gets
        /// DisplayText then PrintText per purchase, so indexes 2 and 3 belong to the second one,
        /// whose session is 2 and whose receipt drops the empty details and card lines.
        /// </summary>
        [Fact]
        public void PurchaseReachesTheTerminalAndRaisesItsEvents()
        {
            List<string> seen = new List<string>();
            _IBaxiCtrlEvents_OnLocalModeEvent local = null;
            this.ax.OnDisplayText += (sender, e) => seen.Add(this.ax.DisplayText);
            this.ax.OnPrinterText += (sender, e) => seen.Add(this.ax.PrintText);
            this.ax.OnLocalMode += (sender, e) => local = e;
            this.ax.OperID = "17";
            this.ax.Open();

            Assert.Equal(1, this.ax.Purchase(12500));
            Assert.Equal("Purchase 125.00 operator 17", this.localModeData[0]);
            Assert.Equal(1, this.ax.Purchase(300, "0042"));
            Assert.Equal("Purchase 3.00 operator 0042", this.localModeData[1]);
            Assert.Equal("17", this.ax.OperID);
            Assert.Equal(300, this.ax.TotalAmount);
            Assert.Equal("Purchase 3.00", seen[2]);
            Assert.Equal("Purchase\nAmount 3.00\nOperator 0042\nSession 2\nApproved", seen[3]);
            Assert.Equal(0, local.result);
            Assert.Equal(this.terminal.LocalModeIssuer, local.issuer);
            Assert.Equal("Purchase 3.00 operator 0042", local.resultData);
        }

        /// <summary>
        /// plain runs first, so localModeData[0] is its result and ends with the OperID property
        /// 17; withOperator then passes 9 for that call only. DisplayText is the name, a space and
        /// the amount, e.g. Return 2.50 for 250.
        /// </summary>
        [Theory]
        [MemberData(nameof(Transactions))]
        public void EachTransactionGoesThroughBothOverloads(string name, int amount, Func<AxBaxiCtrl, int> plain, Func<AxBaxiCtrl, object, int> withOperator)
        {
            this.ax.OperID = "17";
            this.ax.Open();

            Assert.Equal(1, plain(this.ax));
            Assert.Equal(amount, this.ax.TotalAmount);
            Assert.StartsWith(name + " ", this.ax.DisplayText);
            Assert.Equal(1, withOperator(this.ax, "9"));
            Assert.EndsWith(" operator 17", this.localModeData[0]);
            Assert.EndsWith(" operator 9", this.localModeData[1]);
        }

        /// <summary>
        /// With OperID 17, Administration(5) prints Administration 5, Operator 17 and Done joined
        /// by newlines; the second call overwrites PrintText with operator 9.
        /// </summary>
        [Theory]
        [MemberData(nameof(Reports))]
        public void EachReportGoesThroughBothOverloads(string title, Func<AxBaxiCtrl, int> plain, Func<AxBaxiCtrl, object, int> withOperator)
        {
            this.ax.OperID = "17";
            this.ax.Open();

            Assert.Equal(1, plain(this.ax));
            Assert.Equal(title + "\nOperator 17\nDone", this.ax.PrintText);
            Assert.Equal(1, withOperator(this.ax, "9"));
            Assert.Equal(title + "\nOperator 9\nDone", this.ax.PrintText);
        }

        /// <summary>
        /// The first int is the total and the second the purchase part: Cashback(1500, 1000) leaves
        /// TotalAmount 1500 and prints Purchase part 10.00 as a detail line ahead of Amount 15.00,
        /// so swapped arguments fail both assertions.
        /// </summary>
        [Fact]
        public void CashbackSendsTotalThenPurchase()
        {
            this.ax.Open();

            this.ax.Cashback(1500, 1000);
            Assert.Equal(1500, this.ax.TotalAmount);
            Assert.StartsWith("Cashback\nPurchase part 10.00\nAmount 15.00\n", this.ax.PrintText);
            this.ax.Cashback(2500, 2000, "9");
            Assert.Equal(2500, this.ax.TotalAmount);
            Assert.StartsWith("Cashback\nPurchase part 20.00\nAmount 25.00\nOperator 9\n", this.ax.PrintText);
        }

        /// <summary>
        /// On an approved authorisation BaxiCtrl joins AuthorisationInput, LocalModeResult and
        /// StanAuth with semicolons; every transaction sets LocalModeResult to 0, and StanAuth is
        /// the session counter padded to six digits, 000001 for this first one, giving
        /// ref-1;0;000001.
        /// </summary>
        [Fact]
        public void AuthorisationTakesItsInputAndGivesItsOutput()
        {
            this.ax.Open();

            this.ax.AuthorisationInput = "ref-1";
            this.ax.Authorisation(700);
            Assert.Equal("ref-1;0;" + this.ax.StanAuth, this.ax.AuthorisationOutput);
        }

        /// <summary>
        /// TransferAmount's total is its third argument, 1000 or 10.00, with purchase 800 and
        /// top-up 200 as detail lines. TransferAmount_V2 has no total argument, so BaxiCtrl sums
        /// the three amounts, 100 + 200 + 400 = 700, printed 7.00. Distinct values in every slot
        /// make any swapped argument change the receipt.
        /// </summary>
        [Fact]
        public void TransferAmountsKeepEveryArgumentInItsPlace()
        {
            this.ax.Open();

            this.ax.TransferAmount("T", "9", 1000, 800, 200, "phone", "d");
            Assert.Equal(1000, this.ax.TotalAmount);
            Assert.StartsWith("TransferAmount\nType T\nPurchase part 8.00\nTop-up 2.00\nTop-up details phone\nData d\nAmount 10.00\nOperator 9\n", this.ax.PrintText);
            this.ax.TransferAmount_V2("8", 1, 100, 2, 200, 3, 400, "d", "a");
            Assert.Equal(700, this.ax.TotalAmount);
            Assert.StartsWith("TransferAmount_V2\nType 1 1.00\nType 2 2.00\nType 3 4.00\nData d\nArticles a\nAmount 7.00\nOperator 8\n", this.ax.PrintText);
        }

        /// <summary>
        /// BaxiCtrl stores the buffer in ReceivedSendData before raising OnSendDataReceived, so the
        /// handler already reads hello. SendDataResponse is set-only in IBaxiCtrl, so it is checked
        /// on terminal.
        /// </summary>
        [Fact]
        public void SendDataIsReceivedAndAnswered()
        {
            string received = null;
            this.ax.OnSendDataReceived += (sender, e) => received = this.ax.ReceivedSendData;
            this.ax.Open();

            Assert.Equal(1, this.ax.SendData("hello"));
            Assert.Equal("hello", received);
            this.ax.SendDataResponse = 5;
            Assert.Equal(5, this.terminal.SendDataResponse);
        }

        /// <summary>
        /// SendB2B keeps only the first len bytes, 3 of the 4 given, and raises OnRcvB2B before
        /// returning, so RecvB2B runs inside the handler: it copies those 3 bytes into taken, sets
        /// takenLength to 3 and returns 1. The fourth byte of taken stays 0, showing that the 10
        /// was not sent.
        /// </summary>
        [Fact]
        public void B2BAnswerIsTakenWithItsLength()
        {
            byte[] taken = new byte[16];
            int takenLength = taken.Length;
            int taking = -1;
            this.ax.OnRcvB2B += (sender, e) => taking = this.ax.RecvB2B(taken, ref takenLength);
            this.ax.Open();

            int length = 3;
            Assert.Equal(1, this.ax.SendB2B(new byte[] { 7, 8, 9, 10 }, ref length));
            Assert.Equal(1, taking);
            Assert.Equal(3, takenLength);
            Assert.Equal(new byte[] { 7, 8, 9, 0 }, taken.Take(4));
        }

        /// <summary>
        /// The first group has getters in IBaxiCtrl and is read back through ax; the second group
        /// is set-only there, so it is read from terminal. The 16-digit ManualCardData is masked by
        /// the next transaction as twelve asterisks and its last four digits.
        /// </summary>
        [Fact]
        public void SettingsReachTheTerminal()
        {
            this.ax.CommPort = 3;
            this.ax.TerminalID = "T1";
            this.ax.OperID = "O1";
            this.ax.VendorInfo = "V1";
            this.ax.LoyaltyInfo = "L1";
            this.ax.ECRSystemVersionNumber = "E1";
            Assert.Equal(new object[] { (short)3, "T1", "O1", "V1", "L1", "E1" },
                new object[] { this.ax.CommPort, this.ax.TerminalID, this.ax.OperID, this.ax.VendorInfo, this.ax.LoyaltyInfo, this.ax.ECRSystemVersionNumber });

            this.ax.PrinterWidth = 40;
            this.ax.DisableBoposDialog = 1;
            this.ax.ECR_Cutter = 2;
            this.ax.ManualCardData = "4111111111111111";
            this.ax.ExpiryDate = "1228";
            this.ax.CountryCode = 578;
            this.ax.CVC = "123";
            this.ax.MaxPrintSize = 600;
            this.ax.MsgRouterOn = 1;
            this.ax.MsgRouterIpAddress = "127.0.0.1";
            this.ax.MsgRouterPort = 6001;
            Assert.Equal(new object[] { (short)40, (short)1, (short)2, "4111111111111111", "1228", (short)578, "123", (short)600, (short)1, "127.0.0.1", (short)6001 },
                new object[] { this.terminal.PrinterWidth, this.terminal.DisableBoposDialog, this.terminal.ECR_Cutter, this.terminal.ManualCardData, this.terminal.ExpiryDate, this.terminal.CountryCode, this.terminal.CVC, this.terminal.MaxPrintSize, this.terminal.MsgRouterOn, this.terminal.MsgRouterIpAddress, this.terminal.MsgRouterPort });

            this.ax.Open();
            this.ax.Purchase(100);
            Assert.Equal("************1111", this.ax.CardData);
        }

        /// <summary>
        /// The Purchase before Open fails and leaves LastError at BaxiCtrl's not-open code; the
        /// Purchase after Open fills Timestamp, SessionNumber, StanAuth, PrintLine and
        /// LocalModeResultData. Each readout of ax must equal the terminal's value in the same
        /// position, with ax.CtlSite paired with t.Site.
        /// </summary>
        [Fact]
        public void ReadOutsAreTheTerminalsValues()
        {
            this.ax.Purchase(100); // before Open, so that LastError is set
            this.ax.Open();
            this.ax.Purchase(100);

            BaxiCtrl t = this.terminal;
            Assert.Equal(
                new object[] { t.CommSettings, t.Timestamp, t.LastError, t.LocalMode, t.Version, t.LocalModeResult, t.LocalModeIssuer, t.VerificationMethod, t.SessionNumber, t.BackupSolution, t.Term_sw_version, t.Site, t.StanAuth, t.CardStatus, t.LastStatus, t.PinKeys, t.PrintSignature, t.SystemStatus, t.CardReaderStatus, t.PrintLine, t.ResultAcc, t.LocalModeResultData },
                new object[] { this.ax.CommSettings, this.ax.Timestamp, this.ax.LastError, this.ax.LocalMode, this.ax.Version, this.ax.LocalModeResult, this.ax.LocalModeIssuer, this.ax.VerificationMethod, this.ax.SessionNumber, this.ax.BackupSolution, this.ax.Term_sw_version, this.ax.CtlSite, this.ax.StanAuth, this.ax.CardStatus, this.ax.LastStatus, this.ax.PinKeys, this.ax.PrintSignature, this.ax.SystemStatus, this.ax.CardReaderStatus, this.ax.PrintLine, this.ax.ResultAcc, this.ax.LocalModeResultData });
        }

        /// <summary>
        /// Without Open, Active is 0, so BaxiCtrl sets LastError to 1 and raises OnError before
        /// returning 0; the handler reads LastError during that event.
        /// </summary>
        [Fact]
        public void TransactionBeforeOpenFailsWithAnError()
        {
            int errorSeen = 0;
            this.ax.OnError += (sender, e) => errorSeen = this.ax.LastError;

            Assert.Equal(0, this.ax.Purchase(100));
            Assert.NotEqual(0, errorSeen);
        }

        /// <summary>
        /// Packs the four values in the order the theory's parameters take them, since MemberData
        /// supplies object arrays.
        /// </summary>
        private static object[] Case(string name, int amount, Func<AxBaxiCtrl, int> plain, Func<AxBaxiCtrl, object, int> withOperator)
        {
            return new object[] { name, amount, plain, withOperator };
        }
    }
}
