/*
 * Declares a generic contract with a single method through which an implementer is handed an
 * object of type T.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.IdentityModel.Claims;
using System.IdentityModel.Policy;
using System.Security.Cryptography.X509Certificates;
using System.Web.Security;
using System.Security.Principal;
using System.ServiceModel.Security;
using System.Security.Cryptography.Xml;
using System.ServiceModel.Web;

namespace BrabeZa
{
    public interface IDataProxy<T>
    {
        /// <summary>
        /// Receives the source object; the interface itself sets no rule for null or for repeated
        /// calls.
        /// </summary>
        void SetData(T item);
    }
}
