namespace NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DBDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DBData", Namespace="http://tempuri.org/", Order=0)]
        public NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequestBody Body;
        
        public DBDataRequest() {
        }
        
        public DBDataRequest(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DBDataRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string JsonStrType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string JsonStr;
        
        public DBDataRequestBody() {
        }
        
        public DBDataRequestBody(string JsonStrType, string JsonStr) {
            this.JsonStrType = JsonStrType;
            this.JsonStr = JsonStr;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DBDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DBDataResponse", Namespace="http://tempuri.org/", Order=0)]
        public NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataResponseBody Body;
        
        public DBDataResponse() {
        }
        
        public DBDataResponse(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DBDataResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoCallRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoCall", Namespace="http://tempuri.org/", Order=0)]
        public NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequestBody Body;
        
        public DoCallRequest() {
        }
        
        public DoCallRequest(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DoCallRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string callJsonStr;
        
        public DoCallRequestBody() {
        }
        
        public DoCallRequestBody(string callJsonStr) {
            this.callJsonStr = callJsonStr;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoCallResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoCallResponse", Namespace="http://tempuri.org/", Order=0)]
        public NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallResponseBody Body;
        
        public DoCallResponse() {
        }
        
        public DoCallResponse(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.DoCallResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DoCallResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DoCallResult;
        
        public DoCallResponseBody() {
        }
        
        public DoCallResponseBody(string DoCallResult) {
            this.DoCallResult = DoCallResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TestDoCallResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestDoCallResponse", Namespace="http://tempuri.org/", Order=0)]
        public NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallResponseBody Body;
        
        public TestDoCallResponse() {
        }
        
        public TestDoCallResponse(NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService.TestDoCallResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class TestDoCallResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string TestDoCallResult;
        
        public TestDoCallResponseBody() {
        }
        
        public TestDoCallResponseBody(string TestDoCallResult) {
            this.TestDoCallResult = TestDoCallResult;
        }
    }
}
