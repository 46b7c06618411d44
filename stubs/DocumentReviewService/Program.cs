// Stand-in for the document review workflow service (a WF4 workflow service with a SQL instance
// store, neither of which Mono has): one WCF host on http://localhost:8080/ serving the client's
// Common and DocumentReview contracts. As the workflow host it registers one shared
// MyInstanceStoreParticpant and keeps each open instance's persisted values in memory.
using System;
using System.Activities;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using Client;
using Extensions;

namespace DocumentReviewService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class DocumentReviewService : ICommonService, IDocumentReview
    {
        static readonly XName TicketIdName = XName.Get("{http://docreview.example/DocumentReview}TicketId");
        readonly MyInstanceStoreParticpant participant = new MyInstanceStoreParticpant();
        readonly Dictionary<Guid, IDictionary<XName, object>> instanceStore = new Dictionary<Guid, IDictionary<XName, object>>();
        int lastTicketId;

        WorkflowInvoker Host(CodeActivity activity)
        {
            WorkflowInvoker invoker = new WorkflowInvoker(activity);
            invoker.Extensions.Add(participant);
            return invoker;
        }

        public CreateTicketResponse CreateTicket(CreateTicketRequest request)
        {
            WorkflowInvoker instance = Host(new SetTicket { TicketId = new InArgument<int>(++lastTicketId) });
            instance.Invoke();
            instanceStore.Add(Guid.NewGuid(), instance.Persist());
            IDictionary<string, object> outputs = Host(new GetTicket { TicketId = new OutArgument<int>() }).Invoke();
            return new CreateTicketResponse { @int = (int)outputs["TicketId"] };
        }

        public int[] GetTicketIds()
        {
            return instanceStore.Values.Select(values => (int)values[TicketIdName]).ToArray();
        }

        public void UpdateTicket(string action, string comment, int id)
        {
            Console.WriteLine("Ticket {0}: {1}, {2}", id, action, comment);
            instanceStore.Remove(instanceStore.FirstOrDefault(instance => (int)instance.Value[TicketIdName] == id).Key);
        }
    }

    public static class Program
    {
        public static ServiceHost Open()
        {
            ServiceHost host = new ServiceHost(new DocumentReviewService(), new Uri("http://localhost:8080/"));
            host.AddServiceEndpoint(typeof(ICommonService), new BasicHttpBinding(), "Common");
            host.AddServiceEndpoint(typeof(IDocumentReview), new BasicHttpBinding(), "DocumentReview");
            host.Open();
            return host;
        }

        static void Main()
        {
            Open();
            Console.WriteLine("Document review service stand-in on http://localhost:8080/; Ctrl+C stops it.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
