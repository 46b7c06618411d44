#pragma warning disable 1591

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class DocumentReviewClient : System.ServiceModel.ClientBase<IDocumentReview>, IDocumentReview {
    
    public DocumentReviewClient() {
    }
    
    public DocumentReviewClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public DocumentReviewClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public DocumentReviewClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public DocumentReviewClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    CreateTicketResponse IDocumentReview.CreateTicket(CreateTicketRequest request) {
        return base.Channel.CreateTicket(request);
    }
    
    public System.Nullable<int> CreateTicket() {
        CreateTicketRequest inValue = new CreateTicketRequest();
        CreateTicketResponse retVal = ((IDocumentReview)(this)).CreateTicket(inValue);
        return retVal.@int;
    }
    
    public void UpdateTicket(string action, string comment, int id) {
        base.Channel.UpdateTicket(action, comment, id);
    }
}
#pragma warning restore 1591
