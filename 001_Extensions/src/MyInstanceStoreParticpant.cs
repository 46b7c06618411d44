/*
 * Two workflow activities share an integer through a persistence participant registered as a
 * workflow extension, and the participant adds that integer to the data saved for the instance.
 * SetTicket writes its input onto the participant and GetTicket copies the participant's value to
 * its output. Both look up the participant with GetExtension, so the value they share is its
 * state. When the instance persists, CollectValues hands the value to the store as a read-write
 * value.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.Activities.Persistence;
using System.Activities;

namespace Extensions
{
    #region CustomActivities 
    public sealed class SetTicket : CodeActivity
    {
        InArgument<int> ticketId;
        public InArgument<int> TicketId
        {
            get
            {
                return ticketId;
            }
            set
            {
                ticketId = value;
            }
        }
        protected override void Execute(CodeActivityContext context)
        {
            // The participant is fetched on each run, so GetTicket later reads whatever this
            // instance holds.
            MyInstanceStoreParticpant participant = context.GetExtension<MyInstanceStoreParticpant>();
            participant.TicketId = TicketId.Get(context);
        }
    }

    public sealed class GetTicket : CodeActivity
    {
        OutArgument<int> ticketId;
        public OutArgument<int> TicketId
        {
            get
            {
                return ticketId;
            }
            set
            {
                ticketId = value;
            }
        }
        protected override void Execute(CodeActivityContext context)
        {
            MyInstanceStoreParticpant participant = context.GetExtension<MyInstanceStoreParticpant>();
            // If nothing has set it on this participant, this yields the int default 0.
            TicketId.Set(context, participant.TicketId);
        }
    }
    #endregion
    public class MyInstanceStoreParticpant : PersistenceParticipant
    {
        int ticketId;
        public int TicketId { get { return ticketId; } set { ticketId = value; } }

        protected override void CollectValues(out IDictionary<XName, object> readWriteValues, out IDictionary<XName, object> writeOnlyValues)
        {
            readWriteValues = new Dictionary<XName, object>();
            // The key combines the xNS namespace with the local name TicketId; read-write values
            // are saved with the instance.
            readWriteValues.Add(xNS.GetName("TicketId"), TicketId);
            // No write-only values are contributed.
            writeOnlyValues = null;
        }
        /// <summary>
        /// Namespace for the TicketId key name that CollectValues builds.
        /// </summary>
        XNamespace xNS = XNamespace.Get("http://docreview.example/DocumentReview");
    }

}
