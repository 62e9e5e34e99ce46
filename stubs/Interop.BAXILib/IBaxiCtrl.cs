// Stand-in for the interop assembly of the native terminal control (Interop.BAXILib), which
// cannot be had here. It declares only the members that AxBAXILib.AxBaxiCtrl calls, with the
// accessors it uses.
namespace BAXILib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unlike an interface in a type-library interop assembly, which carries ComImport and Guid,
    /// this is a plain managed interface, so no call on it goes through COM.
    /// </summary>
    public interface IBaxiCtrl
    {
        short CommPort { get; set; }
        string CommSettings { get; }
        string DisplayText { get; }
        string PrintText { get; }
        string Timestamp { get; }
        string CardData { get; }
        string LoyaltyInfo { get; set; }
        string VendorInfo { get; set; }
        int LastError { get; }
        int LocalMode { get; }
        int Active { get; }
        string Version { get; }
        int LocalModeResult { get; }
        int LocalModeIssuer { get; }
        int VerificationMethod { get; }
        string SessionNumber { get; }
        int BackupSolution { get; }
        string TerminalID { get; set; }
        string Term_sw_version { get; }
        short PrinterWidth { set; }
        short DisableBoposDialog { set; }
        short ECR_Cutter { set; }
        string Site { get; }
        string StanAuth { get; }
        string ManualCardData { set; }
        string ExpiryDate { set; }
        string AuthorisationOutput { get; }
        string AuthorisationInput { set; }
        string OperID { get; set; }
        short CountryCode { set; }
        string ReceivedSendData { get; }
        short SendDataResponse { set; }
        short CardStatus { get; }
        short LastStatus { get; }
        string PinKeys { get; }
        string CVC { set; }
        short PrintSignature { get; }
        int SystemStatus { get; }
        short CardReaderStatus { get; }
        short MaxPrintSize { set; }
        string PrintLine { get; }
        int TotalAmount { get; }
        short ResultAcc { get; }
        string LocalModeResultData { get; }
        string ECRSystemVersionNumber { get; set; }
        short MsgRouterOn { set; }
        string MsgRouterIpAddress { set; }
        short MsgRouterPort { set; }

        int AuthorisationDelete([Optional] object operID);
        int Balance([Optional] object operID);
        int SendData(object buffer);
        int TransferAmount(object type, object operID, int totalAmount, int totalPurchaseAmount, int topUpAmount, string topUpDetails, string data);
        int TransferAmount_V2(string operID, int type1, int amount1, int type2, int amount2, int type3, int amount3, string data, string articleDetails);
        int Close();
        int Purchase(int amount, [Optional] object operID);
        int Return(int amount, [Optional] object operID);
        int Reversal(int amount, [Optional] object operID);
        int Withdraw(int amount, [Optional] object operID);
        int Cashback(int total, int purchase, [Optional] object operID);
        int Administration(int admCode, [Optional] object operID);
        int DeviceAttribute(short oP2, [Optional] object operID);
        int Deposit(int amount, [Optional] object operID);
        int AddTips(int amount, [Optional] object operID);
        int Authorisation(int amount, [Optional] object operID);
        int Capture(int amount, [Optional] object operID);
        int SendB2B(object buffer, ref int len);
        int RecvB2B(object buffer, ref int len);
        int Open();
    }

    /// <summary>
    /// The native control's event source interface: one call for each event of AxBaxiCtrl.
    /// </summary>
    public interface _IBaxiCtrlEvents
    {
        void OnDisplayText();
        void OnPrinterText();
        void OnLocalMode(int result, int issuer, string resultData);
        void OnStatus(short status);
        void OnError();
        void OnSendDataReceived();
        void OnRcvB2B();
    }
}
