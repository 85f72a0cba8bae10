/*
 * Gives fixed integer values to kinds of displayed items, such as operations, contracts,
 * endpoints, messages and dispatchers.
 */
using System.IdentityModel.Claims;
using System.IdentityModel.Policy;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.ServiceModel.Web;
using System.Web.Security;

namespace BrabeZa
{
    public enum ImageList
    {
        Operation = 0,
        ServiceDesc = 1,
        Contract = 3,
        Endpoint = 4,
        Body = 5,
        Message = 6,
        Properties = 7,
        Headers = 9,
        Messages = 10,
        CloseFolder = 11,
        /// <summary>
        /// Listed out of numeric order, so its value 8 comes only from the explicit assignment; no
        /// member is assigned 2 or 12.
        /// </summary>
        ChannelDispatcher = 8,
        DispatchRuntime = 13
    }
}
