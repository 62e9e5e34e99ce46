// Stand-in for the native terminal control that AxBAXILib.AxBaxiCtrl hosts. No terminal, port or
// network is used: every value it reports is computed from what the host gave it, and every
// transaction is approved.
namespace BAXILib
{
    using System;
    using System.Globalization;

    public class BaxiCtrl : IBaxiCtrl
    {
        /// <summary>LastError while the terminal is not open.</summary>
        private const int NotOpenError = 1;

        private _IBaxiCtrlEvents sink;
        private byte[] b2bWaiting;
        private int sessions;

        // What the host sets. Each is readable here, so a host can see what reached the terminal.
        public short CommPort { get; set; } = 1;
        public string LoyaltyInfo { get; set; } = "";
        public string VendorInfo { get; set; } = "";
        public string TerminalID { get; set; } = "";
        public string OperID { get; set; } = "";
        public string ECRSystemVersionNumber { get; set; } = "";
        public short PrinterWidth { get; set; }
        public short DisableBoposDialog { get; set; }
        public short ECR_Cutter { get; set; }
        public string ManualCardData { get; set; } = "";
        public string ExpiryDate { get; set; } = "";
        public string AuthorisationInput { get; set; } = "";
        public short CountryCode { get; set; }
        public short SendDataResponse { get; set; }
        public string CVC { get; set; } = "";
        public short MaxPrintSize { get; set; }
        public short MsgRouterOn { get; set; }
        public string MsgRouterIpAddress { get; set; } = "";
        public short MsgRouterPort { get; set; }

        // What the terminal reports.
        public string CommSettings => "COM" + this.CommPort + ":9600,N,8,1";
        public string DisplayText { get; private set; } = "";
        public string PrintText { get; private set; } = "";
        public string PrintLine { get; private set; } = "";
        public string Timestamp { get; private set; } = "";
        public string CardData { get; private set; } = "";
        public int LastError { get; private set; }
        public int Active { get; private set; }
        public int TotalAmount { get; private set; }
        public string SessionNumber { get; private set; } = "";
        public string StanAuth { get; private set; } = "";
        public int LocalModeResult { get; private set; }
        public string LocalModeResultData { get; private set; } = "";
        public string AuthorisationOutput { get; private set; } = "";
        public string ReceivedSendData { get; private set; } = "";
        public short LastStatus => (short)this.Active;
        public string Version { get; } = "1.0.0";
        public string Term_sw_version { get; } = "0100";
        public string Site { get; } = "1";
        public string PinKeys { get; } = "00";
        public int SystemStatus { get; } = 2;
        public short CardStatus { get; } = 3;
        public short CardReaderStatus { get; } = 4;
        public short PrintSignature { get; } = 5;
        public int VerificationMethod { get; } = 6;
        public int BackupSolution { get; } = 7;
        public int LocalMode { get; } = 8;
        public short ResultAcc { get; } = 9;
        public int LocalModeIssuer { get; } = 10;

        /// <summary>Keeps the host's event sink, as the connection point does on Windows.</summary>
        public void Advise(_IBaxiCtrlEvents sink)
        {
            // Unlike a COM connection point, whose Advise returns a cookie and keeps every sink
            // given to it, this keeps one sink only. A second call replaces the first, and a sink
            // cannot be removed.
            this.sink = sink;
        }

        public int Open()
        {
            this.SetActive(1);
            return 1;
        }

        public int Close()
        {
            this.SetActive(0);
            return 1;
        }

        public int Purchase(int amount, object operID) => this.Transaction("Purchase", amount, operID);
        public int Return(int amount, object operID) => this.Transaction("Return", amount, operID);
        public int Reversal(int amount, object operID) => this.Transaction("Reversal", amount, operID);
        public int Withdraw(int amount, object operID) => this.Transaction("Withdraw", amount, operID);
        public int Deposit(int amount, object operID) => this.Transaction("Deposit", amount, operID);
        public int AddTips(int amount, object operID) => this.Transaction("AddTips", amount, operID);
        public int Capture(int amount, object operID) => this.Transaction("Capture", amount, operID);
        public int AuthorisationDelete(object operID) => this.Transaction("AuthorisationDelete", 0, operID);
        public int Balance(object operID) => this.Transaction("Balance", 0, operID);

        public int Authorisation(int amount, object operID)
        {
            int result = this.Transaction("Authorisation", amount, operID);
            if (result == 1)
            {
                this.AuthorisationOutput = this.AuthorisationInput + ";" + this.LocalModeResult + ";" + this.StanAuth;
            }
            return result;
        }

        public int Cashback(int total, int purchase, object operID)
        {
            return this.Transaction("Cashback", total, operID, "Purchase part " + Money(purchase));
        }

        public int TransferAmount(object type, object operID, int totalAmount, int totalPurchaseAmount, int topUpAmount, string topUpDetails, string data)
        {
            return this.Transaction("TransferAmount", totalAmount, operID,
                "Type " + type, "Purchase part " + Money(totalPurchaseAmount), "Top-up " + Money(topUpAmount), "Top-up details " + topUpDetails, "Data " + data);
        }

        public int TransferAmount_V2(string operID, int type1, int amount1, int type2, int amount2, int type3, int amount3, string data, string articleDetails)
        {
            return this.Transaction("TransferAmount_V2", amount1 + amount2 + amount3, operID,
                "Type " + type1 + " " + Money(amount1), "Type " + type2 + " " + Money(amount2), "Type " + type3 + " " + Money(amount3), "Data " + data, "Articles " + articleDetails);
        }

        public int Administration(int admCode, object operID) => this.Report("Administration " + admCode, operID);
        public int DeviceAttribute(short oP2, object operID) => this.Report("DeviceAttribute " + oP2, operID);

        /// <summary>The terminal answers with what it got.</summary>
        public int SendData(object buffer)
        {
            if (!this.IsOpen())
            {
                return 0;
            }
            this.ReceivedSendData = Convert.ToString(buffer, CultureInfo.InvariantCulture);
            this.sink?.OnSendDataReceived();
            return 1;
        }

        /// <summary>Keeps the first len bytes as the terminal's answer, to be taken with RecvB2B.</summary>
        public int SendB2B(object buffer, ref int len)
        {
            if (!this.IsOpen())
            {
                return 0;
            }
            this.b2bWaiting = new byte[len];
            Array.Copy((byte[])buffer, this.b2bWaiting, len);
            this.sink?.OnRcvB2B();
            return 1;
        }

        public int RecvB2B(object buffer, ref int len)
        {
            if (!this.IsOpen())
            {
                return 0;
            }
            if (this.b2bWaiting == null)
            {
                len = 0;
                return 0;
            }
            this.b2bWaiting.CopyTo((byte[])buffer, 0);
            len = this.b2bWaiting.Length;
            this.b2bWaiting = null;
            return 1;
        }

        private static string Money(int minorUnits)
        {
            return (minorUnits / 100m).ToString("0.00", CultureInfo.InvariantCulture);
        }

        private void SetActive(int active)
        {
            this.Active = active;
            this.sink?.OnStatus(this.LastStatus);
        }

        private bool IsOpen()
        {
            if (this.Active == 0)
            {
                this.LastError = NotOpenError;
                this.sink?.OnError();
            }
            return this.Active != 0;
        }

        /// <summary>An omitted operID arrives as Missing.Value; then the OperID property is the operator.</summary>
        private string Operator(object operID)
        {
            return operID is System.Reflection.Missing ? this.OperID : Convert.ToString(operID, CultureInfo.InvariantCulture);
        }

        private int Transaction(string name, int total, object operID, params string[] details)
        {
            if (!this.IsOpen())
            {
                return 0;
            }
            string oper = this.Operator(operID);
            string card = this.ManualCardData;
            this.TotalAmount = total;
            this.Timestamp = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            this.SessionNumber = (++this.sessions).ToString(CultureInfo.InvariantCulture);
            this.StanAuth = this.sessions.ToString("D6", CultureInfo.InvariantCulture);
            this.LocalModeResult = 0;
            this.DisplayText = name + " " + Money(total);
            this.LocalModeResultData = this.DisplayText + " operator " + oper;
            this.CardData = card.Length > 4 ? new string('*', card.Length - 4) + card.Substring(card.Length - 4) : card;
            this.sink?.OnDisplayText();
            this.Print(name, string.Join("\n", details), "Amount " + Money(total), "Operator " + oper,
                "Session " + this.SessionNumber, this.CardData.Length > 0 ? "Card " + this.CardData : "", "Approved");
            this.sink?.OnLocalMode(this.LocalModeResult, this.LocalModeIssuer, this.LocalModeResultData);
            return 1;
        }

        private int Report(string title, object operID)
        {
            if (!this.IsOpen())
            {
                return 0;
            }
            this.Print(title, "Operator " + this.Operator(operID), "Done");
            return 1;
        }

        private void Print(params string[] lines)
        {
            this.PrintText = string.Join("\n", Array.FindAll(lines, line => line.Length > 0));
            this.PrintLine = lines[lines.Length - 1];
            this.sink?.OnPrinterText();
        }
    }
}
