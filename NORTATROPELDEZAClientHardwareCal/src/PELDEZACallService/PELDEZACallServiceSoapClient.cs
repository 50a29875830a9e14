namespace NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService {
    using System.Runtime.Serialization;
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DBDataResponseBody {
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DBDataResult;
        
        public DBDataResponseBody() {
        }
        
        public DBDataResponseBody(string DBDataResult) {
            this.DBDataResult = DBDataResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TestDoCallRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestDoCall", Namespace="http://tempuri.org/", Order=0)]
        public NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequestBody Body;
        
        public TestDoCallRequest() {
        }
        
        public TestDoCallRequest(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class TestDoCallRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SerNo;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string RoomId;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string DoctorId;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int ModelId;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string BtnState;
        
        public TestDoCallRequestBody() {
        }
        
        public TestDoCallRequestBody(string SerNo, string RoomId, string DoctorId, int ModelId, string BtnState) {
            this.SerNo = SerNo;
            this.RoomId = RoomId;
            this.DoctorId = DoctorId;
            this.ModelId = ModelId;
            this.BtnState = BtnState;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PELDEZACallService.PELDEZACallServiceSoap")]
    public interface PELDEZACallServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoCall", ReplyAction="*")]
        NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallResponse DoCall(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoCall", ReplyAction="*")]
        System.Threading.Tasks.Task<NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallResponse> DoCallAsync(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DBData", ReplyAction="*")]
        NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataResponse DBData(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DBData", ReplyAction="*")]
        System.Threading.Tasks.Task<NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataResponse> DBDataAsync(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TestDoCall", ReplyAction="*")]
        NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallResponse TestDoCall(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TestDoCall", ReplyAction="*")]
        System.Threading.Tasks.Task<NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallResponse> TestDoCallAsync(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PELDEZACallServiceSoapClient : System.ServiceModel.ClientBase<NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap>, NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap {
        public PELDEZACallServiceSoapClient() {
        }
        public PELDEZACallServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PELDEZACallServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PELDEZACallServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PELDEZACallServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallResponse NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap.DoCall(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequest request) {
            return base.Channel.DoCall(request);
        }
        
        public string DoCall(string callJsonStr) {
            NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequest inValue = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequest();
            inValue.Body = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequestBody();
            inValue.Body.callJsonStr = callJsonStr;
            NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallResponse retVal = ((NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap)(this)).DoCall(inValue);
            return retVal.Body.DoCallResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallResponse> NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap.DoCallAsync(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequest request) {
            return base.Channel.DoCallAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallResponse> DoCallAsync(string callJsonStr) {
            NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequest inValue = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequest();
            inValue.Body = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequestBody();
            inValue.Body.callJsonStr = callJsonStr;
            return ((NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap)(this)).DoCallAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataResponse NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap.DBData(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequest request) {
            return base.Channel.DBData(request);
        }
        
        public string DBData(string JsonStrType, string JsonStr) {
            NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequest inValue = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequest();
            inValue.Body = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequestBody();
            inValue.Body.JsonStrType = JsonStrType;
            inValue.Body.JsonStr = JsonStr;
            NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataResponse retVal = ((NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap)(this)).DBData(inValue);
            return retVal.Body.DBDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataResponse> NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap.DBDataAsync(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequest request) {
            return base.Channel.DBDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataResponse> DBDataAsync(string JsonStrType, string JsonStr) {
            NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequest inValue = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequest();
            inValue.Body = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequestBody();
            inValue.Body.JsonStrType = JsonStrType;
            inValue.Body.JsonStr = JsonStr;
            return ((NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap)(this)).DBDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallResponse NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap.TestDoCall(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequest request) {
            return base.Channel.TestDoCall(request);
        }
        
        public string TestDoCall(string SerNo, string RoomId, string DoctorId, int ModelId, string BtnState) {
            NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequest inValue = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequest();
            inValue.Body = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequestBody();
            inValue.Body.SerNo = SerNo;
            inValue.Body.RoomId = RoomId;
            inValue.Body.DoctorId = DoctorId;
            inValue.Body.ModelId = ModelId;
            inValue.Body.BtnState = BtnState;
            NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallResponse retVal = ((NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap)(this)).TestDoCall(inValue);
            return retVal.Body.TestDoCallResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallResponse> NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap.TestDoCallAsync(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequest request) {
            return base.Channel.TestDoCallAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallResponse> TestDoCallAsync(string SerNo, string RoomId, string DoctorId, int ModelId, string BtnState) {
            NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequest inValue = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequest();
            inValue.Body = new NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallRequestBody();
            inValue.Body.SerNo = SerNo;
            inValue.Body.RoomId = RoomId;
            inValue.Body.DoctorId = DoctorId;
            inValue.Body.ModelId = ModelId;
            inValue.Body.BtnState = BtnState;
            return ((NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.PELDEZACallServiceSoap)(this)).TestDoCallAsync(inValue);
        }
    }
}
