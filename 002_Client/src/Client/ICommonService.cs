/*
 * Contract for fetching existing ticket ids from the local service.
 */
using System.ServiceModel;
using System.Windows.Forms;

namespace Client
{
    [ServiceContract]
    public interface ICommonService 
    {
        [OperationContract]
        int[] GetTicketIds();
    }

}
