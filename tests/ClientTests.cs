using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using Client;
using Xunit;

public class ClientTests
{
    // One stand-in service for the whole class, opened as its Main opens it.
    static readonly ServiceHost Host = DocumentReviewService.Program.Open();
    static readonly StringWriter ServiceConsole = new StringWriter();

    static ClientTests()
    {
        // Static field initializers run before this body, so the host is already open here; from
        // this point on, everything the service writes goes into ServiceConsole.
        Console.SetOut(ServiceConsole);
        // As Program does: Mono's HTTP client would otherwise resume on the blocked window's thread.
        WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    static int[] OpenTickets()
    {
        return ((ICommonService)Host.SingletonInstance).GetTicketIds();
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        // Searches nested containers too; a name that is not found throws instead of returning
        // null.
        return (T)form.Controls.Find(name, true)[0];
    }

    static Form1 OpenWindow()
    {
        Form1 form = new Form1();
        form.Show();
        return form;
    }

    static void WaitUntil(Func<bool> done)
    {
        // Polls at most 50 times at 100 ms each, about five seconds, and returns silently on
        // timeout, leaving the following assertion to report the failure.
        for (int i = 0; i < 50 && !done(); i++)
        {
            Thread.Sleep(100);
        }
    }

    [Fact]
    public void OpeningTheWindowListsTheOpenTickets()
    {
        new DocumentReviewClient().CreateTicket();
        using (Form1 form = OpenWindow())
        {
            Assert.Equal(OpenTickets(), Find<ListBox>(form, "lstTickets").Items.Cast<int>());
        }
    }

    [Fact]
    public void CreateAddsTheNewTicketToTheList()
    {
        using (Form1 form = OpenWindow())
        {
            ListBox list = Find<ListBox>(form, "lstTickets");
            int before = list.Items.Count;
            Find<Button>(form, "btCreate").PerformClick();
            Assert.Equal(before + 1, list.Items.Count);
            Assert.Contains((int)list.Items[before], OpenTickets());
        }
    }

    [Theory]
    [InlineData("btApproval", "approval", "looks good")]
    [InlineData("btReject", "Reject", "needs work")]
    public void DecisionReachesTheServiceAndClosesTheTicket(string button, string action, string comment)
    {
        int id = new DocumentReviewClient().CreateTicket().Value;
        using (Form1 form = OpenWindow())
        {
            Find<ListBox>(form, "lstTickets").SelectedItem = id;
            Find<TextBox>(form, "txtComment").Text = comment;
            Find<Button>(form, button).PerformClick();
            WaitUntil(() => !OpenTickets().Contains(id));
            Assert.DoesNotContain(id, OpenTickets());
            Assert.Contains(string.Format("Ticket {0}: {1}, {2}", id, action, comment), ServiceConsole.ToString());
        }
    }

    [Fact]
    public void ApproveWithNoTicketSelectedSendsNothing()
    {
        new DocumentReviewClient().CreateTicket();
        int[] open = OpenTickets();
        string printed = ServiceConsole.ToString();
        using (Form1 form = OpenWindow())
        {
            Find<ListBox>(form, "lstTickets").SelectedIndex = -1;
            Find<Button>(form, "btApproval").PerformClick();
            // When no call is sent there is nothing to poll for, so a fixed half-second wait gives
            // a stray call time to arrive before the checks.
            Thread.Sleep(500);
            Assert.Equal(open, OpenTickets());
            Assert.Equal(printed, ServiceConsole.ToString());
        }
    }
}
