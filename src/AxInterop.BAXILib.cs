/*
 * Lets a Windows Forms form host a native ActiveX control and use it as a .NET component.
 * AxBaxiCtrl derives from AxHost, which creates the COM object from the class id. AttachInterfaces
 * then casts that object to BAXILib.IBaxiCtrl and stores it in ocx. Every property accessor and
 * method checks ocx, throws AxHost.InvalidActiveXStateException when it is null, and otherwise
 * forwards to the interface, using reflection with System.Reflection.Missing.Value for overloads
 * that leave out operID. Events flow the other way: CreateSink registers an
 * AxBaxiCtrlEventMulticaster as the sink for BAXILib._IBaxiCtrlEvents, and each callback on it
 * calls a RaiseOn method of the parent that fires the matching .NET event.
 */
namespace AxBAXILib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    // ActiveX Control's wrapper.
    [AxHost.ClsidAttribute("{2c15b017-9308-44cd-90c5-772e9ae01090}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("OnDisplayText")]
    public class AxBaxiCtrl : AxHost
    {
        /// <summary>
        /// The native control seen through its IBaxiCtrl interface. It stays null until
        /// AttachInterfaces succeeds, and stays null if GetOcx or the cast throws; every member
        /// below then throws InvalidActiveXStateException instead of reaching the control.
        /// </summary>
        private BAXILib.IBaxiCtrl ocx;
        /// <summary>
        /// Sink object the native control calls back. CreateSink assigns it before creating the
        /// cookie, so it is set even when the subscription itself then fails.
        /// </summary>
        private AxBaxiCtrlEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the connection-point subscription, used by DetachSink to disconnect. It stays
        /// null if CreateSink fails; DetachSink then hits a null reference, and its catch discards
        /// that exception.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Passes the class id to AxHost, which creates the native object from it; this string must
        /// name the same class as the ClsidAttribute above, braces aside. ocx is not set here but
        /// later in AttachInterfaces, so any member used straight after construction throws.
        /// </summary>
        public AxBaxiCtrl() : 
                base("2c15b017-9308-44cd-90c5-772e9ae01090")
        {
        }

        /// <summary>
        /// Dispatch id 2 links this wrapper property to the control's CommPort. The getter and
        /// setter guard ocx separately and report PropertyGet or PropertySet in the exception.
        /// Hidden serialization keeps the designer from reading and saving the value with the form.
        /// </summary>
        [DispId(((int)(2)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CommPort
        {
            get
            {
                if ((this.ocx == null))
                {
                    // The exception carries the member name and the kind of access, so a caller
                    // can see which call reached the wrapper before the control was attached.
                    throw new AxHost.InvalidActiveXStateException("CommPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CommPort;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CommPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CommPort = value;
            }
        }

        
        /// <summary>
        /// Read-only, because only a getter is declared. Each read goes to the control, and the
        /// wrapper caches nothing.
        /// </summary>
        [DispId(((int)(3)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CommSettings
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CommSettings", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CommSettings;
            }
        }

        
        /// <summary>
        /// Read-only text fetched on each read. OnDisplayText passes empty EventArgs, so any text a
        /// handler wants has to come from properties like this one.
        /// </summary>
        [DispId(((int)(4)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DisplayText
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DisplayText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DisplayText;
            }
        }

        
        /// <summary>
        /// Read-only string at dispatch id 5, returned exactly as the control supplies it.
        /// </summary>
        [DispId(((int)(5)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PrintText
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrintText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintText;
            }
        }

        
        /// <summary>
        /// Returned as the string the control supplies; the wrapper does no parsing or conversion
        /// to a date type.
        /// </summary>
        [DispId(((int)(6)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Timestamp
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Timestamp", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Timestamp;
            }
        }

        
        /// <summary>
        /// Read-only. The string comes from the control on each read, and the wrapper keeps no copy
        /// in a field.
        /// </summary>
        [DispId(((int)(7)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CardData
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CardData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CardData;
            }
        }

        
        /// <summary>
        /// Readable and writable. The setter passes the string to the control as given, including
        /// null or empty, with no validation in the wrapper.
        /// </summary>
        [DispId(((int)(8)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LoyaltyInfo
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LoyaltyInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LoyaltyInfo;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LoyaltyInfo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LoyaltyInfo = value;
            }
        }

        /// <summary>
        /// Same read-write shape as LoyaltyInfo, at dispatch id 9; any check on the value is left
        /// to the control.
        /// </summary>
        [DispId(((int)(9)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VendorInfo
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VendorInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VendorInfo;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VendorInfo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VendorInfo = value;
            }
        }
        
        /// <summary>
        /// Integer read from the control on demand. The methods below return their own int results,
        /// and the wrapper never combines those with this value.
        /// </summary>
        [DispId(((int)(10)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LastError
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LastError", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastError;
            }
        }

        /// <summary>
        /// Read-only int at dispatch id 11, returned unchanged.
        /// </summary>
        [DispId(((int)(11)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LocalMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LocalMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocalMode;
            }
        }

        
        /// <summary>
        /// Exposed as an int rather than a bool, so callers compare the number themselves; the
        /// wrapper applies no mapping.
        /// </summary>
        [DispId(((int)(12)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Active
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Active;
            }
        }
        
        /// <summary>
        /// String reported by the control and read each time, so it reflects the attached native
        /// instance.
        /// </summary>
        [DispId(((int)(13)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Version
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Version;
            }
        }

        /// <summary>
        /// Read-only int at dispatch id 14. The OnLocalMode event object also carries a result
        /// value, filled from the callback's arguments rather than from this property.
        /// </summary>
        [DispId(((int)(14)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LocalModeResult
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LocalModeResult", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocalModeResult;
            }
        }

        /// <summary>
        /// Read-only int at dispatch id 15. The issuer field of the OnLocalMode event object is
        /// filled from the callback's arguments, not from here.
        /// </summary>
        [DispId(((int)(15)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LocalModeIssuer
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LocalModeIssuer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocalModeIssuer;
            }
        }

        /// <summary>
        /// Returned as a raw int; no enum for its values is defined in this file.
        /// </summary>
        [DispId(((int)(16)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VerificationMethod
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VerificationMethod", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VerificationMethod;
            }
        }

        
        /// <summary>
        /// Kept as a string, so leading zeros or non-digit characters arrive exactly as the control
        /// returns them.
        /// </summary>
        [DispId(((int)(17)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SessionNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SessionNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SessionNumber;
            }
        }

        /// <summary>
        /// Read-only int at dispatch id 18, passed through unchanged.
        /// </summary>
        [DispId(((int)(18)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int BackupSolution
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BackupSolution", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackupSolution;
            }
        }
        
        
        /// <summary>
        /// Read-write string. The getter asks the control rather than echoing a stored copy, so it
        /// reports the control's current value.
        /// </summary>
        [DispId(((int)(19)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string TerminalID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TerminalID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TerminalID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TerminalID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TerminalID = value;
            }
        }
        
        /// <summary>
        /// Read-only string at dispatch id 20; the name keeps the interface's own spelling,
        /// underscores included.
        /// </summary>
        [DispId(((int)(20)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Term_sw_version
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Term_sw_version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Term_sw_version;
            }
        }
        
        /// <summary>
        /// Write-only, with no getter. Browsable(false) keeps it out of the property grid, which
        /// would have no value to show. Setting it before the control is attached throws.
        /// </summary>
        [DispId(((int)(21)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual short PrinterWidth
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrinterWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrinterWidth = value;
            }
        }
        
        /// <summary>
        /// Write-only short, hidden from the grid. The value goes to the control unchanged, with no
        /// range check in the wrapper.
        /// </summary>
        [DispId(((int)(22)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual short DisableBoposDialog
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DisableBoposDialog", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DisableBoposDialog = value;
            }
        }
        
        /// <summary>
        /// Write-only short at dispatch id 23. The wrapper cannot read it back, so a caller that
        /// needs the value later must keep its own.
        /// </summary>
        [DispId(((int)(23)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual short ECR_Cutter
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ECR_Cutter", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ECR_Cutter = value;
            }
        }
        
        /// <summary>
        /// Returns the control's Site string under another name, because the inherited
        /// Component.Site property already uses that name with a different type.
        /// </summary>
        [DispId(((int)(24)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CtlSite
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlSite", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Site;
            }
        }

        
        /// <summary>
        /// Read-only string at dispatch id 25, returned as given.
        /// </summary>
        [DispId(((int)(25)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string StanAuth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StanAuth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StanAuth;
            }
        }
        
        /// <summary>
        /// Write-only, Browsable(false) and not serialized, so the string never appears in the
        /// property grid or in designer-written form code.
        /// </summary>
        [DispId(((int)(26)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual string ManualCardData
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ManualCardData", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ManualCardData = value;
            }
        }
        
        
        /// <summary>
        /// Write-only string; no date format is checked or converted here.
        /// </summary>
        [DispId(((int)(27)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual string ExpiryDate
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ExpiryDate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ExpiryDate = value;
            }
        }
        
        /// <summary>
        /// Read-only string at dispatch id 28. It sits next to the write-only AuthorisationInput at
        /// id 29, and the wrapper does not link the two.
        /// </summary>
        [DispId(((int)(28)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string AuthorisationOutput
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AuthorisationOutput", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AuthorisationOutput;
            }
        }

        /// <summary>
        /// Write-only string passed straight to the control.
        /// </summary>
        [DispId(((int)(29)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual string AuthorisationInput
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AuthorisationInput", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AuthorisationInput = value;
            }
        }

        /// <summary>
        /// Read-write string. It is separate from the operID arguments of the methods below, which
        /// are passed per call; the wrapper never feeds one into the other.
        /// </summary>
        [DispId(((int)(30)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OperID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OperID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OperID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OperID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OperID = value;
            }
        }
        
        /// <summary>
        /// Write-only short, so only values from -32768 to 32767 can be passed; the wrapper adds no
        /// further check.
        /// </summary>
        [DispId(((int)(31)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual short CountryCode
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CountryCode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CountryCode = value;
            }
        }
        
        /// <summary>
        /// Read-only string. OnSendDataReceived passes empty EventArgs, so a handler of that event
        /// reads any data from the control through properties such as this one.
        /// </summary>
        [DispId(((int)(32)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ReceivedSendData
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReceivedSendData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReceivedSendData;
            }
        }
        
        /// <summary>
        /// Write-only short at dispatch id 33.
        /// </summary>
        [DispId(((int)(33)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual short SendDataResponse
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SendDataResponse", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SendDataResponse = value;
            }
        }

        /// <summary>
        /// Read-only short, fetched fresh from the control on every read.
        /// </summary>
        [DispId(((int)(34)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CardStatus
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CardStatus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CardStatus;
            }
        }

        /// <summary>
        /// Read-only short. OnStatus hands a status value to its handlers in an event object,
        /// filled from the callback's argument rather than from this property.
        /// </summary>
        [DispId(((int)(35)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastStatus
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LastStatus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastStatus;
            }
        }
        
        /// <summary>
        /// Read-only string at dispatch id 36, returned unchanged.
        /// </summary>
        [DispId(((int)(36)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PinKeys
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PinKeys", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PinKeys;
            }
        }

        
        /// <summary>
        /// Write-only and hidden from both the property grid and designer serialization. The value
        /// is handed to the control and is not held in any field of this class.
        /// </summary>
        [DispId(((int)(37)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual string CVC
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CVC", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CVC = value;
            }
        }
        
        /// <summary>
        /// Read-only short, returned as the control gives it.
        /// </summary>
        [DispId(((int)(38)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PrintSignature
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrintSignature", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintSignature;
            }
        }
        
        /// <summary>
        /// Read-only int at dispatch id 39.
        /// </summary>
        [DispId(((int)(39)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SystemStatus
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SystemStatus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SystemStatus;
            }
        }
        
        /// <summary>
        /// Read-only short at dispatch id 40.
        /// </summary>
        [DispId(((int)(40)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CardReaderStatus
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CardReaderStatus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CardReaderStatus;
            }
        }
        
        /// <summary>
        /// Write-only short at dispatch id 41; like every setter here, it throws if ocx is not yet
        /// set.
        /// </summary>
        [DispId(((int)(41)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual short MaxPrintSize
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MaxPrintSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MaxPrintSize = value;
            }
        }
        
        /// <summary>
        /// Read-only string at dispatch id 42.
        /// </summary>
        [DispId(((int)(42)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PrintLine
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrintLine", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintLine;
            }
        }
        
        /// <summary>
        /// Read-only int. The wrapper returns the raw number and applies no scaling or currency
        /// handling.
        /// </summary>
        [DispId(((int)(43)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TotalAmount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TotalAmount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TotalAmount;
            }
        }
        
        /// <summary>
        /// Read-only short at dispatch id 44.
        /// </summary>
        [DispId(((int)(44)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ResultAcc
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ResultAcc", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ResultAcc;
            }
        }
        
        /// <summary>
        /// Read-only string at dispatch id 45. The OnLocalMode event object carries its own
        /// resultData field, filled from the callback's arguments.
        /// </summary>
        [DispId(((int)(45)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LocalModeResultData
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LocalModeResultData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocalModeResultData;
            }
        }
        
        /// <summary>
        /// Dispatch ids jump here from 45 to 0x41, which is 65. Each id stands for the control's
        /// own id for the member, so the gap is not one to close. Readable and writable.
        /// </summary>
        [DispId(((int)(0x41)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ECRSystemVersionNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ECRSystemVersionNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ECRSystemVersionNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ECRSystemVersionNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ECRSystemVersionNumber = value;
            }
        }
        
        /// <summary>
        /// Write-only short at dispatch id 0x42, which is 66.
        /// </summary>
        [DispId(((int)(0x42)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual short MsgRouterOn
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MsgRouterOn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MsgRouterOn = value;
            }
        }

        /// <summary>
        /// Write-only string; no address syntax is checked here.
        /// </summary>
        [DispId(((int)(0x43)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual string MsgRouterIpAddress
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MsgRouterIpAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MsgRouterIpAddress = value;
            }
        }
        
        /// <summary>
        /// Write-only short at 0x44, which is 68. A port above 32767 does not fit; for example,
        /// 40000 needs an unchecked cast and arrives as -25536.
        /// </summary>
        [DispId(((int)(0x44)))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual short MsgRouterPort
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MsgRouterPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MsgRouterPort = value;
            }
        }
        
        /// <summary>
        /// Raised through RaiseOnOnDisplayText when the native control calls the sink's
        /// OnDisplayText, with this wrapper as sender and empty args. As the DefaultEvent, it is
        /// the handler the designer creates on double-click.
        /// </summary>
        public event System.EventHandler OnDisplayText;
        
        /// <summary>
        /// Fired from the sink's OnPrinterText with empty EventArgs; handlers read any text they
        /// need from the control's properties.
        /// </summary>
        public event System.EventHandler OnPrinterText;
        
        /// <summary>
        /// Uses its own delegate type, so handlers receive result, issuer and resultData in a
        /// _IBaxiCtrlEvents_OnLocalModeEvent.
        /// </summary>
        public event _IBaxiCtrlEvents_OnLocalModeEventHandler OnLocalMode;
        
        /// <summary>
        /// Handlers receive the short status wrapped in a _IBaxiCtrlEvents_OnStatusEvent.
        /// </summary>
        public event _IBaxiCtrlEvents_OnStatusEventHandler OnStatus;

        /// <summary>
        /// Carries no error detail in its args; a handler has to ask the control, for example
        /// through LastError.
        /// </summary>
        public event System.EventHandler OnError;
        
        /// <summary>
        /// Fired from the sink's OnSendDataReceived with empty args.
        /// </summary>
        public event System.EventHandler OnSendDataReceived;
        
        /// <summary>
        /// Fired from the sink's OnRcvB2B with empty args; the data itself is fetched with RecvB2B.
        /// </summary>
        public event System.EventHandler OnRcvB2B;

        /// <summary>
        /// Overload without operID. The interface method is found by name and invoked through
        /// reflection with Missing.Value as its only argument, so the control treats the optional
        /// parameter as not supplied. Exceptions from the control arrive wrapped in
        /// TargetInvocationException, unlike the overload below, which calls the interface
        /// directly.
        /// </summary>
        public virtual int AuthorisationDelete()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AuthorisationDelete", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // One slot per interface parameter, and Missing.Value fills the operID slot.
            object[] paramsArray = new object[] {
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            // Looked up on every call; the wrapper caches no MethodInfo.
            System.Reflection.MethodInfo methInfo = target.GetMethod("AuthorisationDelete");
            // Invoke returns the int result boxed as an object, and the cast unboxes it.
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct interface call. operID is typed object and passed through unchanged, so null or
        /// any value the control accepts can be given.
        /// </summary>
        public virtual int AuthorisationDelete(object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AuthorisationDelete", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.AuthorisationDelete(operID);
            return result;
        }
        
        /// <summary>
        /// Same reflective pattern as AuthorisationDelete(), with Missing.Value standing for the
        /// absent operID.
        /// </summary>
        public virtual int Balance()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Balance", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("Balance");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call that passes the caller's operID through.
        /// </summary>
        public virtual int Balance(object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Balance", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Balance(operID);
            return result;
        }
        
        /// <summary>
        /// Single overload. buffer is passed as an object straight to the control, and the int
        /// result is returned unchanged.
        /// </summary>
        public virtual int SendData(object buffer)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SendData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SendData(buffer);
            return result;
        }
        
        /// <summary>
        /// Forwards all seven arguments in order. type and operID are object, the three amounts are
        /// int, and no check here relates totalAmount to totalPurchaseAmount or topUpAmount.
        /// </summary>
        public virtual int TransferAmount(object type, object operID, int totalAmount, int totalPurchaseAmount, int topUpAmount, string topUpDetails, string data)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TransferAmount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.TransferAmount(type, operID, totalAmount, totalPurchaseAmount, topUpAmount, topUpDetails, data);
            return result;
        }
        
        /// <summary>
        /// Takes three type and amount pairs in fixed slots, plus operID as a string rather than an
        /// object. Arguments reach the control in the same order, with no summing or validation in
        /// the wrapper.
        /// </summary>
        public virtual int TransferAmount_V2(string operID, int type1, int amount1, int type2, int amount2, int type3, int amount3, string data, string articleDetails)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TransferAmount_V2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.TransferAmount_V2(operID, type1, amount1, type2, amount2, type3, amount3, data, articleDetails);
            return result;
        }
        
        /// <summary>
        /// Forwards to the control's Close and returns its int. It leaves ocx and the event
        /// connection in place, so events can still be raised afterwards if the control sends them.
        /// </summary>
        public virtual int Close()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Close();
            return result;
        }
        
        /// <summary>
        /// Builds the array {amount, Missing.Value}. For example, Purchase(500) invokes the
        /// interface's Purchase with 500 and operID left out.
        /// </summary>
        public virtual int Purchase(int amount)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Purchase", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    amount,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            // GetMethod matches by name alone, and the array length must equal the interface
            // method's parameter count for Invoke to accept it.
            System.Reflection.MethodInfo methInfo = target.GetMethod("Purchase");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call; any exception from the control propagates unwrapped.
        /// </summary>
        public virtual int Purchase(int amount, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Purchase", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Purchase(amount, operID);
            return result;
        }
        
        /// <summary>
        /// Reflective overload. Return(250) invokes the interface's Return with {250,
        /// Missing.Value}.
        /// </summary>
        public virtual int Return(int amount)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Return", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    amount,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("Return");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call with the caller's operID.
        /// </summary>
        public virtual int Return(int amount, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Return", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Return(amount, operID);
            return result;
        }
        
        /// <summary>
        /// Reflective overload. amount is boxed as an int, and Missing.Value stands for operID.
        /// </summary>
        public virtual int Reversal(int amount)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Reversal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    amount,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("Reversal");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call with the caller's operID.
        /// </summary>
        public virtual int Reversal(int amount, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Reversal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Reversal(amount, operID);
            return result;
        }
        
        /// <summary>
        /// Reflective overload with Missing.Value in the operID slot; results come back unboxed
        /// from Invoke.
        /// </summary>
        public virtual int Withdraw(int amount)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Withdraw", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    amount,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("Withdraw");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call with the caller's operID.
        /// </summary>
        public virtual int Withdraw(int amount, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Withdraw", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Withdraw(amount, operID);
            return result;
        }
        
        /// <summary>
        /// Three slots here. Cashback(1000, 800) invokes the interface with {1000, 800,
        /// Missing.Value}, and the wrapper does not check how total and purchase relate.
        /// </summary>
        public virtual int Cashback(int total, int purchase)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Cashback", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    total,
                    purchase,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("Cashback");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call passing total, purchase and operID in that order.
        /// </summary>
        public virtual int Cashback(int total, int purchase, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Cashback", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Cashback(total, purchase, operID);
            return result;
        }
        
        /// <summary>
        /// admCode is passed as given; which codes are accepted is decided by the control.
        /// </summary>
        public virtual int Administration(int admCode)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Administration", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    admCode,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("Administration");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call with the caller's operID.
        /// </summary>
        public virtual int Administration(int admCode, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Administration", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Administration(admCode, operID);
            return result;
        }
        
        /// <summary>
        /// oP2 is boxed as a short, which matches the interface's parameter type as the reflective
        /// Invoke requires.
        /// </summary>
        public virtual int DeviceAttribute(short oP2)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeviceAttribute", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    oP2,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("DeviceAttribute");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call with the caller's operID.
        /// </summary>
        public virtual int DeviceAttribute(short oP2, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeviceAttribute", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.DeviceAttribute(oP2, operID);
            return result;
        }

        /// <summary>
        /// Reflective overload. For example, Deposit(100) invokes the interface with {100,
        /// Missing.Value}.
        /// </summary>
        public virtual int Deposit(int amount)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Deposit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    amount,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("Deposit");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call with the caller's operID.
        /// </summary>
        public virtual int Deposit(int amount, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Deposit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Deposit(amount, operID);
            return result;
        }
        
        /// <summary>
        /// Reflective overload with operID left out through Missing.Value.
        /// </summary>
        public virtual int AddTips(int amount)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddTips", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    amount,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("AddTips");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call with the caller's operID.
        /// </summary>
        public virtual int AddTips(int amount, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddTips", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.AddTips(amount, operID);
            return result;
        }
        
        /// <summary>
        /// Reflective overload. Errors from the control surface as TargetInvocationException here,
        /// not as the raw exception.
        /// </summary>
        public virtual int Authorisation(int amount)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Authorisation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    amount,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("Authorisation");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call with the caller's operID.
        /// </summary>
        public virtual int Authorisation(int amount, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Authorisation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Authorisation(amount, operID);
            return result;
        }
        
        /// <summary>
        /// Reflective overload with Missing.Value in the operID slot.
        /// </summary>
        public virtual int Capture(int amount)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Capture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    amount,
                    System.Reflection.Missing.Value};
            System.Type target = typeof(BAXILib.IBaxiCtrl);
            System.Reflection.MethodInfo methInfo = target.GetMethod("Capture");
            int result = ((int)(methInfo.Invoke(this.ocx, paramsArray)));
            return result;
        }
        
        /// <summary>
        /// Direct call with the caller's operID.
        /// </summary>
        public virtual int Capture(int amount, object operID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Capture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Capture(amount, operID);
            return result;
        }
        
        /// <summary>
        /// len is passed by ref, so the control can change it. Read it after the call rather than
        /// assuming it still holds the value passed in.
        /// </summary>
        public virtual int SendB2B(object buffer, ref int len)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SendB2B", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SendB2B(buffer, ref len);
            return result;
        }
        
        /// <summary>
        /// Same shape as SendB2B. buffer goes to the control as an object, and any length the
        /// control reports comes back through the by-ref len.
        /// </summary>
        public virtual int RecvB2B(object buffer, ref int len)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RecvB2B", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.RecvB2B(buffer, ref len);
            return result;
        }

        /// <summary>
        /// Forwards to the control's Open. Like every method here, it needs AttachInterfaces to
        /// have set ocx; before that it throws InvalidActiveXStateException.
        /// </summary>
        public virtual int Open()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.Open();
            return result;
        }
        
        /// <summary>
        /// AxHost override that subscribes to the control's events. The multicaster is created
        /// first because the cookie needs the sink object. It reads ocx, so it depends on
        /// AttachInterfaces having run. Any failure is caught and dropped, which leaves cookie null
        /// and means no events are raised.
        /// </summary>
        protected override void CreateSink()
        {
            // Create the event manager
            try
            {
                this.eventMulticaster = new AxBaxiCtrlEventMulticaster(this);
                // Registers eventMulticaster with the control's connection point for
                // _IBaxiCtrlEvents; Disconnect on this cookie later ends the subscription.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(BAXILib._IBaxiCtrlEvents));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// Ends the event subscription and discards any exception, including the null reference
        /// when CreateSink never set cookie. cookie is not cleared afterwards.
        /// </summary>
        protected override void DetachSink()
        {
            // Disconnect the event manager
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost override that fills ocx. If GetOcx or the cast throws, the catch leaves ocx
        /// unchanged, and the members above keep throwing InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // Get a cast interface from the native OCX object
            try
            {
                this.ocx = ((BAXILib.IBaxiCtrl)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Called by the multicaster. When nothing is subscribed, the null check makes it a no-op.
        /// </summary>
        internal void RaiseOnOnDisplayText(object sender, System.EventArgs e)
        {
            if ((this.OnDisplayText != null))
            {
                this.OnDisplayText(sender, e);
            }
        }
        
        /// <summary>
        /// Passes sender and args on unchanged; the multicaster always supplies the parent as
        /// sender.
        /// </summary>
        internal void RaiseOnOnPrinterText(object sender, System.EventArgs e)
        {
            if ((this.OnPrinterText != null))
            {
                this.OnPrinterText(sender, e);
            }
        }
        
        /// <summary>
        /// Passes on the event object that the multicaster built from the callback's three
        /// arguments.
        /// </summary>
        internal void RaiseOnOnLocalMode(object sender, _IBaxiCtrlEvents_OnLocalModeEvent e)
        {
            if ((this.OnLocalMode != null))
            {
                this.OnLocalMode(sender, e);
            }
        }
        
        /// <summary>
        /// Hands the status object on to subscribers; nothing happens when no handler is attached.
        /// </summary>
        internal void RaiseOnOnStatus(object sender, _IBaxiCtrlEvents_OnStatusEvent e)
        {
            if ((this.OnStatus != null))
            {
                this.OnStatus(sender, e);
            }
        }
        
        /// <summary>
        /// Raised with empty args; nothing happens when no handler is attached.
        /// </summary>
        internal void RaiseOnOnError(object sender, System.EventArgs e)
        {
            if ((this.OnError != null))
            {
                this.OnError(sender, e);
            }
        }

        /// <summary>
        /// Passes the multicaster's sender and empty args to any subscribers.
        /// </summary>
        internal void RaiseOnOnSendDataReceived(object sender, System.EventArgs e)
        {
            if ((this.OnSendDataReceived != null))
            {
                this.OnSendDataReceived(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the multicaster's sender and empty args to any subscribers.
        /// </summary>
        internal void RaiseOnOnRcvB2B(object sender, System.EventArgs e)
        {
            if ((this.OnRcvB2B != null))
            {
                this.OnRcvB2B(sender, e);
            }
        }
    }

    /// <summary>
    /// Handler signature for OnLocalMode. The second argument is the plain class below, not an
    /// EventArgs subclass.
    /// </summary>
    public delegate void _IBaxiCtrlEvents_OnLocalModeEventHandler(object sender, _IBaxiCtrlEvents_OnLocalModeEvent e);

    /// <summary>
    /// Holds the three values of one OnLocalMode callback. The fields are public and writable, and
    /// every subscribed handler gets the same instance, so one handler's change is seen by the
    /// handlers after it.
    /// </summary>
    public class _IBaxiCtrlEvents_OnLocalModeEvent
    {
        /// <summary>
        /// The callback's result argument, stored as given.
        /// </summary>
        public int result;

        /// <summary>
        /// The callback's issuer argument, stored as given.
        /// </summary>
        public int issuer;

        /// <summary>
        /// The callback's resultData string, stored as given, null included.
        /// </summary>
        public string resultData;

        /// <summary>
        /// Copies the three callback arguments into the fields; it does no validation.
        /// </summary>
        public _IBaxiCtrlEvents_OnLocalModeEvent(int result, int issuer, string resultData)
        {
            this.result = result;
            this.issuer = issuer;
            this.resultData = resultData;
        }
    }

    /// <summary>
    /// Handler signature for OnStatus, taking the status holder below as its second argument.
    /// </summary>
    public delegate void _IBaxiCtrlEvents_OnStatusEventHandler(object sender, _IBaxiCtrlEvents_OnStatusEvent e);

    /// <summary>
    /// Holds the single short of one OnStatus callback; every subscribed handler receives the same
    /// instance.
    /// </summary>
    public class _IBaxiCtrlEvents_OnStatusEvent
    {
        /// <summary>
        /// Public and writable, so a handler can change what later handlers see.
        /// </summary>
        public short status;

        public _IBaxiCtrlEvents_OnStatusEvent(short status)
        {
            this.status = status;
        }
    }

    /// <summary>
    /// The event sink handed to the native control: each call of _IBaxiCtrlEvents is raised as the
    /// matching event of the parent AxBaxiCtrl.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxBaxiCtrlEventMulticaster : BAXILib._IBaxiCtrlEvents
    {
        /// <summary>
        /// Set once in the constructor and never null-checked, so the multicaster must be built
        /// with a live AxBaxiCtrl before any callback arrives.
        /// </summary>
        private AxBaxiCtrl parent;

        /// <summary>
        /// CreateSink calls this with the wrapper itself as the parent.
        /// </summary>
        public AxBaxiCtrlEventMulticaster(AxBaxiCtrl parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Called by the native control. It creates fresh empty EventArgs on each call and raises
        /// OnDisplayText with the parent as sender.
        /// </summary>
        public virtual void OnDisplayText()
        {
            this.parent.RaiseOnOnDisplayText(this.parent, new System.EventArgs());
        }

        /// <summary>
        /// Same pattern for OnPrinterText: new empty args and the parent as sender.
        /// </summary>
        public virtual void OnPrinterText()
        {
            this.parent.RaiseOnOnPrinterText(this.parent, new System.EventArgs());
        }

        /// <summary>
        /// Packs the three callback arguments into a new event object on every call, so handlers
        /// never share an object across callbacks.
        /// </summary>
        public virtual void OnLocalMode(int result, int issuer, string resultData)
        {
            this.parent.RaiseOnOnLocalMode(this.parent, new _IBaxiCtrlEvents_OnLocalModeEvent(result, issuer, resultData));
        }

        /// <summary>
        /// Wraps the short status in a new holder on each call before raising OnStatus.
        /// </summary>
        public virtual void OnStatus(short status)
        {
            this.parent.RaiseOnOnStatus(this.parent, new _IBaxiCtrlEvents_OnStatusEvent(status));
        }

        /// <summary>
        /// Raises OnError with empty args; the callback has no parameters to pass on.
        /// </summary>
        public virtual void OnError()
        {
            this.parent.RaiseOnOnError(this.parent, new System.EventArgs());
        }

        /// <summary>
        /// Raises OnSendDataReceived with empty args and the parent as sender.
        /// </summary>
        public virtual void OnSendDataReceived()
        {
            this.parent.RaiseOnOnSendDataReceived(this.parent, new System.EventArgs());
        }

        /// <summary>
        /// Raises OnRcvB2B with empty args; data is fetched separately through RecvB2B.
        /// </summary>
        public virtual void OnRcvB2B()
        {
            this.parent.RaiseOnOnRcvB2B(this.parent, new System.EventArgs());
        }
    }
}
