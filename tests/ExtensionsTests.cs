/*
 * Runs SetTicket and then GetTicket with one shared MyInstanceStoreParticpant, checking that id 7
 * reaches the participant, its persisted TicketId value and GetTicket's output.
 */
using System.Activities;
using System.Xml.Linq;
using Extensions;
using Xunit;

public class ExtensionsTests
{
    [Fact]
    public void SetTicketIsPersistedAndGetTicketReadsIt()
    {
        MyInstanceStoreParticpant participant = new MyInstanceStoreParticpant();
        WorkflowInvoker set = new WorkflowInvoker(new SetTicket { TicketId = new InArgument<int>(7) });
        set.Extensions.Add(participant);
        set.Invoke();
        Assert.Equal(7, participant.TicketId);
        Assert.Equal(7, set.Persist()[XName.Get("{http://docreview.example/DocumentReview}TicketId")]);

        // This second invoker shares nothing with the first but the participant object.
        WorkflowInvoker get = new WorkflowInvoker(new GetTicket { TicketId = new OutArgument<int>() });
        get.Extensions.Add(participant);
        Assert.Equal(7, get.Invoke()["TicketId"]);
    }
}
