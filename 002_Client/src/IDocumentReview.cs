#pragma warning disable 1591

[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IDocumentReview")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface IDocumentReview {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentReview/CreateTicket", ReplyAction="http://tempuri.org/IDocumentReview/CreateTicketResponse")]
    CreateTicketResponse CreateTicket(CreateTicketRequest request);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IDocumentReview/UpdateTicket")]
    void UpdateTicket(string action, string comment, int id);
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class CreateTicketRequest {
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class CreateTicketResponse {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/", Order=0)]
    public System.Nullable<int> @int;
}

#pragma warning restore 1591
